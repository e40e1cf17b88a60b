using eBay.SDK.Model;
using System.Runtime.InteropServices;
using System.Xml;
using eBay.SDK.Model.Feedback;
using System.Collections;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the eBay LeaveFeedback API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class LeaveFeedbackCall : APICall, ILeaveFeedbackCall
    {
        /// <summary>
        /// Initializes a new instance of the LeaveFeedbackCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public LeaveFeedbackCall(IApiSession mgr) : base(mgr)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the LeaveFeedbackCall class
        /// </summary>
        public LeaveFeedbackCall()
            : base()
        {
        }

        #region Private declarations...

        /// <summary>
        /// an instance of a Feedback object
        /// </summary>
        private IFeedback comment;
        
        /// <summary>
        /// The user to receive the Feedback
        /// </summary>
        private System.String targetUser;
        
        /// <summary>
        /// hash table used to determin whether a call parameter has been set 
        /// </summary>
        private Hashtable props = new Hashtable();
        
        #endregion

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
        /// Feedback object that represents the comment, type of comment, and associated item id
        /// </summary>
        public IFeedback Comment
        {
            get { return comment; }
            set
            {
                this.comment = value;
                props["comment"] = true;
            }
        }

        /// <summary>
        /// The user id to recieve the Feedback
        /// </summary>
        public System.String TargetUser
        {
            get { return targetUser; }
            set
            {
                this.targetUser = value;
                props["targetUser"] = true;
            }
        }

        #endregion

        /// <summary>
        /// Calls the eBay API method LeaveFeedbackCall and returns nothing to the caller
        /// </summary>
        public void LeaveFeedback()
        {
            // Two separate checks run before any request is built. A Comment never assigned throws
            // MissingPropertyException, and one assigned null throws ArgumentNullException.
            if (!props.ContainsKey("comment")) 
            { 
                throw new MissingPropertyException(this.ToString(), "Comment"); 
            }

            if (this.comment == null)
            {
                throw new System.ArgumentNullException("Comment", "Comment may not be null");
            }

            this.Verb = "LeaveFeedback";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);
            
            // TargetUser is optional and sent only when assigned. Assigning null still sends the
            // element.
            if (props.ContainsKey("targetUser"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "TargetUser", this.targetUser);
            }

            XmlUtil.AddChild(doc, nodeRequest, "ItemId", this.comment.ItemId);

            // An empty TransactionId leaves the element out. A null value is not equal to "", so
            // it passes this test.
            if (this.comment.TransactionId != "")
            {
                XmlUtil.AddChild(doc, nodeRequest, "TransactionId", this.comment.TransactionId);
            }
            // The enum is written as a lowercase word. Any value outside these three leaves
            // CommentType out of the request entirely.
            switch (this.comment.CommentType)
            {
                case CommentTypes.Positive:
                    XmlUtil.AddChild(doc, nodeRequest, "CommentType", "positive");
                    break;
                case CommentTypes.Negative:
                    XmlUtil.AddChild(doc, nodeRequest, "CommentType", "negative");
                    break;
                case CommentTypes.Neutral:
                    XmlUtil.AddChild(doc, nodeRequest, "CommentType", "neutral");
                    break;
                default:
                    break;
            }
            XmlUtil.AddChild(doc, nodeRequest, "Comment", this.comment.CommentText);

            // The response is not read, so success is only signalled by Execute returning without
            // an exception.
            Execute(doc);
        }
    }
}
