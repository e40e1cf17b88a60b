/*
 * Carries a listing's charity name, number and donation percent, and each setter records its
 * property name in ModifiedProperties so later code can tell which fields were assigned. ParseXml
 * builds an instance from child elements of an XML node by going through those same setters.
 */
using eBay.SDK.Util;
using System;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class CharityListingInfo : ICharityListingInfo
    {
        private int mDonationPercent;
        private int mCharityNumber;
        private string mCharityName;
        /// <summary>
        /// Exposed only through a get-only property, so callers can read or change the collection's
        /// contents but cannot replace the collection.
        /// </summary>
        private IStringCollection mModifiedProperties = new StringCollection();

        public CharityListingInfo()
        {
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone and the original share one
        /// ModifiedProperties collection, and a setter called on either adds its name to that
        /// shared list.
        /// </summary>
        public ICharityListingInfo Clone()
        {
            return (ICharityListingInfo)MemberwiseClone();
        }

        public IStringCollection ModifiedProperties
        {
            get { return mModifiedProperties; }
        }

        public string CharityName
        {
            get { return mCharityName; }
            set 
            { 
                mCharityName = value;
                mModifiedProperties.AddUnique("CharityName");
            }
        }
        public int CharityNumber
        {
            get { return mCharityNumber; }
            set 
            {
                mCharityNumber = value;
                mModifiedProperties.AddUnique("CharityNumber");
            }
        }
        public int DonationPercent
        {
            get { return mDonationPercent; }
            set 
            { 
                mDonationPercent = value;
                mModifiedProperties.AddUnique("DonationPercent");
            }
        }



        /// <summary>
        /// Because every value is assigned through a setter, each call that completes records all
        /// three names in the returned object's ModifiedProperties, whatever values the XML held.
        /// </summary>
        internal static ICharityListingInfo ParseXml(XPathNavigator nav)
        {
            ICharityListingInfo charityListingInfo = new CharityListingInfo();
            charityListingInfo.CharityName = XmlUtil.GetStringTrim(nav, "CharityName");
            charityListingInfo.CharityNumber = XmlUtil.GetInteger(nav, "CharityNumber");
            charityListingInfo.DonationPercent = XmlUtil.GetInteger(nav, "DonationPercent");
            return charityListingInfo;
        }
    }
}
