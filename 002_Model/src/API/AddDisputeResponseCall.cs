using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Implementats IAddDisputeResponseCall interface.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
	public class AddDisputeResponseCall : APICall, IAddDisputeResponseCall
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AddDisputeResponseCall()
		{
		}

		/// <summary>
		/// Customized Contructor.
		/// </summary>
		/// <param name="mgr">The API Session.</param>
		public AddDisputeResponseCall(IApiSession mgr) : base(mgr)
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

        private int mDisputeId;
        /// <summary>
        /// Gets or sets the DisputeId.
        /// </summary>
        /// <remarks>You use the value return from AddDispute call to assign here.</remarks>
        public int DisputeId
		{
            get
            {
                return mDisputeId;
            }
			set
			{
				mDisputeId = value;
                // Recorded so AddDisputeResponse can require an id even when it is 0.
                ModifiedProperties.AddUnique("DisputeId");
            }
		}

        private UpiDisputeActivities mDisputeActivity;
		/// <summary>
		/// Gets or sets the value of the Activity.
		/// </summary>
		/// <remarks>Refer to <code>UpiDisputeActivities</code> for more description.</remarks>
        /// <seealso cref="UpiDisputeActivities" />
		public UpiDisputeActivities DisputeActivity
		{
			get
			{
                return mDisputeActivity;
            }
			set
			{
				mDisputeActivity = value;
                ModifiedProperties.AddUnique("DisputeActivity");
            }
		}

        private string mMessageText;

		/// <summary>
		/// Gets or sets the value of the text message that is intended for the other party involved in the dispute.
		/// </summary>
		public string MessageText
		{
			get
			{
                return mMessageText;
            }
			set
			{
				mMessageText = value;
                // Only recorded properties are sent, so MessageText is omitted until this setter
                // runs.
                ModifiedProperties.AddUnique("MessageText");
            }
		}

		/// <summary>
		/// Add Dispute Response.
		/// </summary>
        /// <remarks>For this call to succeed, you must pass all required parameters and satisfy all applicable conditions.
        /// For more information see the call documentation.</remarks>
		public void AddDisputeResponse()
		{
			
            //Create Request
            Verb = "AddDisputeResponse";

            XmlNode requestNode;

            XmlDocument requestXml = CreateRequestXml(out requestNode);

            // DisputeId and DisputeActivity are required and checked before posting. A missing one
            // throws SdkException.
            if (!ModifiedProperties.Contains("DisputeId"))
            {
                throw new SdkException("No DisputeId specified.");
            }

            XmlUtil.AddChild(requestXml, requestNode, "DisputeId", (long)mDisputeId);
            if (!ModifiedProperties.Contains("DisputeActivity"))
            {
                throw new SdkException("No DisputeActivity specified.");
            }

            XmlUtil.AddChild(requestXml, requestNode, "UpiDisputeActivityId", (long)mDisputeActivity);
            
            // Optional: written only when its setter was called.
            if (ModifiedProperties.Contains("MessageText"))
            {
                XmlUtil.AddChild(requestXml, requestNode, "MessageText", mMessageText);
            }

            // The response body is not read here. Errors, Message and any refreshed token are
            // handled inside Execute.
            Execute(requestXml);
        }
	}
}
