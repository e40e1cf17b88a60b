using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Represents the eBay SellerReverseDispute API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SellerReverseDisputeCall : APICall, ISellerReverseDisputeCall
    {
        /// <summary>
        /// Initializes an instance of the SellerReverseDisputeCall class
        /// </summary>
        public SellerReverseDisputeCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellerReverseDisputeCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public SellerReverseDisputeCall(IApiSession mgr)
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

        #region Private Declarations

        private int mDisputeId;
        private DisputeReversalReasons mReversalReason;
        #endregion

        #region Public Properties...

        /// <summary>
        /// Dispute identifier of a dispute from GetUserDisputes 
        /// or GetUserDispute.
        /// </summary>
        public int DisputeId
        {
            get { return mDisputeId; }
            set 
            {
                mDisputeId = value;
                // Assignment is tracked because 0 is also the default, so an explicit DisputeId of
                // 0 still passes the check below.
                this.ModifiedProperties.AddUnique("DisputeId");
            }
        }

        /// <summary>
        /// Reason for closing the case
        /// </summary>
        public DisputeReversalReasons ReversalReason
        {
            get { return mReversalReason; }
            set 
            { 
                mReversalReason = value;
                this.ModifiedProperties.AddUnique("ReversalReason");
            }
        }

        #endregion

        /// <summary>
        /// Both DisputeId and ReversalReason must have been assigned, or SdkException is thrown
        /// before anything is sent.
        /// </summary>
        public void SellerReverseDispute()
        {
            this.Verb = "SellerReverseDispute";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);
            // These checks run after the request document is created. On failure that document is
            // discarded and nothing is sent.
            if (!this.ModifiedProperties.Contains("DisputeId"))
            {
                throw new SdkException("No DisputeId specified.");
            }
            XmlUtil.AddChild(doc, nodeRequest, "DisputeId", (long)mDisputeId);
            if (!this.ModifiedProperties.Contains("ReversalReason"))
            {
                throw new SdkException("No reveral reason specified.");
            }
            // The reason goes out under the element name ReversalReasonId, as its numeric enum
            // value.
            XmlUtil.AddChild(doc, nodeRequest, "ReversalReasonId", (long)mReversalReason);

            Execute(doc);
        }
    }
}
