namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetDispute API call.  Call ApiSession.CreateCall to create a GetDispute 
    /// and then call GetDispute to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetDisputeCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetDisputeCall
    {
        private int mDisputeId;
        private eBay.SDK.Model.IDispute mReturnedDispute;

        public GetDisputeCall() : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GetDisputeCall(IApiSession mgr) : base(mgr)
        {
        }

        #region IGetDisputeCall Members

        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// The ID of the dispute to return
        /// </summary>
        public int DisputeId
        {
            get
            {
                return mDisputeId;
            }
            set
            {
                mDisputeId = value;
                mModifiedProperties.AddUnique("DisputeId");
            }
        }

        /// <summary>
        /// Makes the GetDispute API call and returns the result.
        /// </summary>
        /// <returns>The result of the GetDispute call as an IDispute</returns>
        public eBay.SDK.Model.IDispute GetDispute()
        {
            this.Verb = "GetDispute";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            if (!mModifiedProperties.Contains("DisputeId"))
            {
                throw new eBay.SDK.Model.SdkException("No DisputeId specified.");
            }
            XmlUtil.AddChild(request, requestNode, "DisputeId", mDisputeId);

            // Just call the Execute method of the base class.  
            // It actually calls Execute internally.
            System.Xml.XmlDocument response = this.Execute(request);
            mReturnedDispute = null;

            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();
            System.Xml.XPath.XPathNodeIterator nodeIter;

            nodeIter = nav.Select("/eBay/Dispute");
            if (nodeIter.MoveNext())
            {
                mReturnedDispute = eBay.SDK.Model.Dispute.FromXml(nodeIter.Current);
            }
            if (mReturnedDispute != null)
            {
                mReturnedDispute.Id = mDisputeId;
            }
            return mReturnedDispute;
        }

        public eBay.SDK.Model.IDispute ReturnedDispute
        {
            get
            {
                return mReturnedDispute;
            }
        }

        #endregion
    }
}
