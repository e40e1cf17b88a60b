using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Implements IAddDisputeCall interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AddDisputeCall : APICall, IAddDisputeCall
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AddDisputeCall()
		{            
        }

		/// <summary>
		/// Customized Contructor.
		/// </summary>
		/// <param name="mgr">The API Session.</param>
		public AddDisputeCall(IApiSession mgr) : base(mgr)
		{
        }

        /// <summary>
        /// Gets the interface to <see cref="IAPICall" />.
        /// </summary>
        /// <remarks>This interface is used for client script language callers.</remarks>
        public IAPICall ApiCall
        {
            get
            {
                return this;
            }
        }
        private string mItemId;
        /// <summary>
        /// Gets or sets ItemId.
        /// </summary>
        public string ItemId
		{
			get
			{
				return mItemId;
			}
			set
			{
				mItemId = value;
                // Marking the property lets AddDispute require it even when the value set equals
                // the field default.
                ModifiedProperties.AddUnique("ItemId");
			}
		}

        private int mTransactionId;
        /// <summary>
        /// Gets or sets TransactionId.
        /// </summary>
        public int TransactionId
        {
            get
			{
				return mTransactionId;
			}
			set
			{
				mTransactionId = value;
                // A TransactionId of 0 counts as set once recorded here. The check is on the
                // record, not the number.
                ModifiedProperties.AddUnique("TransactionId");
            }
        }
        private DisputeReasons mReason;
        /// <summary>
        /// Gets or sets Reason.
        /// </summary>
        /// <remarks>See <code>DisputeReasons</code> for details.</remarks>
        public DisputeReasons Reason
		{
			get
			{
				return mReason;
			}
			set
			{
                mReason = value;
                ModifiedProperties.AddUnique("Reason");
            }
        }

        private DisputeExplanations mExplanation;
		/// <summary>
		/// Gets or sets the Explanation.
		/// </summary>
        /// <remarks>See <code>DisputeExplanations</code> for details.</remarks>
        public DisputeExplanations Explanation
		{
			get
			{
				return mExplanation;
			}
			set
			{
				mExplanation = value;
                ModifiedProperties.AddUnique("Explanation");
            }
        }

        private int mDisputeId;
        /// <summary>
        /// Gets the Dispute Id value from response.
        /// </summary>
        public int DisputeId
		{
			get
			{
                return mDisputeId;
            }
		}

		/// <summary>
		/// Add Dispute.
		/// </summary>
        /// <remarks>For this call to succeed, you must pass all required parameters and satisfy all applicable conditions.
        /// For more information see the call documentation.</remarks>
        /// <returns>The Dispute Id value from response.</returns>
        /// <exception cref="SdkException">Thrown if the modified properties lack required values.</exception>
		public int AddDispute()
		{
            //Create Request
            Verb = "AddDispute";

            XmlNode requestNode;
            
            // Verb must be assigned before this line, since the header builder throws on an empty
            // verb.
            XmlDocument requestXml = CreateRequestXml(out requestNode);

            // Each required property is checked in turn, so a missing one throws SdkException
            // before anything is posted. Children are appended in the order of these checks.
            if (!ModifiedProperties.Contains("ItemId"))
            {
                throw new SdkException("No ItemId specified.");
            }
            XmlUtil.AddChild(requestXml, requestNode, "ItemId", mItemId);
            if (!ModifiedProperties.Contains("TransactionId"))
            {
                throw new SdkException("No TransactionId specified.");
            }

            // Ints and enums are sent as numeric values.
            XmlUtil.AddChild(requestXml, requestNode, "TransactionId", (long)mTransactionId);
            if (!ModifiedProperties.Contains("Reason"))
            {
                throw new SdkException("No Reason specified.");
            }

            XmlUtil.AddChild(requestXml, requestNode, "DisputeReason", (long)mReason);
            if (!ModifiedProperties.Contains("Explanation"))
            {
                throw new SdkException("No Explanation specified.");
            }

            XmlUtil.AddChild(requestXml, requestNode, "DisputeExplanation", (long)mExplanation);

            //Get response from outbound call
            XmlDocument responseDoc = Execute(requestXml);
            //Process Response
            XPathNavigator contextNav = responseDoc.CreateNavigator();

            // Reached only when Execute did not throw, so the id comes from a response without
            // errors.
            mDisputeId = XmlUtil.GetInteger(contextNav, "/eBay/DisputeId");


			return mDisputeId;
		}
	}
}
