using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Represents the SetReturnURL API call
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SetReturnURLCall : APICall, ISetReturnURLCall
    {
        /// <summary>
        /// Initializes a new instance of the SetReturnURLCall class
        /// </summary>
        public SetReturnURLCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetReturnURLCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public SetReturnURLCall(IApiSession mgr)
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

        /// <summary>
        /// Starting as "" rather than null means ApplicationDisplayName is sent even when never
        /// assigned. Only an explicit null leaves it out.
        /// </summary>
        private string mApplicationDisplayName = "";

        #endregion

        #region Public Properties...

        /// <summary>
        /// This setting has no effect for Web applications as all users receive 
        /// links for the three authentication actions: Signin and LaunchApp, 
        /// Signout, and StayOnPage. Desktop applications that want to log a user 
        /// out or end a session properly must set the Action call to 
        /// SetReturnURLActions.End. External referring links for the 
        /// AcceptURL will be provided to desktop applications. 
        /// </summary>
        public String ApplicationDisplayName
        {
            get { return mApplicationDisplayName; }
            set 
            {
                mApplicationDisplayName = value;
                this.ModifiedProperties.AddUnique("ApplicationDisplayName");
            }
        }

        #endregion

        /// <summary>
        /// Sends a SetReturnURL request built from the action and entry. entry must be non-null,
        /// since its fields are read unconditionally.
        /// </summary>
        public void SetReturnURL(SetReturnUrlActions action, IReturnUrlEntry entry)
        {
            this.Verb = "SetReturnURL";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            // The action is sent as its lowercased enum name; for example, End becomes "end".
            XmlUtil.AddChild(doc, nodeRequest, "Action", action.ToString().ToLower());
            XmlUtil.AddChild(doc, nodeRequest, "AcceptURL", entry.AcceptUrl);
            XmlUtil.AddChild(doc, nodeRequest, "RejectURL", entry.RejectUrl);
            XmlUtil.AddChild(doc, nodeRequest, "RuName", entry.RuName);
            // The token return method is sent as its numeric enum value.
            XmlUtil.AddChild(doc, nodeRequest, "TokenReturnMethod", (long)entry.TokenReturnMethod);
            // PrivacyPolicyURL is the only entry field that is optional; the others are always
            // added.
            if (entry.PrivacyPolicyURL != null)
            {
                XmlUtil.AddChild(doc, nodeRequest, "PrivacyPolicyURL", entry.PrivacyPolicyURL);
            }
            if (mApplicationDisplayName != null)
            {
                XmlUtil.AddChild(doc, nodeRequest, "ApplicationDisplayName", mApplicationDisplayName, true);
            }
            

            XmlDocument docResp = Execute(doc);
            XPathNavigator nav = docResp.CreateNavigator();
        }
    }
}
