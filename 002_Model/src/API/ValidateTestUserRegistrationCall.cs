using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;

using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the ValidateTestUserRegistration API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ValidateTestUserRegistrationCall: APICall, IValidateTestUserRegistrationCall
    {
        /// <summary>
        /// Initializes an instance of the ValidateTestUserRegistrationCall class
        /// </summary>
        public ValidateTestUserRegistrationCall() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ValidateTestUserRegistrationCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public ValidateTestUserRegistrationCall(IApiSession mgr)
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
        /// Sends no parameters and succeeds only when the call status equals SUCCESS.
        /// </summary>
        public void ValidateTestUserRegistration()
        {
            this.Verb = "ValidateTestUserRegistration";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            XmlDocument docResp = Execute(doc);
            XPathNavigator nav = docResp.CreateNavigator();
            string strAnswer = XmlUtil.GetString(nav, "/eBay/CallStatus/Status");
            // Any other status, including a missing node, counts as failure. The failure is passed
            // to the session's ThrowException rather than thrown directly.
            if (APICall.SUCCESS != strAnswer)
            {
                this.mgr.ThrowException(new SdkException("ValidateTestUserRegistration failed."));
            }
        }
    }
}
