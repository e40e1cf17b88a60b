/*
 * Holds an order's identifiers, status, amounts, payment terms, checkout data and sales, and
 * converts the order to and from XML. Every setter except AppData records the property name in
 * ModifiedProperties, and ToXml passes that list to AddChildHelper when it writes the scalar
 * amounts. FromXml builds a new order through the same setters, so a parsed order lists every
 * field it read as modified. Checkout and Sales start null and must be set before ToXml, which
 * dereferences both.
 */
namespace eBay.SDK.Model.Sale
{
	#region Using Directives

	using System;
    using System.Xml;
    using System.Xml.XPath;
	using System.Runtime.InteropServices;
    using eBay.SDK.Model.Item;

	#endregion

	/// <summary>
	/// Summary description for Order.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	public class Order : IOrder
	{
		#region Member Variables

        /// <summary>
        /// Names of the properties set so far, added through AddUnique by each setter; ToXml hands
        /// this list to AddChildHelper.
        /// </summary>
        private IStringCollection mModifiedProperties = new StringCollection();

        private string mOrderId = "";
        private DateTime mOrderTime = SDKUtil.NULL_TIME;
        private OrderStatusEnum mStatus = OrderStatusEnum.Saved;
        private OrderRoles mOrderRole = OrderRoles.Seller;
        private bool mAllowPaymentEdit = false;
        private IPaymentTerms mPaymentTerms = null;
        private CurrencyEnum mCurrency = CurrencyEnum.USDollar;
        private decimal mAmountSaved = 0;
        private decimal mTotal = 0;
        private decimal mSubTotal = 0;
        private decimal mShippingCost = 0;
        private decimal mAmountPaid = 0;
        private decimal mAdjustmentAmount = 0;
        private ICheckoutData mCheckout = null;
        private ISaleCollection mSales = null;
        private string mSellerEmail = "";
        /// <summary>
        /// Caller data carried with the order. Its setter records nothing, and neither ToXml nor
        /// FromXml reads or writes it.
        /// </summary>
        private object mAppData = null;

		#endregion Member Variables

		public Order()
		{
		}

        #region Public Properties

        public IStringCollection ModifiedProperties
        {
            get { return mModifiedProperties; }
        }

        public object AppData
        {
            get { return mAppData; }
            set { mAppData = value; }
        }

        public string OrderId
        {
            get { return mOrderId; }
            set { mOrderId = value; mModifiedProperties.AddUnique("OrderId"); }
        }

        public DateTime OrderTime
        {
            get { return mOrderTime; }
            set { mOrderTime = value; mModifiedProperties.AddUnique("OrderTime"); }
        }

        public OrderStatusEnum Status
        {
            get { return mStatus; }
            set { mStatus = value; mModifiedProperties.AddUnique("Status"); }
        }

        public OrderRoles OrderRole
        {
            get { return mOrderRole; }
            set { mOrderRole = value; mModifiedProperties.AddUnique("OrderRole"); }
        }

        public bool AllowPaymentEdit
        {
            get { return mAllowPaymentEdit; }
            set { mAllowPaymentEdit = value; mModifiedProperties.AddUnique("AllowPaymentEdit"); }
        }

        public string SellerEmail
        {
            get { return mSellerEmail; }
            set { mSellerEmail = value; mModifiedProperties.AddUnique("SellerEmail"); }
        }

        public IPaymentTerms PaymentTerms
        {
            get { return mPaymentTerms; }
            set { mPaymentTerms = value; mModifiedProperties.AddUnique("PaymentTerms"); }
        }

        public CurrencyEnum Currency
        {
            get { return mCurrency; }
            set { mCurrency = value; mModifiedProperties.AddUnique("Currency"); }
        }

        public decimal AdjustmentAmount
        {
            get { return mAdjustmentAmount; }
            set { mAdjustmentAmount = value; mModifiedProperties.AddUnique("AdjustmentAmount"); }
        }

        public decimal AmountSaved
        {
            get { return mAmountSaved; }
            set { mAmountSaved = value; mModifiedProperties.AddUnique("AmountSaved"); }
        }

        public decimal SubTotal
        {
            get { return mSubTotal; }
            set { mSubTotal = value; mModifiedProperties.AddUnique("SubTotal"); }
        }

        public decimal Total
        {
            get { return mTotal; }
            set { mTotal = value; mModifiedProperties.AddUnique("Total"); }
        }

        public decimal ShippingCost
        {
            get { return mShippingCost; }
            set { mShippingCost = value; mModifiedProperties.AddUnique("ShippingCost"); }
        }

        public decimal AmountPaid
        {
            get { return mAmountPaid; }
            set { mAmountPaid = value; mModifiedProperties.AddUnique("AmountPaid"); }
        }

        public ICheckoutData Checkout
        {
            get { return mCheckout; }
            set { mCheckout = value; mModifiedProperties.AddUnique("Checkout"); }
        }

        public ISaleCollection Sales
        {
            get { return mSales; }
            set { mSales = value; mModifiedProperties.AddUnique("Sales"); }
        }
        #endregion

        /// <summary>
        /// Writes amounts, role and currency through AddChildHelper, then PaymentTerms,
        /// Checkout/Details and a Transactions list under node. order.Checkout and order.Sales must
        /// be non-null; otherwise a NullReferenceException is thrown partway through, after the
        /// earlier children have already been appended.
        /// </summary>
        internal static void ToXml(SiteIdEnum siteId, XmlDocument xml, XmlNode node, IOrder order, int compatibilityLevel)
        {
            AddChildHelper helper = new AddChildHelper(xml, node, "", order.ModifiedProperties);
            helper.AddChild("AmountSaved", order.AmountSaved);
            // The element is CreatedBy while the property name passed is OrderRole; FromXml reads
            // the CreatedBy element back into OrderRole as an integer.
            helper.AddChild("CreatedBy", (int)order.OrderRole, "OrderRole");
            helper.AddChild("Currency", (int)order.Currency);
            helper.AddChild("ShippingCost", order.ShippingCost);
            helper.AddChild("Total", order.Total);
            // The PaymentTerms and Checkout elements are appended directly with XmlUtil, outside
            // the helper and its modified-property list.
            XmlNode payTermNode = XmlUtil.AddChild(xml, node, "PaymentTerms");
            PaymentTermsSerializer serializer = new PaymentTermsSerializer(order.PaymentTerms);
            serializer.ToXmlAddItem(xml, payTermNode);

            XmlNode checkoutNode = XmlUtil.AddChild(xml, node, "Checkout");
            XmlNode checkoutDetailsNode = XmlUtil.AddChild(xml, checkoutNode, "Details");
            CheckoutDetailsData.ToAddItemXml(siteId, xml, checkoutDetailsNode, order.Checkout.Details, true, compatibilityLevel);
            // PaymentEdit is appended inside Details, after the checkout details written by
            // CheckoutDetailsData.
            XmlUtil.AddChild(xml, checkoutDetailsNode, "PaymentEdit", order.AllowPaymentEdit);

            XmlNode transactionsNode = XmlUtil.AddChild(xml, node, "Transactions");
            // Each sale writes only ItemId and TransactionId, although FromXml also reads
            // QuantityPurchased and TransactionPrice.
            foreach (ISale sale in order.Sales)
            {
                XmlNode saleNode = XmlUtil.AddChild(xml, transactionsNode, "Transaction");
                XmlUtil.AddChild(xml, saleNode, "ItemId", sale.ItemId);
                XmlUtil.AddChild(xml, saleNode, "TransactionId", sale.TransactionId);
            }
        }
        /// <summary>
        /// Reads scalar fields through XmlGetHelper on node and the nested parts through an XPath
        /// navigator over the same node; each call returns a fresh Order.
        /// </summary>
        internal static IOrder FromXml(XmlNode node)
        {
            IOrder order = new Order();

            XPathNavigator nav = node.CreateNavigator();

            XmlGetHelper helper = new XmlGetHelper(node, null);
            order.OrderId = helper.GetString("OrderId");
            order.OrderTime = helper.GetDateTime("CreatedDate");
            order.OrderRole = (OrderRoles) helper.GetInteger("CreatedBy");
            order.Status = (OrderStatusEnum) helper.GetInteger("OrderStatus");
            order.Currency = (CurrencyEnum) helper.GetInteger("Currency");
            order.AmountSaved = helper.GetDecimal("AmountSaved");
            order.SubTotal = helper.GetDecimal("SubTotal");
            order.Total = helper.GetDecimal("Total");
            order.SellerEmail = helper.GetString("SellerEmail");
            order.AmountPaid = helper.GetDecimal("AmountPaid");
            // Decimal equality holds for any zero value, so a read value such as 0.00 or a
            // negative zero is replaced by plain 0; nonzero amounts are kept as read.
            if (order.AmountPaid == (decimal)-0.0) order.AmountPaid = 0;
            order.AdjustmentAmount = helper.GetDecimal("AdjustmentAmount");
            if (order.AdjustmentAmount == (decimal)-0.0) order.AdjustmentAmount = 0;

            // Checkout is parsed from the order node itself, with null as the second argument.
            order.Checkout = CheckoutData.ParseXml(nav, null);

            // The terms object is stored in the order before the serializer is built around it,
            // and FromXmlGetItem reads from the same navigator as the rest of the order.
            order.PaymentTerms = new PaymentTerms();
            PaymentTermsSerializer serializer = new PaymentTermsSerializer(order.PaymentTerms);
            serializer.FromXmlGetItem(nav);

            // Sales is always a new collection, left empty when no Transactions/Transaction
            // element exists.
            order.Sales = new SaleCollection();
            XPathNodeIterator iter = nav.Select("Transactions/Transaction");
            while (iter.MoveNext())
            {
                XPathNavigator itemNav = iter.Current;

                ISale sale = new Sale();
                sale.ItemId = XmlUtil.GetString(itemNav, "ItemId");
                sale.QuantityPurchased = XmlUtil.GetInteger(itemNav, "QuantityPurchased");
                // The TransactionPrice element is stored as the sale's Price.
                sale.Price = XmlUtil.GetDecimal(itemNav, "TransactionPrice");
                sale.TransactionId = XmlUtil.GetString(itemNav, "TransactionId");
                order.Sales.Add(sale);
            }

            return order;
        }
	}
}
