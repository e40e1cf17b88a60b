using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Net;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Implements <code>IAPICall</code> interface.
	/// </summary>
    /// <seealso cref="IAPICallEventListener" />
    [ClassInterface(ClassInterfaceType.None)]
    public class APICall : IAPICall
    {
        /// <summary>
        /// The xpath expression for eBay response EBayTime.
        /// </summary>
		public const string RESPONSE_EBAYTIME_PATH = "/eBay/EBayTime";

        /// <summary>
        /// The xpath expression for eBay response EBayTime.
        /// </summary>
        public const string RESPONSE_EBAYTIME_PATH2 = "/eBay/eBayTime";

        /// <summary>
        /// The xpath expression for eBay response CallResult.
        /// </summary>
        public const string CALL_RESULT_NODE = "/eBay/CallResult";

        /// <summary>
        /// The xpath expression for eBay.
        /// </summary>
        public const string EBAY_NODE = "/eBay";

        /// <summary>
        /// The xpath expression for eBay response CallStatus.
        /// </summary>
        public const string STATUS_NODE = "/eBay/CallStatus";

        /// <summary>
        /// The eBay Response "Success".
        /// </summary>
        public const string SUCCESS = "Success";

        /// <summary>
        /// The eBay Response "Failure".
        /// </summary>
        public const string FAILURE = "Failure";

        /// <summary>
        /// The eBay Response "Warning".
        /// </summary>
        public const string WARNING = "Warning";

        /// <summary>
        /// The eBay Response "Status".
        /// </summary>
        public const string STATUS = "Status";

        /// <summary>
        /// Successful API Call.
        /// </summary>
        public const int SUCCESS_API_CALL = 1;

        /// <summary>
        /// Failure API Call.
        /// </summary>
        public const int FAILURE_API_CALL = 0;

        /// <summary>
        /// Warning API Call.
        /// </summary>
        public const int WARNING_API_CALL = -1;

        /// <summary>
        /// The Api Session.
        /// </summary>
        protected IApiSession mgr;

        /// <summary>
        /// Each handler added with += is kept, so every subscriber is invoked once per Execute, in
        /// subscription order.
        /// </summary>
        private FilterXmlHandler mOnPostRequestXml;
        /// <summary>
        /// OnPostRequestXml handler.
        /// </summary>
        /// <remarks>The subscriber can perform any useful post-filter to the Request XML. This event will be fired only once to single subscriber.</remarks>
        public event FilterXmlHandler OnPostRequestXml
        {
            add
            {
                // Locks on the instance. This is the same monitor used when the token is read in
                // AddRequiredElements and replaced in Execute.
                lock (this)
                {
                    mOnPostRequestXml += value;
                }
            }
            remove
            {
                lock (this)
                {
                    mOnPostRequestXml -= value;
                }
            }
        }

        private FilterXmlHandler mOnReceiveResponseXml;
        /// <summary>
        /// OnReceiveResponseXml handler.
        /// </summary>
        /// <remarks>The subscriber can perform any useful post-filter to the Response XML. This event will be fired only once to single subscriber.</remarks>
        public event FilterXmlHandler OnReceiveResponseXml
        {
            add
            {
                lock (this)
                {
                    mOnReceiveResponseXml += value;
                }
            }
            remove
            {
                lock (this)
                {
                    mOnReceiveResponseXml -= value;
                }
            }
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public APICall()
        {
        }

        /// <summary>
        /// Customized Constructor.
        /// </summary>
        /// <param name="mgr">The Api Session.</param>
        public APICall(IApiSession mgr)
        {
            // Execute throws SdkException while this is null, so a session must be set here or
            // through ApiCallSession before any call.
            this.mgr = mgr;
        }
        /// <summary>
        /// Gets or sets the Api Session.
        /// </summary>
        public IApiSession ApiCallSession
        {
            get { return mgr; }
            set { mgr = value; }
        }

        #region Request parameters

        /// <summary>
        /// NONE is a sentinel: AddRequiredElements then takes the error level from the session's
        /// ApiCallCommon.
        /// </summary>
        private ErrorLevelEnum mErrorLevel = ErrorLevelEnum.NONE;
        /// <summary>
        /// Gets or sets the Error Level. The default value is NONE.
        /// </summary>
        public ErrorLevelEnum ErrorLevel
        {
            get { return mErrorLevel; }
            set { mErrorLevel = value; }
        }

        /// <summary>
        /// NONE falls back to the session's error language. The element is written only when the
        /// resolved language differs from the resolved site.
        /// </summary>
        private SiteIdEnum mErrorLanguage = SiteIdEnum.NONE;
        /// <summary>
        /// Gets or sets the Error Language. The default value is NONE.
        /// </summary>
        public SiteIdEnum ErrorLanguage
        {
            get { return mErrorLanguage; }
            set { mErrorLanguage = value; }
        }

		/// <summary>
		/// Gets or sets the Detail Level.
		/// </summary>
        public int DetailLevel
        {
            get { return mDetailLevel; }
            set { mDetailLevel = value; }
        }
        /// <summary>
        /// Defaults to 0 and is always written to the request as DetailLevel.
        /// </summary>
        private int mDetailLevel;

        /// <summary>
        /// NONE falls back to the session's site; see GetSiteIdForUse.
        /// </summary>
        private SiteIdEnum mSiteId = SiteIdEnum.NONE;
        /// <summary>
        /// Gets or sets the Site Id. The default value is NONE.
        /// </summary>
        public SiteIdEnum SiteId
        {
            get { return mSiteId; }
            set { mSiteId = value; }
        }

        /// <summary>
        /// Must be non-empty before CreateRequestXml runs, or AddRequiredElements throws
        /// ArgumentNullException.
        /// </summary>
        private string mVerb;
        /// <summary>
        /// Gets or sets the Verb.
        /// </summary>
        public string Verb
        {
            get { return mVerb; }
            set { mVerb = value; }
        }

        /// <summary>
        /// Only 0 triggers the session fallback. Any other value, including a negative one, is
        /// passed to the poster unchanged.
        /// </summary>
        private int mTimeout = 0;
        /// <summary>
        /// Gets or sets the Timeout. If it's set to 0, the Timeout in the session rules will be used.
        /// </summary>
        /// <remarks>The unit is millisecond.</remarks>
        public int Timeout
        {
            get { return mTimeout; }
            set { mTimeout = value; }
        }

        /// <summary>
        /// 0 means use the session's level; see GetEffectiveCompabilityLevel.
        /// </summary>
        private int mCompatibilityLevel = 0;
        /// <summary>
        /// Gets or sets the Compatibility Level. If it's set to 0, the Compatibility Level in the session rules will be used.
        /// </summary>
        public int CompatibilityLevel
        {
            get { return mCompatibilityLevel; }
            set { mCompatibilityLevel = value; }
        }
        #endregion

        #region Response parameters
        /// <summary>
        /// Holds the document passed to Execute, stored before any filtering. A replacement
        /// document built from FilterRequestXML output is not stored here.
        /// </summary>
        private XmlDocument mRequest = null;
        /// <summary>
        /// Gets the Request.
        /// </summary>
        [ComVisible(false)]
        public XmlDocument Request { get { return mRequest; } }

        /// <summary>
        /// Cleared at the start of each Execute and set only once the response text parses, so it
        /// is null after a network or parse failure.
        /// </summary>
        private XmlDocument mResponse = null;
        /// <summary>
        /// Gets the Response.
        /// </summary>
        [ComVisible(false)]
        public XmlDocument Response { get { return mResponse; } }

        /// <summary>
        /// Gets the Request text. You can use this string to save the Request XML to a file.
        /// </summary>
        public string RequestText { get { return mRequest != null ? mRequest.OuterXml : null; } }

        /// <summary>
        /// Gets the Response text. You can use this string to save the Response XML to a file.
        /// </summary>
        public string ResponseText { get { return mResponse != null ? mResponse.OuterXml : null; } }

        /// <summary>
        /// Holds errors and warnings together. It is cleared at the start of each Execute and set
        /// before an error is thrown, so it can be read after a failed call.
        /// </summary>
        private APIException mErrors = null;
        /// <summary>
        /// Gets parsed errors if there are any errors or warnings.
        /// </summary>
        public APIException Errors { get { return mErrors; } }

        /// <summary>
        /// Execute does not clear this, so it keeps the last Message seen until a later response
        /// carries one.
        /// </summary>
        protected string mMessage = null;
        /// <summary>
        /// Gets the message from eBay Response 'Message'.
        /// </summary>
        public string Message { get { return mMessage; } }
        #endregion
         
        /// <summary>
        /// When set, its filters run on the raw request and response text. A null or empty return
        /// leaves the text unchanged.
        /// </summary>
        private IAPICallEventListener mEventListener = null;
        /// <summary>
        /// Gets or sets the customized API Caller Event Listener.
        /// </summary>
        public IAPICallEventListener EventListener
        {
            get { return mEventListener; }
            set { mEventListener = value; }
        }

        #region Helper methods

        /// <summary>
        /// Records which setters of a derived call have run, so a required value left at its
        /// default can be told apart from one set to that default. Nothing here clears it, so
        /// entries persist across calls on the same instance.
        /// </summary>
        protected IStringCollection mModifiedProperties = new StringCollection();

        internal IStringCollection ModifiedProperties
        {
            get { return mModifiedProperties; }
        }

        /// <summary>
        /// Find a child node in a specified parent node with the given node name.
        /// </summary>
        /// <param name="parentNode">A parent node.</param>
        /// <param name="nodeName">The name of the Xml node.</param>
        /// <returns>An Xml node.</returns>
        internal XmlNode FindNode(XmlNode parentNode, string nodeName)
         {
             // Searches only direct children, matched on the qualified Name. The first match wins,
             // and null is returned when none matches.
             XmlNode ret = null;
             XmlNodeList children = parentNode.ChildNodes;

             foreach (XmlNode node in children)
             {
                 if (node.Name == nodeName)
                 {
                     ret = node;
                     break;
                 }
             }

             return ret;
         }

        /// <summary>
        /// Extract APIException from the response xml.
        /// </summary>
        /// <param name="responseXml">The response xml.</param>
        /// <param name="nErrors">The returned number of errors.</param>
        /// <param name="nWarnings">The returned number of warnings.</param>
        /// <returns>APIException if there any errors or warnings.</returns>
        public static APIException ExtractApiException(XmlDocument responseXml, out int nErrors, out int nWarnings)
        {
            // Both counts start at 0, and the result stays null when the response has no Error
            // nodes.
            nErrors = 0;
            nWarnings = 0;

            APIException exc = null;

            //Check api error
            XPathNavigator responseNav = responseXml.CreateNavigator();
            XPathNodeIterator it = responseNav.Select("/eBay/Errors/Error");

            while (it.MoveNext())
            {
                APIException error = APIException.Parse(it.Current);
                // Severity 1 counts as an error and 2 as a warning; any other code is neither
                // counted nor appended. Example: two errors and one warning give nErrors 2,
                // nWarnings 1 and three appended exceptions.
                switch (error.SeverityCode)
                {
                    case 1:
                        nErrors++;
                        APIException.AppendApiException(ref exc, error);

                        break;

                    case 2:
                        nWarnings++;
                        APIException.AppendApiException(ref exc, error);
                        break;
                }
            }

            return exc;
        }
        /// <summary>
        /// Post the Api Xml to eBay's site and receive the response.
        /// </summary>
        /// <param name="xml">The request Xml.</param>
        /// <returns>The response Xml.</returns>
        /// <exception cref="SdkException">SdkException will be thrown if the Request to eBay failed and cannot receive the Response.</exception>
        protected XmlDocument Execute(XmlDocument xml)
        {
            // Stored before the session check so the attempted request is visible even when the
            // call fails.
            this.mRequest = xml;

            if (mgr == null)
            {
                throw new SdkException("ApiCallSession is not set.");
            }

            int compatibilityLevel = GetEffectiveCompabilityLevel();

            // Example: Timeout 0 with a session timeout of 30000 posts with 30000 ms.
            int timeout = mTimeout != 0 ? mTimeout : mgr.ApiCallCommon.Timeout;
            // Reset before posting so a failed call does not leave the previous call's response or
            // errors visible.
            this.mErrors = null;
            this.mResponse = null;

            string receiveText;
            try
            {
                if (mEventListener != null)
                {
                    if (mgr.Log != null)
                    {
                        mgr.Log.Write("Filtering request XML text...");
                    }
                    string requestText = mEventListener.FilterRequestXML(xml.OuterXml);
                    if (requestText != null && requestText.Length > 0)
                    {
                        if (mgr.Log != null)
                        {
                            mgr.Log.Write("The request XML text has been updated by FilterRequestXML().");
                        }
                        // A replacement that is not well-formed XML fails here and is routed
                        // through mgr.ThrowException by the outer catch.
                        xml = new XmlDocument();
                        xml.LoadXml(requestText);
                    }

                }

                // Fires after the listener filter, so handlers get the document that will be
                // logged and posted and can still change it.
                if (mOnPostRequestXml != null)
                {
                    mOnPostRequestXml(this, new FilterXmlEventArgs(xml));
                }

                // Logged after all request filters so the log matches what is sent.
                mgr.LogRequest(xml, mgr.Url);

                IApiXmlPoster dispatcher = new ApiXmlPoster(mgr, compatibilityLevel, timeout);
                // Uses the resolved site, so a call left at NONE still gets this header when the
                // session's site is eBayMotors.
                if (this.GetSiteIdForUse() == SiteIdEnum.eBayMotors)
                {
                    dispatcher.AdditionalHttpHeaders.Add(new KeyValue("X-EBAY-API-MOTORATTRIBUTES", "1"));
                }

                receiveText = dispatcher.PostXml(xml);
                if (mEventListener != null)
                {
                    if (mgr.Log != null)
                    {
                        mgr.Log.Write("Filtering response XML text...");
                    }

                    string responseText = mEventListener.FilterResponseXML(receiveText);
                    if (responseText != null && responseText.Length > 0)
                    {
                        if (mgr.Log != null)
                        {
                            mgr.Log.Write("The response XML text has been updated by FilterResponseXML().");
                        }
                        receiveText = responseText;
                    }
                }
                try
                {
                    mResponse = new XmlDocument();
                    // On a parse failure the raw text is logged first, since there is no document
                    // to log, and the exception then reaches the outer catch.
                    mResponse.LoadXml(receiveText);
                }
                catch (System.Exception e) //Error parsing
                {
                    mgr.LogResponseText(receiveText);
                    throw e; //Write down resposne XML
                }

                // A logging failure does not fail the call; the raw text is logged instead.
                try
                {
                    mgr.LogResponse(mResponse);
                }
                catch (System.Exception) //If logging failed, log the response text
                {
                    mgr.LogResponseText(receiveText);
                }

                // Fires before time, errors, message and token are read below, so a handler's
                // changes to the document affect all of them.
                if (mOnReceiveResponseXml != null)
                {
                    mOnReceiveResponseXml(this, new FilterXmlEventArgs(mResponse));
                }
            }
            catch (WebException e) //Network Error 
            {
                // The code after this try dereferences mResponse, so it relies on ThrowException
                // not returning normally.
                mgr.ThrowException(e);
            }
            catch (System.Exception ex) //Others
            {
                mgr.ThrowException(ex);
            }
            
            //Process time
            XPathNavigator responseNav = mResponse.CreateNavigator();
            // MinValue marks "no time found". CallUpdate runs only when the EBayTime node exists
            // and yields another value, and only the upper-case path is checked.
            DateTime eBayTime = DateTime.MinValue;
            if (XmlUtil.NodeExists(responseNav, APICall.RESPONSE_EBAYTIME_PATH))
            {
                eBayTime = XmlUtil.GetDateTime(responseNav, APICall.RESPONSE_EBAYTIME_PATH);
            }
            if (eBayTime != DateTime.MinValue)
            {
                mgr.CallUpdate(eBayTime);
            }

            // Get hard expiration warning flag if any
            XPathNodeIterator hardExpirationNode = responseNav.Select("eBay/TokenHardExpirationWarning"); //TokenHardExpirationWarning

            // The relative path works because the navigator sits at the document root. Only the
            // first warning node is read, and a date equal to SDKUtil.NULL_TIME is ignored.
            if (hardExpirationNode.MoveNext())
            {
                DateTime hardExpirationDate = XmlUtil.GetDateTime(hardExpirationNode.Current, "HardExpirationDate");
                if (hardExpirationDate != SDKUtil.NULL_TIME)
                {
                    this.ApiCallSession.UpdateTokenHardExpirationWarning(hardExpirationDate);
                }
            }


            //Process Error && refreshed token
            int nErrors = 0;
            int nWarnings = 0;

            // Warnings alone are stored in mErrors without throwing. Any error throws after
            // mErrors is set, so Message and RefreshedToken below are then not processed.
            APIException exc = ExtractApiException(mResponse, out nErrors, out nWarnings);
            if (exc != null)
            {
                mErrors = exc;
                if (nErrors != 0)
                {
                    mgr.ThrowException(exc);
                }
            }

            //Extract Message
            XmlNode messageNode = mResponse.SelectSingleNode("eBay/Message");
            if (messageNode != null)
            {
                mMessage = messageNode.InnerText;
            }

            //Extract refreshed token
            XmlNode refreshedTokenNode = mResponse.SelectSingleNode("eBay/RefreshedToken");
            if (refreshedTokenNode != null)
            {
                // Uses the same monitor as the token read in AddRequiredElements.
                lock (this)
                {
                    // The new token keeps the current Runame and expiration date, takes the
                    // response text and is stamped with local time. mgr.Token must already be
                    // non-null here.
                    IApiToken token = new ApiToken(mgr.Token.Runame, refreshedTokenNode.InnerText, DateTime.Now, mgr.Token.ExpirationDate);
                    mgr.Token = token;
                }
            }

            return mResponse;
        }

        /// <summary>
        /// Gets the SiteId that will be used in API Call.
        /// </summary>
        /// <returns>The SiteId that will be used in API Call.</returns>
        private SiteIdEnum GetSiteIdForUse()
        {
            return mSiteId == SiteIdEnum.NONE ? mgr.ApiCallCommon.SiteId : mSiteId;
        }

        /// <summary>
        /// Adds verb, appName, errorLevel, compatibilityLevel information to request xml.
        /// </summary>
        /// <param name="xml">The Xml Document.</param>
        /// <param name="requestNode">The request node.</param>
        /// <param name="ignorePassword">True to ignore the password. False, otherwise.</param>
        private void AddRequiredElements(XmlDocument xml, XmlNode requestNode, bool ignorePassword)
        {
            // Each NONE value resolves to the session default before being written.
            ErrorLevelEnum errorLevel = mErrorLevel != ErrorLevelEnum.NONE ? mErrorLevel : mgr.ApiCallCommon.ErrorLevel;
            SiteIdEnum siteId = this.GetSiteIdForUse();
            SiteIdEnum errorLang = mErrorLanguage != SiteIdEnum.NONE ? mErrorLanguage : mgr.ApiCallCommon.ErrorLanguage;

            lock (this)
            {
                // A non-empty token is sent in place of user id and password; the lock keeps this
                // check and the read on one token while Execute may replace it.
                if (mgr.Token != null && mgr.Token.Token != null && mgr.Token.Token.Length > 0)
                {
                    XmlUtil.AddChild(xml, requestNode, "RequestToken", mgr.Token.Token);
                }
                else
                {
                    XmlUtil.AddChild(xml, requestNode, "RequestUserId", mgr.RequestUserId);
                    // ignorePassword omits only the password; the user id is still sent.
                    if (!ignorePassword)
                    {
                        XmlUtil.AddChild(xml, requestNode, "RequestPassword", mgr.RequestPassword);
                    }
                }
            }

            XmlUtil.AddChild(xml, requestNode, "DetailLevel", mDetailLevel.ToString());
            // Enum values are written as their numeric values.
            XmlUtil.AddChild(xml, requestNode, "ErrorLevel", (long)errorLevel);
            // Example: with the error language left NONE and the session's error language equal to
            // the resolved site, no ErrorLanguage element is written.
            if (errorLang != siteId)
            {
                XmlUtil.AddChild(xml, requestNode, "ErrorLanguage", (long)errorLang);
            }

            XmlUtil.AddChild(xml, requestNode, "SiteId", (long)siteId);

            // This is checked after the other children are added, so a missing verb discards a
            // partly built request. Children appear in the XML in the order added, and derived
            // calls append theirs after Verb.
            if (String.IsNullOrEmpty(mVerb))
            {
                throw new ArgumentNullException("Verb");

            }
            XmlUtil.AddChild(xml, requestNode, "Verb", mVerb);
        }

        /// <summary>
        /// Create the basic XML which contains the request header.
        /// </summary>
        /// <param name="requestNode">The request node which will be returned.</param>
        /// <returns>The basic Xml contains the request header in the form of <code>&lt;request&gt;</code>.</returns>
        protected XmlDocument CreateRequestXml(out XmlNode requestNode)
        {
            return CreateRequestXml(out requestNode, false);
        }

        /// <summary>
        /// Create the basic XML which contains the request header.
        /// </summary>
        /// <param name="requestNode">The request node which will be returned.</param>
        /// <param name="ignorePassword">True to ignore password. False, otherwise.</param>
        /// <returns>The basic Xml contains the request header in the form of <code>&lt;request&gt;</code>.</returns>
        protected XmlDocument CreateRequestXml(out XmlNode requestNode, bool ignorePassword)
        {
            XmlDocument xml = new XmlDocument();
            // The declaration takes its encoding name from the session.
            XmlNode decl = xml.CreateXmlDeclaration("1.0", mgr.Encoding, null);

            xml.AppendChild(decl);

            // The root element is "request" with no namespace. AddRequiredElements fills it before
            // it is attached to the document.
            requestNode = xml.CreateElement("request", "");

            AddRequiredElements(xml, requestNode, ignorePassword);

            xml.AppendChild(requestNode);

            return xml;
        }

        /// <summary>
        /// Gets the effective compability level.
        /// </summary>
        /// <returns>The Effective compability level.</returns>
        protected int GetEffectiveCompabilityLevel()
        {
            // 0 is the unset sentinel, as with Timeout.
            if (CompatibilityLevel == 0)
            {
                return mgr.ApiCallCommon.CompatibilityLevel;
            }
            else
            {
                return CompatibilityLevel;
            }
        }

        /// <summary>
        /// Converts bool value to eBay string representation.
        /// </summary>
        /// <param name="bValue">The bool value.</param>
        /// <returns>The eBay string representation to be used in the request Xml.</returns>
        protected static string ToEBayBoolean(bool bValue)
        {
            // Requests encode booleans as "1" and "0", not "true" or "false".
            return bValue ? "1" : "0";
        }
        #endregion
    }
}
