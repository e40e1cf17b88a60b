using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.User;

namespace eBay.SDK.API
{
    /// <summary>
    /// Represents the GetUserCall API call
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GetUserCall : APICall, IGetUserCall
    {
        #region Private declarations...

        private System.String userId;
        private System.String itemId;
        /// <summary>
        /// Records which properties were assigned. Assigning null still counts as set and sends an
        /// empty element.
        /// </summary>
        private Hashtable props = new Hashtable();

        #endregion

        /// <summary>
        /// Initializes a new instance of the GetUserCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public GetUserCall(IApiSession mgr) : base(mgr)
        {
            // The session constructor presets UserId from the session, which marks it as set. The
            // parameterless constructor leaves it unset, so it is not sent.
            this.UserId = mgr.RequestUserId;
        }

        /// <summary>
        /// Initializes an instance of the GetUserCall class
        /// </summary>
        public GetUserCall()
            : base()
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


        #region Public Properties...

        /// <summary>
        /// An alpha-numeric unique identifier for user
        /// </summary>
        public System.String UserId
        {
            get { return userId; }
            set
            {
                this.userId = value;
                props["userId"] = true;
            }
        }

        /// <summary>
        /// Listing identifier for the item
        /// </summary>
        public System.String ItemId
        {
            get { return itemId; }
            set
            {
                this.itemId = value;
                props["itemId"] = true;
            }
        }

        #endregion

        /// <summary>
        /// Builds and sends a GetUser request. Returns the parsed user, or null when the response
        /// has no /eBay/User node.
        /// </summary>
        public IUser GetUser()
        {
            this.Verb = "GetUser";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            // Only assigned ids become request children. With neither set, the request carries no
            // UserId or ItemId.
            if (props.ContainsKey("userId"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "UserId", this.userId);
            }
            if (props.ContainsKey("itemId"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "ItemId", this.itemId);
            }

            XmlDocument responseDoc = Execute(doc);
            XPathNavigator navigator = responseDoc.CreateNavigator();

            XPathNodeIterator it = navigator.Select("/eBay/User");
            User user = null;
            // A missing User node is not an error here; the caller gets null and must check for
            // it.
            if (it.MoveNext())
            {
                user = User.ParseXml(it.Current);
            }

            return user;
        }
    }
}
