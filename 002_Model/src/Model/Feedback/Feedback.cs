using System;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using eBay.SDK.Util;

namespace eBay.SDK.Model.Feedback
{
	#region Feedback Class
	/// <summary>
	/// <p>
	/// Feedback models the information a buyer and seller shares about each other.
	/// Feedback is exchanged about each another's level of cooperation in transactions.
	/// Public feedback may be added to a seller's public profile. Public feedback and
	/// its results are accessible by anyone, authenticated or not.
	/// Private feedback may be added to a seller's private profile. Private
	/// feedback and its results are only accessible by the sender, receiver,
	/// or eBay staff.
	/// </p>
	/// <p>
	/// Possible values for CommentType include: Positive, Neutral, Negative.
	/// </p>
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class Feedback:IFeedback
	{
		/// <summary>
		/// Never read or written by ParseXml. Only callers set it.
		/// </summary>
		private object appData;
		private string commentText="";
		private CommentTypes commentType;
		/// <summary>
		/// -1 marks "no score" on hand-built objects. After ParseXml a missing score is
		/// int.MinValue instead.
		/// </summary>
		private int commentingUserScore=-1;
		private string commentingUserId="";
		private FeedbackRoleEnum feedbackRole;
		private bool mCountable=false;
		private string followup="";
		private string itemId="";
		private string response="";
		private DateTime timeOfComment;
		private string transactionId="";
        /// <summary>
        /// Creates a new instance of an eBay Feedback object
        /// </summary>
		public Feedback()
		{}
		/// <summary>
		/// Shallow copy: the clone shares the same AppData object.
		/// </summary>
		public IFeedback Clone()
		{
			return (IFeedback)this.MemberwiseClone();
		}
		/// <summary>
		/// Used in Web applications to associate application-specific data with an object.
		/// </summary>
		public object AppData
		{
			get
			{
				return this.appData;
			}
			set
			{
				this.appData=value;
			}
		}
		/// <summary>
		/// The text that contains the feedback about the other party.
		/// Feedback might be new, a response to an existing feedback,
		///  or a follow-up to an existing feedback. 
		/// </summary>
		public string CommentText
		{
			get
			{
				return this.commentText;
			}
			set
			{
				this.commentText=value;
			}
		}
		/// <summary>
		/// The type of feedback (Positive, Neutral, or Negative)
		/// to be stored in the feedback record. 
		/// </summary>
		public CommentTypes CommentType
		{
			get
			{
				return this.commentType;
			}
			set
			{
				this.commentType=value;
			}
		}
		/// <summary>
		/// The feedback rating score of the user making this comment. 
		/// -1: the user does not have a feedback rating score.
		/// </summary>
		public int CommentingUserScore
		{
			get
			{
				return this.commentingUserScore;
			}
			set
			{
				this.commentingUserScore=value;
			}
		}
		/// <summary>
		/// The UserID of the user making this comment.
		/// </summary>
		public string CommentingUserId
		{
			get
			{
				return this.commentingUserId;
			}
			set
			{
				this.commentingUserId=value;
			}
		}
		/// <summary>
		/// The role of the seller for the feedback left for the recipient,
		/// whether setting feedback left for the buyer or seller.
		/// </summary>
		public FeedbackRoleEnum FeedbackRole
		{
			get
			{
				return this.feedbackRole;
			}
			set
			{
				this.feedbackRole=value;
			}
		}
		/// <summary>
		/// Indicates whether the feedback is countable or not.
		/// </summary>
		public bool Countable
		{
			get
			{
				return this.mCountable;
			}
			set
			{
				this.mCountable=value;
			}
		}
		/// <summary>
		/// Additional text for the feedback.
		/// </summary>
		public string Followup
		{
			get
			{
				return this.followup;
			}
			set
			{
				this.followup=value;
			}
		}
		/// <summary>
		/// ItemID associated with the feedback.
		/// </summary>
		public string ItemId
		{
			get
			{
				return this.itemId;
			}
			set
			{
				this.itemId=value;
			}
		}
		/// <summary>
		/// The Response property contains the feedback of a seller
		/// to a buyer's comment about the detail of the deal.
		/// </summary>
		public string Response
		{
			get
			{
				return this.response;
			}
			set
			{
				this.response=value;
			}
		}
		/// <summary>
		/// The date and time that the feedback was left
		/// in GMT (Greenwich Mean Time).
		/// </summary>
		public System.DateTime TimeOfComment
		{
			get
			{
				return this.timeOfComment;
			}
			set
			{
				this.timeOfComment=value;
			}
		}
		/// <summary>
		/// The unique identifier of the specific transaction.
		/// </summary>
		public string TransactionId
		{
			get
			{
				return this.transactionId;
			}
			set
			{
				this.transactionId=value;
			}
		}
		/// <summary>
		/// Parses the XML node and creates a feedback
		/// </summary>
		/// <param name="nav"></param>
		/// <returns></returns>
		internal static Feedback ParseXml(XPathNavigator nav)
		{
			Feedback feedback = new Feedback();
			feedback.commentText=XmlUtil.GetString(nav, "CommentText");
			// The XML words differ from the enum names: "Praise" becomes Positive and "Complaint"
			// becomes Negative. Any other value leaves commentType at its default.
			switch(XmlUtil.GetString(nav, "CommentType"))
			{
				case "Praise":
					feedback.commentType=CommentTypes.Positive;
					break;
				case "Complaint":
					feedback.commentType=CommentTypes.Negative;
					break;
				case "Neutral":
					feedback.commentType=CommentTypes.Neutral;
					break;
			}			
			feedback.commentingUserId=XmlUtil.GetString(nav, "CommentingUser");
			// "B" and "S" map to ToBuyer and ToSeller. Other values leave feedbackRole at its
			// default.
			switch(XmlUtil.GetString(nav, "FeedbackRole"))
			{
				case "B":
					feedback.feedbackRole=FeedbackRoleEnum.ToBuyer;
					break;
				case "S":
					feedback.feedbackRole=FeedbackRoleEnum.ToSeller;
					break;
			}	
			feedback.mCountable=XmlUtil.GetBoolean(nav, "Countable");
			feedback.followup=XmlUtil.GetString(nav, "Followup");
			// The ItemId property is filled from the ItemNumber element.
			feedback.itemId=XmlUtil.GetString(nav, "ItemNumber");
			feedback.response=XmlUtil.GetString(nav, "Response");
			feedback.timeOfComment=XmlUtil.GetDateTime(nav, "TimeOfComment");
			feedback.transactionId=XmlUtil.GetString(nav, "TransactionId");
			feedback.commentingUserScore=XmlUtil.GetInteger(nav, "CommentingUserScore");
			// A -1 with no CommentingUserScore element becomes int.MinValue. A -1 actually present
			// in the XML stays -1, so the two cases remain distinguishable.
			if(feedback.commentingUserScore==-1 && !XmlUtil.NodeExists(nav, "CommentingUserScore"))
			{
				feedback.commentingUserScore=int.MinValue;
			}

			return feedback;
		}
	}
	#endregion
}
