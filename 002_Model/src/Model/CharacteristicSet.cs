/*
 * Holds one characteristic set's site, numeric id, name, version, raw XML text and excluded
 * category ids as plain get/set properties with no validation or change tracking. It is marked
 * serializable and exposed to COM clients through an automatically generated dispatch interface.
 */
using System;

namespace eBay.SDK.Model
{
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class CharacteristicSet : ICharacteristicSet
    {
        private SiteIdEnum mSiteId;
        private int mCSId;
        private string mCSName;
        private int mCSVersion;
        private string mCSXml;
        /// <summary>
        /// Stays null until a caller assigns a collection, so code reading ExcludedCatIDs must
        /// handle null rather than expect an empty list.
        /// </summary>
        private IntCollection mExcludedCatIDs = null;

        public SiteIdEnum SiteId
        {
            get { return mSiteId; }
            set { mSiteId = value; }
        }
        public int CSId
        {
            get { return mCSId; }
            set { mCSId = value; }
        }
        public string CSName
        {
            get { return mCSName; }
            set { mCSName = value; }
        }
        public int CSVersion
        {
            get { return mCSVersion; }
            set { mCSVersion = value; }
        }
        public string CSXml
        {
            get { return mCSXml; }
            set { mCSXml = value; }
        }
        public IntCollection ExcludedCatIDs
        {
            get { return mExcludedCatIDs; }
            set { mExcludedCatIDs = value; }
        }
        
    }
}
