using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
    /// <summary>
    /// For in-house creation of a special order for items listed on eBay.
    /// </summary>
    /// <example>
    /// This code example demonstrates how to use AddOrderCall:
    /// <code lang=VB>
    ///        Dim requestData As AddOrderCall = New AddOrderCall(m_Session)
    ///        requestData.Order = order
    ///        requestData.AddOrder()
    /// </code>
    /// </example>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AddOrderCall : APICall, IAddOrderCall
    {
        /// <summary>
        /// Must be set before AddOrder runs. That call serializes this order and then writes the
        /// returned OrderId and OrderTime back onto the same instance.
        /// </summary>
        private IOrder mOrder = null;

        #region Constructor
        /// <summary>Constructor. Should be used internally by the SDK.</summary>
        public AddOrderCall() { }

        /// <summary>Constructor</summary>
        /// <param name="mgr">Session state manager. May not be null.</param>
        public AddOrderCall(IApiSession mgr) : base(mgr) { }

        #endregion

        #region properties

        /// <summary>
        /// Gets this call as its API call interface.
        /// </summary>
        public IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// Gets and sets the order being used in this call.
        /// </summary>
        public IOrder Order
        {
            get { return mOrder; }
            set { mOrder = value; }
        }
        #endregion

        #region eBaySDK methods

        /// <summary>
        /// For in-house creation of a special order for items listed on eBay.
        /// </summary>
        /// <example>
        /// This code example demonstrates how to use AddOrderCall:
        /// <code lang=VB>
        ///        Dim requestData As AddOrderCall = New AddOrderCall(m_Session)
        ///        requestData.Order = order
        ///        requestData.AddOrder()
        /// </code>
        /// </example>
        public String AddOrder()
        {
            // remember verb
            Verb = "AddOrder";

            // create request
            XmlNode root;
            XmlDocument xml = CreateRequestXml(out root);

            // construct request
            XmlNode orderNode = XmlUtil.AddChild(xml, root, "Order");

            // The XML depends on the session's SiteId and effective compatibility level, so the
            // same order can serialize differently under different sessions.
            eBay.SDK.Model.Sale.Order.ToXml(SiteId, xml, orderNode, mOrder, GetEffectiveCompabilityLevel());

            XmlDocument outXml = Execute(xml);

            // parse response for order Id and time
            XPathNavigator nav = outXml.CreateNavigator();
            // The caller's own order object is updated here, so anyone holding that reference sees
            // the new id and time.
            mOrder.OrderId = XmlUtil.GetString(nav, "/eBay/Order/OrderId");
            mOrder.OrderTime = XmlUtil.GetDateTime(nav, "/eBay/Order/OrderTime");

            return mOrder.OrderId;
        }
        #endregion
    }
}
