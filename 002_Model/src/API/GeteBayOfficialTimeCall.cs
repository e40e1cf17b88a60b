namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GeteBayOfficialTimeCall API call.  Call ApiSession.CreateCall to create a GeteBayOfficialTime
    /// and then call GeteBayOfficialTime to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GeteBayOfficialTimeCall : eBay.SDK.API.APICall, eBay.SDK.API.IGeteBayOfficialTimeCall
    {
        public GeteBayOfficialTimeCall()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GeteBayOfficialTimeCall(IApiSession mgr)
            : base(mgr)
        {
        }

        #region IGeteBayOfficialTimeCall Members

        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// Makes the GeteBayOfficialTime API call and returns the result.
        /// </summary>
        /// <returns>The result of the GeteBayOfficialTime call as a System.DateTime</returns>
        public System.DateTime GeteBayOfficialTime()
        {
            // This call has no input properties, so the request carries nothing beyond what
            // CreateRequestXml builds.
            this.Verb = "GeteBayOfficialTime";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            System.Xml.XmlDocument response = this.Execute(request);

            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();

            // The time is read from RESPONSE_EBAYTIME_PATH, a path declared on APICall rather than
            // in this class.
            return XmlUtil.GetDateTime(nav, RESPONSE_EBAYTIME_PATH);
        }
        #endregion
    }
}
