using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// This call is used to add a to listing on eBay.
    /// </summary>
    /// <example>
    /// This code example demonstrates how to use AddToItemDescriptionCall:
    /// <code lang=VB>
    /// Function AddSimpleItem() As Integer
    /// 
    ///    Dim id As Int32
    ///    On Error GoTo ErrorHandler
    ///    
    ///    Dim apicall As New AddToItemDescriptionCall(session)
    ///    
    ///    apicall.ItemId = itemId
    ///    apicall.Description = description
    ///    apicall.AddToItemDescription
    /// 
    /// ContinueLabel:
    ///    Exit Function
    /// 
    /// ErrorHandler:
    ///    print apicall.LastRequest
    ///    print apicall.LastResponse
    ///    print "Line Number: " & Erl()
    ///    MsgBox(Err.Description) 
    ///    id = 0
    ///    Resume ContinueLabel
    /// End Function
    /// </code>
    /// </example>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AddToItemDescriptionCall : APICall, IAddToItemDescriptionCall
    {
        #region class variables
        private String mItemId;
        private String mDescription;
        /// <summary>
        /// Records which required properties were assigned. Only ItemId is tracked.
        /// </summary>
        private System.Collections.Hashtable mSetParams = new System.Collections.Hashtable();
        #endregion

        #region Constructors
        /// <summary>Constructor. Should be used internally by the SDK.</summary>
        public AddToItemDescriptionCall() { }

        /// <summary>Constructor.</summary>
        /// <param name="mgr">Session state manager. May not be null.</param>
        public AddToItemDescriptionCall(IApiSession mgr) : base(mgr) { }
        #endregion

        #region properties
        /// <summary>
        /// Gets this call as its API call interface.
        /// </summary>
        public IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// Gets and sets the itemId.
        /// This parameter is required.
        /// </summary>
        public String ItemId
        {
            get { return mItemId; }
            // Any assignment counts as set, including null, so the required check below passes
            // after ItemId = null.
            set { mItemId = value; mSetParams["ItemId"] = true; }
        }

        /// <summary>
        /// Gets and sets the description.
        /// This parameter is required.
        /// </summary>
        public String Description
        {
            get { return mDescription; }
            // Assigning Description is not recorded in mSetParams, so a missing Description is not
            // caught before the request goes out.
            set { mDescription = value; }
        }
        #endregion

        #region eBaySDK methods

        /// <summary>
        /// This call is used to add a to listing on eBay.
        /// </summary>
        /// <example>
        /// This code example demonstrates how to use AddToItemDescriptionCall:
        /// <code lang=VB>
        /// Function AddSimpleItem() As Integer
        /// 
        ///    Dim id As Int32
        ///    On Error GoTo ErrorHandler
        ///    
        ///    Dim apicall As New AddToItemDescriptionCall(session)
        ///    
        ///    apicall.ItemId = itemId
        ///    apicall.Description = description
        ///    apicall.AddToItemDescription
        /// 
        /// ContinueLabel:
        ///    Exit Function
        /// 
        /// ErrorHandler:
        ///    print apicall.LastRequest
        ///    print apicall.LastResponse
        ///    print "Line Number: " & Erl()
        ///    MsgBox(Err.Description) 
        ///    id = 0
        ///    Resume ContinueLabel
        /// End Function
        /// </code>
        /// </example>
        /// <exception cref="eBay.SDK.Model.MissingPropertyException">if a required properties is not set.</exception>
        /// <exception cref="eBay.SDK.Model.APIException">can throw the exceptions because this call is done
        /// on eBay servers.</exception>
        public void AddToItemDescription()
        {
            // required properties
            if (!mSetParams.ContainsKey("ItemId"))
            {
                // Runs before Verb is set or any request is built, so a missing ItemId fails
                // without contacting the server.
                throw new eBay.SDK.Model.MissingPropertyException(ToString(), "ItemId");
            }

            // remember verb
            Verb = "AddToItemDescription";

            // create request
            XmlNode root;
            XmlDocument xml = CreateRequestXml(out root);

            // ItemId goes before Description, the order in which the elements appear in the
            // request.
            XmlUtil.AddChild(xml, root, "ItemId", ItemId);            
            XmlUtil.AddChild(xml, root, "Description", Description, true);

            XmlDocument outXml = Execute(xml);

            // parse result
            XPathNavigator nav = outXml.CreateNavigator();

            XmlUtil.GetString(nav, "/eBay/AddToItemDescription/Status");
        }
        #endregion
    }
}
