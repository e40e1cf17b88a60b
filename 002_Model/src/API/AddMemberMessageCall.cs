using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
    /// <summary>
    /// This call contains all the functionality needed to send an email to a buyer.
    /// </summary>
    /// <example>
    /// This code example demonstrates how to use AddMemberMessageCall:
    /// <code lang=VB>
    /// Function AddItemMemberMessage(
    ///     body As String,
    ///     fromId As String,
    ///     subject As String,
    ///     toId As String) As Boolean
    ///     
    ///     Dim bResult As Boolean
    ///     Dim session As New EbayApiSession
    ///     
    ///     Dim apicall As New AddMemberMessageCall(session)
    ///     
    ///     Dim mm As New MemberMessagePosted
    ///     mm.Body = body
    ///     mm.DisplayToPublic = False
    ///     mm.QuestionType = "None"
    ///     mm.RecipientId = fromId
    ///     mm.Subject = subject
    ///     
    ///     apicall.ItemId = toId
    ///     apicall.MemberMessage = mm
    ///     
    ///     bResult = apicall.AddMemberMessage
    ///     
    ///     AddItemMemberMessage = bResult
    /// ContinueLabel:
    ///     Exit Function
    /// 
    /// ErrorHandler:
    ///     print apicall.LastRequest
    ///     print apicall.LastResponse
    ///     print "Line Number: " & Erl()
    ///     MsgBox(Err.Description) 
    ///     id = 0
    ///     Resume ContinueLabel
    /// End Function
    /// </code>
    /// </example>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AddMemberMessageCall : APICall, IAddMemberMessageCall
    {
        /// <summary>
        /// Stays null until a caller assigns MemberMessage; AddMemberMessage serializes this field
        /// as it stands, with no check that it was set.
        /// </summary>
        private IMemberMessagePosted mMemberMessage = null;
        /// <summary>
        /// Defaults to an empty string, so an ItemId element is always written, even when the
        /// caller never assigned one.
        /// </summary>
        private String mItemId = String.Empty;

        #region Constructor
        /// <summary>Constructor. Should be used internally by the SDK.</summary>
        public AddMemberMessageCall() { }

        /// <summary>Constructor</summary>
        /// <param name="mgr">Session state manager. May not be null.</param>
        public AddMemberMessageCall(IApiSession mgr) : base(mgr) { }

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
        /// Gets and sets the item identifier of a fixed price or auction item.
        /// </summary>
        public String ItemId
        {
            get { return mItemId; }
            set { mItemId = value; }
        }

        /// <summary>
        /// Gets and sets the member message posted.
        /// </summary>
        public IMemberMessagePosted MemberMessage
        {
            get { return mMemberMessage; }
            set { mMemberMessage = value; }
        }
        #endregion

        #region eBaySDK methods

        /// <summary>
        /// Adds a message to the member message exchange for an item.
        /// 
        /// Member messages are similar to email questions sent using
        /// the "Ask Seller a Question" eBay form.
        /// </summary>
        /// <returns>True if succeed.</returns>
        public bool AddMemberMessage()
        {
            // remember verb
            Verb = "AddMemberMessage";

            // create request
            XmlNode root;
            XmlDocument xml = CreateRequestXml(out root);

            XmlUtil.AddChild(xml, root, "ItemId", ItemId);
            // The message is written under the element name "MemberMessage", straight from the
            // backing field.
            MemberMessagePosted.ToXml(xml, root, "MemberMessage", mMemberMessage);

            XmlDocument outXml = Execute(xml);

            XPathNavigator nav = outXml.CreateNavigator();
            String result = XmlUtil.GetString(nav, "/eBay/Status");
            bool ret = false;

            // Only a SUCCESS status returns true. FAILURE and any other status string both leave
            // the result false.
            switch (result)
            {
                case SUCCESS:
                    ret = true;
                    break;
                case FAILURE:
                    // Listed for clarity only; it gives the same result as an unmatched status.
                    break;
            }

            return ret;
        }
        #endregion
    }
}
