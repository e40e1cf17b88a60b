/*
 * Bundles checkout details and checkout status for a sale and builds both from a transaction XML
 * node. ParseXml reads the first Checkout/Details and Checkout/Status elements and hands each to
 * its own parser. It then copies extra fields from the details element into the status object.
 * When a sale is passed, it also writes converted amounts onto that sale and takes the shipping
 * address from the buyer. Both parts start as fresh default objects, so a missing element leaves a
 * default part in place rather than null.
 */
using eBay.SDK.Util;
using System;
using System.Xml.XPath;

namespace eBay.SDK.Model.Sale
{

	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class CheckoutData : ICheckoutData
    {
        public CheckoutData()
        {

        }

        /// <summary>
        /// A part is deep-copied only when it is the concrete CheckoutDetailsData or
        /// CheckoutStatusData type; any other implementation stays shared between the original and
        /// the clone.
        /// </summary>
        public ICheckoutData Clone()
        {
            CheckoutData clone = (CheckoutData)MemberwiseClone();
            if (details is CheckoutDetailsData)
                clone.details = (CheckoutDetailsData)((CheckoutDetailsData)details).Clone();
            if (status is CheckoutStatusData)
                clone.status = (CheckoutStatusData)((CheckoutStatusData)status).Clone();
            return clone;
        }

        private ICheckoutDetailsData details = new CheckoutDetailsData();
        private ICheckoutStatusData status = new CheckoutStatusData();


        public ICheckoutDetailsData Details { get { return details; } set { details = value; } }
        public ICheckoutStatusData Status { get { return status; } set { status = value; } }

        internal static ICheckoutData ParseXml(XPathNavigator nav, ISale sale)
        {
            ICheckoutData checkoutData = new CheckoutData();
            XPathNavigator checkoutDetails = null;
            // Only the first matching node is used; checkoutDetails stays null when no node
            // matches, and that null later skips every step that reads from the details element.
            XPathNodeIterator iterator = nav.Select("Checkout/Details");
            if (iterator.MoveNext())
                checkoutDetails = iterator.Current;
            
            if (checkoutDetails != null)
            {
                checkoutData.Details = CheckoutDetailsData.ParseXml(checkoutDetails);
                // Shipping details are read from the outer transaction node, not from the details
                // element.
                checkoutData.Details.ShippingDetails = ShippingDetails.ParseXml(nav);
                if (sale != null)
                {
                    sale.ConvertedAmountPaid = XmlUtil.GetDecimal(checkoutDetails, "ConvertedAmountPaid");
                    sale.ConvertedPrice = XmlUtil.GetDecimal(checkoutDetails, "ConvertedTransactionPrice");
                }
            }

            iterator = nav.Select("Checkout/Status");
            if (iterator.MoveNext())
            {
                ICheckoutStatusData statusData = CheckoutStatusData.ParseXml(iterator.Current);
                checkoutData.Status = statusData;

                // The default path is relative to the transaction node; when a sale is given, the
                // buyer's address under Buyer/User is used instead.
                iterator = nav.Select("ShippingAddress");
                if (sale != null)
                    iterator = nav.Select("Buyer/User/ShippingAddress");

                if (iterator.MoveNext())
                    checkoutData.Status.ShippingAddress = Address.ParseXml(iterator.Current);

                // Optional elements are copied only when present, so absent ones keep the status
                // defaults of false or 0 and their names stay out of ModifiedProperties.
                // PaymentEdit and SalesTaxAmount are assigned whenever the details element exists.
                if (checkoutDetails != null)
                {
                    statusData.BuyerEditedPayment = XmlUtil.GetBoolean(checkoutDetails, "PaymentEdit");
                    
                    if (XmlUtil.NodeExists(checkoutDetails, "InsuranceWanted"))
                        statusData.InsuranceWanted = XmlUtil.GetBoolean(checkoutDetails, "InsuranceWanted");
                    if (XmlUtil.NodeExists(checkoutDetails, "InsuranceTotal"))
                        statusData.InsuranceTotal = XmlUtil.GetDecimal(checkoutDetails, "InsuranceTotal");

                    statusData.SalesTaxAmount = XmlUtil.GetDecimal(checkoutDetails, "SalesTaxAmount");

                    if (XmlUtil.NodeExists(checkoutDetails, "ShippingServiceSelected"))
                        statusData.ShippingServiceSelected = XmlUtil.GetInteger(checkoutDetails, "ShippingServiceSelected");
                    if (XmlUtil.NodeExists(checkoutDetails, "ShippingServiceSelectedCost"))
                        statusData.ShippingServiceSelectedCost = XmlUtil.GetDecimal(checkoutDetails, "ShippingServiceSelectedCost");
                    if (XmlUtil.NodeExists(checkoutDetails, "InsuranceSelectedCost"))
                        statusData.InsuranceSelectedCost = XmlUtil.GetDecimal(checkoutDetails, "InsuranceSelectedCost");
                    if (XmlUtil.NodeExists(checkoutDetails, "ShippingFee"))
                        statusData.ShippingFee = XmlUtil.GetDecimal(checkoutDetails, "ShippingFee");
                }
            }
            return checkoutData;
        }
     }
}
