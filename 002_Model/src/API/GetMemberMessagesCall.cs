using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetMemberMessagesCall.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GetMemberMessagesCall : APICall, eBay.SDK.API.IGetMemberMessagesCall
	{
		private bool mDisplayToPublic = false;
		private string mItemId = String.Empty;
		private MemberMessageStatusEnum mMessageStatus = MemberMessageStatusEnum.None;
		private MemberMessageTypeEnum mMessageType = MemberMessageTypeEnum.None;
		private IDateRange mCreationDateRange = null;
		/// <summary>
		/// The 100 and 1 defaults matter when only one of EntriesPerPage and PageNumber is set,
		/// since Pagination always sends both.
		/// </summary>
		private int mEntriesPerPage = 100;
		private int mPageNumber = 1;

		public GetMemberMessagesCall() :
			base()
		{
		}

		public GetMemberMessagesCall(IApiSession mgr):
			base(mgr)
		{
		}

		/// <summary>
		/// Returns cast of this class to ApiCall.
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		/// <summary>
		/// Specifies whether or not the ItemId should be check for public display setting upon retrieval.
		/// </summary>
		public bool DisplayToPublic
		{
			get { return mDisplayToPublic; }
			// Not tracked; DisplayToPublic is always sent, false unless changed.
			set { mDisplayToPublic = value; }
		}


		/// <summary>
		/// Indicates the eBay generated item id to scope the query by.
		/// </summary>
		public string ItemId
		{
			get { return mItemId; }
			// Starts as an empty string and goes into the request only once this setter has run.
			set { mItemId = value; ModifiedProperties.AddUnique("ItemId"); }
		}


		/// <summary>
		/// Use this to limit the message retrieval.
		/// </summary>
		public MemberMessageStatusEnum MessageStatus
		{
			get { return mMessageStatus; }
			set { mMessageStatus = value; ModifiedProperties.AddUnique("MessageStatus"); }
		}

		/// <summary>
		/// Use this to limit the message retrieval.
		/// </summary>
		public MemberMessageTypeEnum MessageType
		{
			get { return mMessageType; }
			// Not tracked; MessageType is always sent, even when it is None.
			set { mMessageType = value;}
		}

		/// <summary>
		/// The start and end Message dates to limit the query.
		/// </summary>
		public IDateRange CreationDateRange
		{
			get { return mCreationDateRange; }
			set { mCreationDateRange = value; ModifiedProperties.AddUnique("CreationDateRange"); }
		}

		public int EntriesPerPage
		{
			get { return mEntriesPerPage; }
			set { mEntriesPerPage = value; ModifiedProperties.AddUnique("EntriesPerPage"); }
		}

		public int PageNumber
		{
			get { return mPageNumber; }
			set { mPageNumber = value; ModifiedProperties.AddUnique("PageNumber"); }
		}

		/// <summary>
		/// Executes the GetMemberMessages call.
		/// </summary>
		/// <returns>Returns collection of MemberMessages.</returns>
		public IMemberMessageReceivedCollection GetMemberMessages()
		{
			Verb = "GetMemberMessages";
			// Forced to 0 on every call, replacing any value set earlier.
			DetailLevel=0;

			XmlNode parentNode;
			XmlDocument doc = CreateRequestXml(out parentNode);
			XmlUtil.AddChild(doc, parentNode, "DisplayToPublic", mDisplayToPublic);
			if (ModifiedProperties.Contains("ItemId"))
			{
				XmlUtil.AddChild(doc, parentNode, "ItemId", mItemId);
			}
			// Needs both a setter call and a value other than None; setting None again drops the
			// element.
			if (ModifiedProperties.Contains("MessageStatus") && mMessageStatus != MemberMessageStatusEnum.None)
			{
				XmlUtil.AddChild(doc, parentNode, "MessageStatus", (int)mMessageStatus);
			}
			XmlUtil.AddChild(doc, parentNode, "MessageType", (int)mMessageType);
			// Setting the range back to null after setting it sends no creation dates.
			if (ModifiedProperties.Contains("CreationDateRange") && mCreationDateRange != null)
			{
				XmlUtil.AddChild(doc, parentNode, "StartCreationDate", mCreationDateRange.BeginDate);
				XmlUtil.AddChild(doc, parentNode, "EndCreationDate", mCreationDateRange.EndDate);
			}
			// Setting either value sends both; for example, setting only PageNumber to 2 sends
			// EntriesPerPage 100 and PageNumber 2.
			if (ModifiedProperties.Contains("EntriesPerPage") || ModifiedProperties.Contains("PageNumber"))
			{
				XmlNode node = XmlUtil.AddChild(doc, parentNode, "Pagination");
				XmlUtil.AddChild(doc, node, "EntriesPerPage", mEntriesPerPage);
				XmlUtil.AddChild(doc, node, "PageNumber", mPageNumber);
			}
			
			XmlDocument ackDoc = Execute(doc);
			IMemberMessageReceivedCollection coll = new MemberMessageReceivedCollection();
			// No MemberMessage nodes gives an empty collection.
			XmlNodeList nodes = ackDoc.SelectNodes("/eBay/MemberMessages/MemberMessage");
			foreach(XmlNode node in nodes)
			{
				IMemberMessageReceived msg = MemberMessageReceived.ParseXml(node.CreateNavigator());
				coll.Add(msg);
			}
			return coll;
		}
	}
}
