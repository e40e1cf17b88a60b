using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the ReviseCheckoutTransactionDetails API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ReviseCheckoutTransactionDetailsCall : APICall, IReviseCheckoutTransactionDetailsCall
    {
        /// <summary>
        /// Initializes an instance of the ReviseCheckoutTransactionDetailsCall class
        /// </summary>
        public ReviseCheckoutTransactionDetailsCall() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ReviseCheckoutTransactionDetailsCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public ReviseCheckoutTransactionDetailsCall(IApiSession mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Gets the IAPICall interface for this implementing class
        /// </summary>
        public IAPICall ApiCall
        {
            get
            {
                return this;
            }
        }

        #region Private Declarations

        string mItemId;
        string mTransactionId;
        ICheckoutDetailsData mCheckoutDetails;
        string mMessageToBuyer;

        #endregion

        #region Public Properties...

        /// <summary>
        /// Required
        /// </summary>
        public string ItemId
        {
            get { return mItemId; }
            set
            {
                mItemId = value;
            }
        }

        /// <summary>
        /// Required
        /// </summary>
        public string TransactionId
        {
            get { return mTransactionId; }
            set
            {
                mTransactionId = value;
            }
        }

        /// <summary>
        /// CheckoutDetails contains the set of information that is updated by the seller at checkout.
        /// </summary>
        public ICheckoutDetailsData CheckoutDetails
        {
            get { return mCheckoutDetails; }
            set
            {
                mCheckoutDetails = value;
            }
        }

        /// <summary>
        /// Message from seller to buyer.  
        /// This value is used for "announce shipping" email notification and for Buy My Item Now messaging stream.
        /// </summary>
        public string MessageToBuyer
        {
            get { return mMessageToBuyer; }
            set
            {
                mMessageToBuyer = value;
            }
        }

        #endregion

        public void ReviseCheckoutTransactionDetails()
        {
            Verb = "ReviseCheckoutTransactionDetails";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            #region Shipping Details...

            XmlUtil.AddChild(doc, nodeRequest, "ItemId", ItemId);
            XmlUtil.AddChild(doc, nodeRequest, "TransactionId", mTransactionId);

            XmlUtil.AddChild(doc, nodeRequest, "CheckoutDetailsSpecified", mCheckoutDetails.Specified);

            CheckoutDetailsData.ToAddItemXml(this.SiteId, doc, nodeRequest, mCheckoutDetails, false, GetEffectiveCompabilityLevel());

            if (mMessageToBuyer != null)
                XmlUtil.AddChild(doc, nodeRequest, "MessageToBuyer", mMessageToBuyer);

            #endregion Shipping Details...

            XmlDocument docResp = Execute(doc);
            XPathNavigator nav = docResp.CreateNavigator();
        }
    }
}
