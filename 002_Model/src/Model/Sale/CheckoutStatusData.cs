/*
 * Holds the status side of a checkout: payment status, incomplete state, payment method, overall
 * status, shipping address, and insurance, tax and shipping amounts. Most setters also record
 * their property name in ModifiedProperties; AppId, LastTimeModified and the two adjustment
 * amounts do not. ParseXml fills only the five status fields and assigns their backing fields
 * directly, so a freshly parsed object lists nothing in ModifiedProperties. CheckoutData.ParseXml
 * then sets the remaining values through the setters.
 */
using eBay.SDK.Util;
using System;
using System.Xml.XPath;
using System.Data;

namespace eBay.SDK.Model.Sale
{
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class CheckoutStatusData : ICheckoutStatusData 
	{
		public CheckoutStatusData()
		{
		}

        /// <summary>
        /// This is a shallow copy: the clone shares ShippingAddress and ModifiedProperties with the
        /// original, so a setter called on the clone also records its name in the original's list.
        /// </summary>
        public ICheckoutStatusData Clone()
        {
            return (ICheckoutStatusData)MemberwiseClone();
        }
        private PaymentStatusEnum eBayPaymentStatus;
        private CheckoutIncompleteState mIncompleteState;
        /// <summary>
        /// Starts at SDKUtil.NULL_TIME rather than DateTime's default, and ParseXml overwrites it
        /// with the value XmlUtil.GetDateTime returns.
        /// </summary>
        private System.DateTime lastTimeModified = SDKUtil.NULL_TIME;
        private CheckoutPaymentMethod mPaymentMethod;
        private CheckoutStatus mStatus;
        /// <summary>
        /// Stays null until assigned; CheckoutData.ParseXml sets it only when it finds a shipping
        /// address element.
        /// </summary>
        private IAddress mShippingAddress = null;
        private IStringCollection mModifiedProperties = new StringCollection();
        private bool mBuyerEditedTotal = false;
        private bool mInsuranceWanted = false;
        private decimal mInsuranceTotal = 0;
        private decimal mSalesTaxAmount = 0;
        private decimal mShippingFee = 0;
        private int     mAppId = 0;

        private decimal mInsuranceSelectedCost = 0;
        private decimal mShippingServiceSelectedCost = 0;
        private int     mShippingServiceSelected = 0;
        private decimal mAdjustmentAmount = 0;
        private decimal mConvertedAdjustmentAmount = 0;
        
        /// <summary>
        /// A plain value with no change tracking, and ParseXml never sets it.
        /// </summary>
        public int AppId { get { return mAppId; } set { mAppId = value; } }

        /// <summary>
        /// Tracked setters follow one pattern: store the value, then pass the property's public
        /// name to AddUnique. For example, setting IncompleteState records "IncompleteState", and
        /// this property records "EBayPaymentStatus" even though its field is spelled differently.
        /// </summary>
        public PaymentStatusEnum EBayPaymentStatus
        {
            get { return eBayPaymentStatus; }
            set
            {
                eBayPaymentStatus = value;
                mModifiedProperties.AddUnique("EBayPaymentStatus");
            }
        }
        public CheckoutIncompleteState IncompleteState
        {
            get { return mIncompleteState; }
            set
            {
                mIncompleteState = value;
                mModifiedProperties.AddUnique("IncompleteState");
            }
        }
        /// <summary>
        /// Unlike the neighbouring properties, this one is not recorded in ModifiedProperties.
        /// </summary>
        public System.DateTime LastTimeModified { get { return lastTimeModified; } set { lastTimeModified = value; } }
        public CheckoutPaymentMethod PaymentMethodUsed
        {
            get { return mPaymentMethod; }
            set
            {
                mPaymentMethod = value;
                mModifiedProperties.AddUnique("PaymentMethodUsed");
            }
        }
        public CheckoutStatus StatusIs
        {
            get { return mStatus; }
            set
            {
                mStatus = value;
                mModifiedProperties.AddUnique("StatusIs");
            }
        }
        public bool BuyerEditedPayment
        {
            get { return mBuyerEditedTotal; }
            set
            {
                mBuyerEditedTotal = value;
                mModifiedProperties.AddUnique("BuyerEditedPayment");
            }
        }
        public bool InsuranceWanted
        {
            get { return mInsuranceWanted; }
            set
            {
                mInsuranceWanted = value;
                mModifiedProperties.AddUnique("InsuranceWanted");
            }
        }
        public decimal InsuranceTotal
        {
            get { return mInsuranceTotal; }
            set
            {
                mInsuranceTotal = value;
                mModifiedProperties.AddUnique("InsuranceTotal");
            }
        }
        public decimal SalesTaxAmount
        {
            get { return mSalesTaxAmount; }
            set
            {
                mSalesTaxAmount = value;
                mModifiedProperties.AddUnique("SalesTaxAmount");
            }
        }
        public decimal ShippingFee
        {
            get { return mShippingFee; }
            set
            {
                mShippingFee = value;
                mModifiedProperties.AddUnique("ShippingFee");
            }
        }
        public IAddress ShippingAddress
        {
            get { return mShippingAddress; }
            set
            {
                mShippingAddress = value;
                mModifiedProperties.AddUnique("ShippingAddress");
            }
        }
        /// <summary>
        /// Get-only, so one collection instance lasts for the object's lifetime and is shared with
        /// any shallow clone.
        /// </summary>
        public IStringCollection ModifiedProperties
        {
            get { return mModifiedProperties; }
        }

        public int ShippingServiceSelected
        {
            get { return mShippingServiceSelected; }
            set
            {
                mShippingServiceSelected = value;
                mModifiedProperties.AddUnique("ShippingServiceSelected");
            }
        }
        public decimal ShippingServiceSelectedCost
        {
            get { return mShippingServiceSelectedCost; }
            set
            {
                mShippingServiceSelectedCost = value;
                mModifiedProperties.AddUnique("ShippingServiceSelectedCost");
            }
        }
        public decimal InsuranceSelectedCost
        {
            get { return mInsuranceSelectedCost; }
            set
            {
                mInsuranceSelectedCost = value;
                mModifiedProperties.AddUnique("InsuranceSelectedCost");
            }
        }

        /// <summary>
        /// The MarshalAs Currency attributes make COM callers see this value as the COM CURRENCY
        /// type; neither adjustment property records itself in ModifiedProperties.
        /// </summary>
        public decimal AdjustmentAmount
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get { return mAdjustmentAmount; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set { mAdjustmentAmount = value; }
        }
        public decimal ConvertedAdjustmentAmount
        {
            get { return mConvertedAdjustmentAmount; }
            set { mConvertedAdjustmentAmount = value; }
        }

        /// <summary>
        /// Each integer read from the XML is cast straight to its enum; C# does not check such
        /// casts, so a number with no matching member is kept as that raw value.
        /// </summary>
        internal static CheckoutStatusData ParseXml(XPathNavigator nav)
        {
            CheckoutStatusData checkoutStatusData = new CheckoutStatusData();
            checkoutStatusData.eBayPaymentStatus = (PaymentStatusEnum)XmlUtil.GetInteger(nav, "eBayPaymentStatus");
            checkoutStatusData.mIncompleteState = (CheckoutIncompleteState)XmlUtil.GetInteger(nav, "IncompleteState");
            checkoutStatusData.lastTimeModified = XmlUtil.GetDateTime(nav, "LastTimeModified");
            checkoutStatusData.mPaymentMethod = (CheckoutPaymentMethod)XmlUtil.GetInteger(nav, "PaymentMethodUsed");
            checkoutStatusData.mStatus = (CheckoutStatus)XmlUtil.GetInteger(nav, "StatusIs");
            return checkoutStatusData;
        }

    }
}
