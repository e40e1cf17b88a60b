using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using System.Runtime.InteropServices;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the eBay GetToken API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GetTokenCall : APICall, IGetTokenCall
    {
        /// <summary>
        /// Initializes a new instance of the GetTokenCall class
        /// </summary>
        public GetTokenCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetTokenCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public GetTokenCall(IApiSession mgr)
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


        /// <summary>
        /// Executes the GetTokenCall API call.
        /// </summary>
        /// <returns>IApiToken object representing the name/value pair returned from eBay.</returns>
        public IApiToken GetToken()
        {
            // Verb is set before CreateRequestXml, the same order every call in these files uses
            // when building its request.
            Verb = "GetToken";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            // GetToken sends no parameters of its own, so the request is exactly what
            // CreateRequestXml builds.
            XmlDocument docResp = Execute(doc);

            XPathNavigator nav = docResp.CreateNavigator();

            XPathNodeIterator it = nav.Select("/eBay/GetTokenResult");

            // A response without a GetTokenResult node throws instead of returning a token with
            // empty fields.
            if (!it.MoveNext())
            {
                throw new SdkException("Node /eBay/GetTokenResult was not found in response Xml.");
            }

            nav = it.Current;

            IApiToken token = new ApiToken();
            token.Token = XmlUtil.GetStringTrim(nav, "Token");
            // CreateTime is the local moment the response was read, in UTC. It is not a value from
            // eBay; only the expiration comes from the response.
            token.CreateTime = System.DateTime.UtcNow;
            token.ExpirationDate = XmlUtil.GetDateTime(nav, "HardExpirationDate");
            
            return token;
        }
    }
}
