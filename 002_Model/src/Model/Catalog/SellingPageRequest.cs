/*
 * Holds the three values that identify one selling-page request: a product id, CSId and CSVersion.
 * They are stored and returned as given, with no validation and no change tracking.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Defines the fields and behavior of the SellingPageRequest class.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public class SellingPageRequest: ISellingPageRequest
    {
        #region Private Members
        
        /// <summary>
        /// With no initializers, ProductId starts as null and both numbers start at 0, whereas
        /// ProductSellingPage starts its string fields as empty strings.
        /// </summary>
        private string mProductId;
        private int mCSId;
        private int mCSVersion;

        #endregion


        #region Interface Methods/Properties

        public string ProductId
        {
            get
            {
                return mProductId;
            }
            set
            {
                mProductId = value;
            }
        }


        public int CSId
        {
            get
            {
                return mCSId;
            }
            set
            {
                mCSId = value;
            }
        }


        public int CSVersion
        {
            get
            {
                return mCSVersion;
            }
            set
            {
                mCSVersion = value;
            }
        }

        #endregion


        #region Constructors

        public SellingPageRequest() 
        {
        }

        #endregion
    }
}
