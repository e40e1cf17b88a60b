using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;
using eBay.SDK.Model.Transaction;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the ReviseCheckoutStatus API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ReviseCheckoutStatusCall : APICall, IReviseCheckoutStatusCall
    {
        /// <summary>
        /// Initializes a new instance of the ReviseCheckoutStatusCall class
        /// </summary>
        public ReviseCheckoutStatusCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ReviseCheckoutStatusCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public ReviseCheckoutStatusCall(IApiSession mgr)
            : base(mgr)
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

        #region Private declarations...

        private string mItemId;
        private int mTransactionId;
        private int mOrderId;

        private CheckoutStatus mStatusIs;
        private CheckoutPaymentMethod mPaymentMethodUsed;
        private decimal mAdjustmentAmount;
        private decimal mAmountPaid;
        private string mMessageToBuyer;

        /// <summary>
        /// Records assigned parameters, because the int, decimal and enum fields cannot show by
        /// value whether they were set. For example, OrderId 0 looks the same assigned or not.
        /// </summary>
        private Hashtable mSetParams = new Hashtable();

        #endregion

        #region Public Properties...

        /// <summary>
        /// Listing identifier for the item. 
        /// </summary>
        /// <remarks>Either OrderId is required or both ItemId and TransactionId are required.
        /// If OrderId exists, ItemId and TransactionId are ignored.</remarks>
        public string ItemId
        {
            get { return mItemId; }
            set
            {
                mItemId = value;
                mSetParams["ItemId"] = true;
            }
        }

        /// <summary>
        /// eBay transaction identifier (aka fixed price sale Id)
        /// </summary>
        /// <remarks>Either OrderId is required or both ItemId and TransactionId are required.
        /// If OrderId exists, ItemId and TransactionId are ignored.</remarks>
        public int TransactionId
        {
            get { return mTransactionId; }
            set
            {
                mTransactionId = value;
                mSetParams["TransactionId"] = true;
            }
        }

        /// <summary>
        /// Combined OrderId of transactions created using multiple line item checkout. 
        /// </summary>
        /// <remarks>Either OrderId is required or both ItemId and TransactionId are required.
        /// If OrderId exists, ItemId and TransactionId are ignored.</remarks>
        public int OrderId
        {
            get { return mOrderId; }
            set
            {
                mOrderId = value;
                mSetParams["OrderId"] = true;
            }
        }

        /// <summary>
        /// The checkout status of the transaction.
        /// Required.
        /// </summary>
        public CheckoutStatus StatusIs
        {
            get { return mStatusIs; }
            set
            {
                mStatusIs = value;
                mSetParams["StatusIs"] = true;
            }
        }

        /// <summary>
        /// The payment method used for the transaction. 
        /// This can be updated by the seller from standard 'see description' to one of the specific payment methods listed below. 
        /// </summary>
        public CheckoutPaymentMethod PaymentMethodUsed
        {
            get { return mPaymentMethodUsed; }
            set
            {
                mPaymentMethodUsed = value;
                mSetParams["PaymentMethodUsed"] = true;
            }
        }

        /// <summary>
        /// An adjustment, if any, to the payment amount for the transaction. 
        /// Input a negative value for a credit (discount) amount. 
        /// This is equal to (Adjustment - Over/Under Payment).
        /// </summary>
        public decimal AdjustmentAmount
        {
            get { return mAdjustmentAmount; }
            set
            {
                mAdjustmentAmount = value;
                mSetParams["AdjustmentAmount"] = true;
            }
        }

        /// <summary>
        /// The amout of payment received for the transaction. 
        /// If the amount paid is different than the amount due on the item, 
        /// eBay records an overpayment or underpayment for that item.
        /// </summary>
        public decimal AmountPaid
        {
            get { return mAmountPaid; }
            set
            {
                mAmountPaid = value;
                mSetParams["AmountPaid"] = true;
            }
        }
        
        /// <summary>
        /// A note to buyer regarding the payment for the transaction.
        /// This note will be added to the "announce payment" Checkout workflow email notification to the buyer.
        /// </summary>
        public string MessageToBuyer
        {
            get { return mMessageToBuyer; }
            set
            {
                mMessageToBuyer = value;
                mSetParams["MessageToBuyer"] = true;
            }
        }

        #endregion

        /// <summary>
        /// Sends a ReviseCheckoutStatus request. Nothing is returned and the response is not read.
        /// </summary>
        public void ReviseCheckoutStatus()
        {
            this.Verb = "ReviseCheckoutStatus";

            #region Request XML...

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);
            
            // An assigned OrderId takes precedence, and ItemId and TransactionId are then never
            // sent, even if assigned.
            if (mSetParams.Contains("OrderId"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "OrderId", (long)mOrderId);
            }
            else
            {
                // Without OrderId, both ids are sent whether or not they were assigned. An
                // unassigned pair goes out as a null ItemId and TransactionId 0.
                XmlUtil.AddChild(doc, nodeRequest, "ItemId", mItemId);
                XmlUtil.AddChild(doc, nodeRequest, "TransactionId", (long)mTransactionId);
            }

            // StatusIs is sent whether or not it was assigned. Unassigned, it carries the enum's
            // default numeric value.
            XmlUtil.AddChild(doc, nodeRequest, "StatusIs", (long)mStatusIs);

            if (mSetParams.Contains("AdjustmentAmount"))
            {
                // Amounts are sent only when assigned, so an explicit 0 is sent while an
                // unassigned amount is omitted.
                XmlUtil.AddChild(doc, nodeRequest, "AdjustmentAmount", mAdjustmentAmount);
            }
            if (mSetParams.Contains("AmountPaid"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "AmountPaid", mAmountPaid);
            }
            if (mSetParams.Contains("PaymentMethodUsed"))
            {
                // The payment method is sent as the enum's numeric value.
                XmlUtil.AddChild(doc, nodeRequest, "PaymentMethodUsed", (long)mPaymentMethodUsed);
            }
            if (mSetParams.Contains("MessageToBuyer"))
            {
                // The email flag is tied to the message. Setting MessageToBuyer always sends
                // SendEmailToBuyer with 1, and no message means no flag.
                XmlUtil.AddChild(doc, nodeRequest, "SendEmailToBuyer", "1"); // always 1
                XmlUtil.AddChild(doc, nodeRequest, "MessageToBuyer", mMessageToBuyer);
            }

            #endregion
            Execute(doc);
        }
    }
}
