/*
 * Holds a listing's checkout settings: shipping and insurance costs, sales tax, shipping service
 * options and checkout flags. Every public setter also records its property name in a
 * modified-properties list. ParseXml builds an instance from an XPathNavigator and mostly writes
 * the backing fields directly, so those parsed values are not recorded as modified. ToAddItemXml
 * writes any ICheckoutDetailsData into request XML. When bModifiedOnly is true, it hands the
 * modified list to AddChildHelper, and it checks that list itself for the two service option
 * collections. Clone copies an instance and gives the copy its own modified list, shipping details
 * and option collections.
 */
using eBay.SDK.Util;
using System;
using System.Xml.XPath;
using System.Xml;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// A mutable checkout settings object. All members except AppId, ModifiedProperties and Clone
	/// feed the modified list as they are set, so a caller can tell which values it set after
	/// construction or parsing.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class CheckoutDetailsData : ICheckoutDetailsData
    {
        public CheckoutDetailsData()
        {
        }

        /// <summary>
        /// Monetary amounts start at zero; ParseXml raises negative parsed additional shipping
        /// costs and insurance fees to zero.
        /// </summary>
        private decimal additionalShippingCosts = 0;
        private decimal insuranceFee = 0;

        private ShippingRateTypes mShippingRateType = ShippingRateTypes.FlatShippingRate;

        private decimal shippingHandlingCosts = 0;
        private bool mApplyShippingDiscount = false;
        /// <summary>
        /// Starts empty because ParseXml's Specified test treats an empty string as no
        /// instructions.
        /// </summary>
        private string instructions = "";
        private InsuranceOptions mInsuranceOption = InsuranceOptions.NotOffered;
        private double salesTaxPercent = 0.0;
        private string salesTaxState = "";
        private bool mShippingInTax = false;
        /// <summary>
        /// Set by ParseXml from the other parsed values, or by callers through the tracked
        /// Specified setter.
        /// </summary>
        private bool specified = false;
        /// <summary>
        /// Filled by the setters through AddUnique, and read by ToAddItemXml when only modified
        /// values are wanted.
        /// </summary>
        private IStringCollection mModifiedProperties = new StringCollection();
        /// <summary>
        /// Starts non-null; ParseXml replaces it only when the parsed shipping type is a calculated
        /// rate.
        /// </summary>
        private IShippingDetails mShippingDetails = new ShippingDetails();
        private int         mAppId = 0;
        private ShippingRateOptions mShippingRateOption = ShippingRateOptions.OnDemandRates;
        /// <summary>
        /// Null means no options were given; ParseXml leaves these null rather than empty when no
        /// option nodes exist.
        /// </summary>
        private IShippingServiceOptionCollection mShippingServiceOptions = null;
        private IShippingServiceOptionCollection mInternationalShippingServiceOptions = null;
        private bool        mAutoPay = false;
        private bool        mCheckoutRedirect = false;
        
        /// <summary>
        /// Unlike the other properties, setting AppId is not recorded in the modified list.
        /// </summary>
        public int AppId { get { return mAppId; } set { mAppId = value; } }
        /// <summary>
        /// MemberwiseClone shares reference fields, so the modified list, shipping details and both
        /// option collections are rebuilt afterwards. Later edits to the clone's collections then
        /// do not reach the original's collections. Null collections stay null in the clone.
        /// </summary>
        public ICheckoutDetailsData Clone()
        {
            CheckoutDetailsData clone = (CheckoutDetailsData)MemberwiseClone();
            clone.mModifiedProperties = new StringCollection(mModifiedProperties);
            if (mShippingDetails != null)
                clone.mShippingDetails = mShippingDetails.Clone();
            if (mShippingServiceOptions != null)
                clone.mShippingServiceOptions = new ShippingServiceOptionCollection(mShippingServiceOptions);
            if (mInternationalShippingServiceOptions != null)
                clone.mInternationalShippingServiceOptions = new ShippingServiceOptionCollection(mInternationalShippingServiceOptions);
            return clone;
        }

        public decimal ShippingHandlingCosts
        { 
            // Every setter below records its name even when the new value equals the old one, so
            // assigning an unchanged value still marks the property modified.
            get { return shippingHandlingCosts; } 
            set {
                shippingHandlingCosts = value;
                mModifiedProperties.AddUnique("ShippingHandlingCosts");
            }
        }
        public decimal AdditionalShippingCosts
        {
            get { return additionalShippingCosts; }
            set 
            {
                additionalShippingCosts = value;
                mModifiedProperties.AddUnique("AdditionalShippingCosts");
            }
        }
        public bool ApplyShippingDiscount
        {
            get { return mApplyShippingDiscount; }
            set 
            {
                mApplyShippingDiscount = value;
                mModifiedProperties.AddUnique("ApplyShippingDiscount");
            }
        }
        public string Instructions
        {
            get { return instructions; }
            set 
            {
                instructions = value;
                mModifiedProperties.AddUnique("Instructions");
            }
        }
        public decimal InsuranceFee
        {
            get { return insuranceFee; }
            set 
            {
                insuranceFee = value;
                mModifiedProperties.AddUnique("InsuranceFee");
            }
        }
        public InsuranceOptions InsuranceOption
        {
            get { return mInsuranceOption; }
            set
            {
                mInsuranceOption = value;
                mModifiedProperties.AddUnique("InsuranceOption");
            }
        }
        public double SalesTaxPercent
        {
            get { return salesTaxPercent; }
            set
            {
                salesTaxPercent = value;
                mModifiedProperties.AddUnique("SalesTaxPercent");
            }
        }
        public string SalesTaxState
        {
            get { return salesTaxState; }
            set
            {
                salesTaxState = value;
                mModifiedProperties.AddUnique("SalesTaxState");
            }
        }
        public bool ShippingInTax
        {
            get { return mShippingInTax; }
            set
            {
                mShippingInTax = value;
                mModifiedProperties.AddUnique("ShippingInTax");
            }
        }
        public bool Specified
        {
            get { return specified; }
            set 
            {
                specified = value;
                mModifiedProperties.AddUnique("Specified");
            }
        }
        public ShippingRateTypes ShippingRateType
        {
            get { return mShippingRateType; }
            set 
            {
                mShippingRateType = value;
                mModifiedProperties.AddUnique("ShippingRateType");
            }
        }
        public ShippingRateOptions ShippingRateOption
        {
            get { return mShippingRateOption; }
            set 
            {
                mShippingRateOption = value;
                mModifiedProperties.AddUnique("ShippingRateOption");
            }
        }

        public IShippingDetails ShippingDetails
        {
            get { return mShippingDetails; }
            set 
            {
                mShippingDetails = value;
                mModifiedProperties.AddUnique("ShippingDetails");
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; there is no setter, so the list can only be changed
        /// through the collection itself.
        /// </summary>
        public IStringCollection ModifiedProperties
        {
            get { return mModifiedProperties; }
        }

        public IShippingServiceOptionCollection ShippingServiceOptions
        {
            get { return mShippingServiceOptions; }
            set 
            {
                mShippingServiceOptions = value;
                mModifiedProperties.AddUnique("ShippingServiceOptions");
            }
        }

        public IShippingServiceOptionCollection InternationalShippingServiceOptions
        {
            get { return mInternationalShippingServiceOptions; }
            set
            {
                mInternationalShippingServiceOptions = value;
                mModifiedProperties.AddUnique("InternationalShippingServiceOptions");
            }
        }

        public bool CheckoutRedirect
        {
            get { return mCheckoutRedirect; }
            set
            {
                mCheckoutRedirect = value;
                mModifiedProperties.AddUnique("CheckoutRedirect");
            }
        }

        public bool AutoPay
        {
            get { return mAutoPay; }
            set
            {
                mAutoPay = value;
                mModifiedProperties.AddUnique("AutoPay");
            }
        }
        
        /// <summary>
        /// Reads each element relative to nav. Optional elements keep their defaults when absent,
        /// except the service option collections, which are explicitly reset to null.
        /// </summary>
        internal static CheckoutDetailsData ParseXml(XPathNavigator nav)
        {
            CheckoutDetailsData checkoutDetailsData = new CheckoutDetailsData();
            // A negative value is clamped: an AdditionalShippingCosts element of -5 is stored as
            // 0. ShippingHandlingCosts gets no such clamp.
            if (XmlUtil.NodeExists(nav, "AdditionalShippingCosts"))
            {
                checkoutDetailsData.additionalShippingCosts = XmlUtil.GetDecimal(nav, "AdditionalShippingCosts");
                if (checkoutDetailsData.additionalShippingCosts < 0)
                    checkoutDetailsData.additionalShippingCosts = 0;
            }

            if (XmlUtil.NodeExists(nav, "ShippingHandlingCosts"))                
                checkoutDetailsData.shippingHandlingCosts = XmlUtil.GetDecimal(nav, "ShippingHandlingCosts");

            if (XmlUtil.NodeExists(nav, "ApplyShippingDiscount"))
                checkoutDetailsData.mApplyShippingDiscount = XmlUtil.GetBoolean(nav, "ApplyShippingDiscount");

            // Unlike the other fields, this is read without an existence check, from the
            // CheckoutInstructions element.
            checkoutDetailsData.instructions = XmlUtil.GetString(nav, "CheckoutInstructions");

            if (XmlUtil.NodeExists(nav, "InsuranceFee"))
            {
                checkoutDetailsData.insuranceFee = XmlUtil.GetDecimal(nav, "InsuranceFee");
                if (checkoutDetailsData.insuranceFee < 0)
                    checkoutDetailsData.insuranceFee = 0;
            }

            if (XmlUtil.NodeExists(nav, "InsuranceOption"))
                checkoutDetailsData.mInsuranceOption = (InsuranceOptions)XmlUtil.GetInteger(nav, "InsuranceOption");
 
            if (XmlUtil.NodeExists(nav, "SalesTaxPercent"))
                checkoutDetailsData.salesTaxPercent = XmlUtil.GetDouble(nav, "SalesTaxPercent");

            if (XmlUtil.NodeExists(nav, "SalesTaxState"))
                checkoutDetailsData.salesTaxState = XmlUtil.GetString(nav, "SalesTaxState");

            if (XmlUtil.NodeExists(nav, "ShippingInTax"))
                checkoutDetailsData.mShippingInTax = XmlUtil.GetBoolean(nav, "ShippingInTax");

            // The XML ShippingType element maps to the ShippingRateType property. Because this
            // goes through the setters, ShippingRateType is recorded as modified, and so is
            // ShippingDetails when the type is calculated.
            if (XmlUtil.NodeExists(nav, "ShippingType"))
            {
                checkoutDetailsData.ShippingRateType = (ShippingRateTypes)XmlUtil.GetInteger(nav, "ShippingType");
                // For calculated rates, shipping details are parsed from the same navigator, not
                // from a child node.
                if (checkoutDetailsData.ShippingRateType == ShippingRateTypes.CalculatedShippingRate)
                    checkoutDetailsData.ShippingDetails = eBay.SDK.Model.Sale.ShippingDetails.ParseXml(nav);
            }

            // The XML ShippingRateType element maps to ShippingRateOption, not to the
            // ShippingRateType property set above.
            if (XmlUtil.NodeExists(nav, "ShippingRateType"))
                checkoutDetailsData.ShippingRateOption = (ShippingRateOptions)XmlUtil.GetInteger(nav, "ShippingRateType");

            // The setter records ShippingServiceOptions as modified even when no options follow.
            // The collection is created only when the first option node is found.
            checkoutDetailsData.ShippingServiceOptions = null;
            XPathNodeIterator iterator = nav.Select("ShippingServiceOptions/ShippingServiceOption");
            while (iterator.MoveNext())
            {
                if (checkoutDetailsData.ShippingServiceOptions == null)
                    checkoutDetailsData.ShippingServiceOptions = new ShippingServiceOptionCollection();
                checkoutDetailsData.ShippingServiceOptions.Add(ShippingServiceOption.FromXml(iterator.Current));
            }

            // Same lazy pattern for international options; again the name is recorded even if the
            // result stays null.
            checkoutDetailsData.InternationalShippingServiceOptions = null;
            iterator = nav.Select("InternationalShippingServiceOptions/ShippingServiceOption");
            while (iterator.MoveNext())
            {
                if (checkoutDetailsData.InternationalShippingServiceOptions == null)
                    checkoutDetailsData.InternationalShippingServiceOptions = new ShippingServiceOptionCollection();
                checkoutDetailsData.InternationalShippingServiceOptions.Add(ShippingServiceOption.FromXml(iterator.Current));
            }

            if (XmlUtil.NodeExists(nav, "CheckoutRedirect"))
                checkoutDetailsData.CheckoutRedirect = XmlUtil.GetBoolean(nav, "CheckoutRedirect");

            if (XmlUtil.NodeExists(nav, "AutoPay"))
                checkoutDetailsData.AutoPay = XmlUtil.GetBoolean(nav, "AutoPay");

            // Specified becomes true if any listed value differs from its default. A sales tax
            // state of "none" counts as unset, so a node with only SalesTaxState "none" yields
            // false. International options, CheckoutRedirect, AutoPay and the shipping type are
            // not considered.
            checkoutDetailsData.specified =
                (checkoutDetailsData.additionalShippingCosts > 0 ||
                checkoutDetailsData.instructions != "" ||
                checkoutDetailsData.insuranceFee > 0 ||
                checkoutDetailsData.mInsuranceOption != InsuranceOptions.NotOffered ||
                checkoutDetailsData.salesTaxPercent > 0.0 ||
                (checkoutDetailsData.salesTaxState != "none" && checkoutDetailsData.salesTaxState != "") ||
                (checkoutDetailsData.shippingHandlingCosts > 0 || checkoutDetailsData.mShippingInTax || checkoutDetailsData.mApplyShippingDiscount) ||
                (checkoutDetailsData.ShippingServiceOptions != null && checkoutDetailsData.ShippingServiceOptions.Count > 0));

            return checkoutDetailsData;
        }

        /// <summary>
        /// Writes under reqNode. compatibilityLevel decides which elements exist: 353 switches
        /// domestic costs to service options, and 373 adds international options.
        /// </summary>
        internal static void ToAddItemXml(SiteIdEnum siteId, XmlDocument xml, XmlNode reqNode, ICheckoutDetailsData details, bool bModifiedOnly, int compatibilityLevel)
        {
            // The modified list is passed only in modified-only mode; otherwise null is passed.
            AddChildHelper ach = new AddChildHelper(xml, reqNode, "", bModifiedOnly ? details.ModifiedProperties : null);

            ach.AddChild("ShippingType", (int)details.ShippingRateType);
            ach.AddChild("ApplyShippingDiscount", details.ApplyShippingDiscount);
            ach.AddChild("CheckoutInstructions", details.Instructions, "Instructions", true);
            ach.AddChild("InsuranceOption", (int)details.InsuranceOption);
            ach.AddChild("CheckoutRedirect", details.CheckoutRedirect);
            ach.AddChild("AutoPay", details.AutoPay);
            // Flat rates write costs inline. Calculated and other rate types delegate to
            // ShippingDetails instead.
            if (details.ShippingRateType == ShippingRateTypes.FlatShippingRate)
            {
                // Below level 353, the two cost fields are written directly. For example, level
                // 351 writes them, while level 353 omits them in favour of ShippingServiceOptions.
                if (compatibilityLevel < 353)
                {
                    ach.AddChild("ShippingHandlingCosts", details.ShippingHandlingCosts);
                    ach.AddChild("AdditionalShippingCosts", details.AdditionalShippingCosts);
                }
                // Insurance fee is written only when insurance is offered, whatever the fee value.
                if (details.InsuranceOption != InsuranceOptions.NotOffered)
                    ach.AddChild("InsuranceFee", details.InsuranceFee);
            }
            else
            {
                // In modified-only mode, shipping details are written only when they exist and
                // report their own modifications; a null ShippingDetails is then skipped.
                if (!bModifiedOnly ||
                    (details.ShippingDetails != null && details.ShippingDetails.ModifiedProperties.Count > 0))
                    eBay.SDK.Model.Sale.ShippingDetails.ToAddItemXml(xml, reqNode, details.ShippingDetails,  bModifiedOnly, compatibilityLevel);
            }
            // Tax fields are written only for the US site with a non-empty state; a state of
            // "none" still passes this test and is written.
            if (siteId == SiteIdEnum.US && details.SalesTaxState != "")
            {
                ach.AddChild("SalesTaxPercent", details.SalesTaxPercent);
                ach.AddChild("SalesTaxState", details.SalesTaxState);
                ach.AddChild("ShippingInTax", details.ShippingInTax);
            }
            // At level 353 and above, the domestic option list is written when present. In
            // modified-only mode it must also be named in the modified list.
            if (compatibilityLevel >= 353)
            {
                if (details.ShippingServiceOptions != null)
                {
                    if (!bModifiedOnly || details.ModifiedProperties.Contains("ShippingServiceOptions"))
                    {
                        XmlNode node = XmlUtil.AddChild(xml, reqNode, "ShippingServiceOptions");
                        foreach (IShippingServiceOption serviceOpt in details.ShippingServiceOptions)
                        {
                            // Each option is serialized with the listing's ShippingRateType.
                            node.AppendChild(ShippingServiceOption.ToXml(xml, serviceOpt, true, details.ShippingRateType));
                        }
                    }
                }
            }
            // International options need level 373. For example, level 360 writes domestic options
            // but skips international ones.
            if (compatibilityLevel >= 373)
            {
                if (details.InternationalShippingServiceOptions != null)
                {
                    if (!bModifiedOnly || details.ModifiedProperties.Contains("InternationalShippingServiceOptions"))
                    {
                        XmlNode node = XmlUtil.AddChild(xml, reqNode, "InternationalShippingServiceOptions");
                        foreach (IShippingServiceOption serviceOpt in details.InternationalShippingServiceOptions)
                        {
                            node.AppendChild(ShippingServiceOption.ToXml(xml, serviceOpt, true, details.ShippingRateType));
                        }
                    }
                }
            }
        }
    }
}
