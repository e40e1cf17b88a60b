using System.Xml;
using System.Xml.XPath;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.Feedback;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetFeedback.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetFeedbackCall : APICall, IGetFeedbackCall
	{
		int itemsPerPage;
		int startingPage;
		string userId = null;

		/// <summary>
		/// Records which setters have run; ItemsPerPage and StartingPage go into the request only
		/// once flagged here, so an explicit 0 is still sent.
		/// </summary>
		Hashtable props = new Hashtable();

		/// <summary>
		/// Stays 0 until GetFeedback has run, and is replaced by each later call.
		/// </summary>
		int mTotalFeedbacks = 0;

		public GetFeedbackCall() :
			base()
		{
		}

		public GetFeedbackCall(IApiSession mgr) :
			base(mgr)
		{
			// Defaults the user to the session's request user; the UserId setter can still replace
			// it before the call.
			UserId = mgr.RequestUserId;
		}

		/// <summary>
		/// The IApiCall cast of this instance.
		/// </summary>
		public IAPICall ApiCall
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Use this to set the maximum number of feedback returned per page.
		/// </summary>
		public int ItemsPerPage
		{
			get
			{
				return itemsPerPage;
			}

			set
			{
				itemsPerPage = value;
				props["itemsPerPage"] = true;
			}
		}

		/// <summary>
		/// Use this to specify the feedback page to return.
		/// </summary>
		public int StartingPage
		{
			get
			{
				return startingPage;
			}

			set
			{
				startingPage = value;
				props["startingPage"] = true;
			}
		}

		/// <summary>
		/// Use this to specify the userId that will be retrieved.
		/// </summary>
		public string UserId
		{
			get
			{
				return userId;
			}

			set
			{
				userId = value;
				props["userId"] = true;
			}
		}

		/// <summary>
		/// Returns the total number of feedback on eBay.
		/// </summary>
		public int TotalFeedbacks
		{
			get
			{
				return mTotalFeedbacks;
			}
		}

		/// <summary>
		/// Retrieves the feedback collection from the server and returns it.
		/// Can throw eBay.SDK.Model.ErrorException.
		/// </summary>
		/// <returns>Returns collection of feedback.</returns>
		public IFeedbackCollection GetFeedback()
		{
			Verb = "GetFeedback";
			XmlNode parent;

			XmlDocument xmlRequest = CreateRequestXml(out parent);
			// UserId is always written, unlike the paging fields, which depend on their setters
			// having run.
			XmlUtil.AddChild(xmlRequest, parent, "UserId", this.userId);
			if (props.ContainsKey("itemsPerPage"))
				XmlUtil.AddChild(xmlRequest, parent, "ItemsPerPage", itemsPerPage);
			if (props.ContainsKey("startingPage"))
				XmlUtil.AddChild(xmlRequest, parent, "StartingPage", startingPage);

			XmlDocument xmlAckDoc = Execute(xmlRequest);
			XPathNavigator nav = xmlAckDoc.CreateNavigator();

			XPathNodeIterator iter = nav.Select("/eBay/Feedback/FeedbackDetail/FeedbackDetailItem");			
			IFeedbackCollection coll = new FeedbackCollection();
            IFeedback feedback;
            while (iter.MoveNext())
			{
				feedback = Feedback.ParseXml(iter.Current);
				coll.Add(feedback);
			}
			// The path is absolute, so it is resolved from the document root whichever node the
			// iterator stopped on.
			mTotalFeedbacks = XmlUtil.GetInteger(iter.Current, "/eBay/Feedback/FeedbackDetailItemTotal");
			return coll;
		}
	}
}
