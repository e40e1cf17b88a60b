using System;
using System.Xml;
using System.Runtime.InteropServices;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class MemberMessageReceived : MemberMessage, IMemberMessageReceived
	{
		private DateTime mItemStartTime;
		private DateTime mItemEndTime;
		private DateTime mCreationDate;
		private DateTime mModificationDate;
		private decimal mItemCurrentPrice = new decimal(0);
		private string mItemId = string.Empty;
		private string mItemTitle = string.Empty;
		private string mMessageId = string.Empty;
		private MemberMessageStatusEnum mMessageStatus = MemberMessageStatusEnum.None;
		/// <summary>
		/// Starts empty, and ParseXml appends to it.
		/// </summary>
		private IStringCollection mResponses = new StringCollection();
		private string mSenderUserId = string.Empty;

		public MemberMessageReceived()
		{
		}

		/// <summary>
		/// ItemCurrentPrice
		/// </summary>
		public decimal ItemCurrentPrice
		{
			get{ return mItemCurrentPrice;}
			set{ mItemCurrentPrice = value;}
		}

		/// <summary>
		/// StartTime of the item
		/// </summary>
		public DateTime ItemStartTime
		{
			get{ return mItemStartTime;}
			set{ mItemStartTime = value;}
		}

		/// <summary>
		/// EndTime of the item.   If item is a GTC then the date will be 12/31/9999 11:59:59
		/// </summary>
		public DateTime ItemEndTime
		{
			get{ return mItemEndTime;}
			set{ mItemEndTime = value;}
		}

		/// <summary>
		/// ItemId
		/// </summary>
		public string ItemId
		{
			get{ return mItemId;}
			set{ mItemId = value;}
		}

		/// <summary>
		/// ItemTitle
		/// </summary>
		public string ItemTitle
		{
			get{ return mItemTitle;}
			set{ mItemTitle = value;}
		}

		/// <summary>
		/// CreationDate
		/// </summary>
		public DateTime CreationDate
		{
			get{ return mCreationDate; }
			set{ mCreationDate = value; }
		}

		/// <summary>
		/// MessageId
		/// </summary>
		public string MessageId
		{
			get{ return mMessageId;}
			set{ mMessageId = value;}
		}

		/// <summary>
		/// MessageStatus
		/// </summary>
		public MemberMessageStatusEnum MessageStatus
		{
			get{ return mMessageStatus;}
			set{ mMessageStatus = value;}
		}

		/// <summary>
		/// ModificationDate
		/// </summary>
		public DateTime ModificationDate
		{
			get{ return mModificationDate;}
			set{ mModificationDate = value; }
		}

		/// <summary>
		/// A list of message texts of the conversation (each call returned AT LEAST the latest response)
		/// </summary>
		public IStringCollection Responses
		{
			get{ return mResponses;}
			// The setter stores the given collection itself rather than copying it.
			set{ mResponses = value; }
		}

		/// <summary>
		/// SenderUserId
		/// </summary>
		public string SenderUserId
		{
			get{ return mSenderUserId;}
			set{ mSenderUserId = value;}
		}
		
		#region static methods

		/// <summary>
		/// Construct an instance from the XML Response from eBay
		/// </summary>
		internal static IMemberMessageReceived ParseXml(System.Xml.XPath.XPathNavigator nav)
		{
			// nav sits on the element holding the Message, Item and Responses children. The Item
			// and Message fields below use paths relative to it.
			IMemberMessageReceived memberMessage = new MemberMessageReceived();
			System.Xml.XPath.XPathNodeIterator messageIter = nav.Select("Message");
			messageIter.MoveNext();
			System.Xml.XPath.XPathNavigator messageNav = messageIter.Current;
			// Text, Subject, QuestionType, MessageType and DisplayToPublic are read from inside
			// Message. The rest are read by explicit path from nav.
			MemberMessage.ParseXml(messageNav, memberMessage);
			memberMessage.ItemCurrentPrice = XmlUtil.GetDecimal(nav, "Item/CurrentPrice");
			memberMessage.ItemEndTime = XmlUtil.GetDateTime(nav, "Item/EndTime");
			memberMessage.ItemId = XmlUtil.GetString(nav, "Item/ItemId");
			memberMessage.ItemStartTime = XmlUtil.GetDateTime(nav, "Item/StartTime");
			memberMessage.ItemTitle = XmlUtil.GetString(nav, "Item/Title");
			memberMessage.CreationDate = XmlUtil.GetDateTime(nav, "Message/CreationDate");
			memberMessage.MessageId = XmlUtil.GetString(nav, "Message/MessageId");
			// Same fallback as MessageType: a status name Enum.Parse cannot match, including an
			// empty one, becomes None.
			try	{memberMessage.MessageStatus	= (MemberMessageStatusEnum)Enum.Parse(typeof(MemberMessageStatusEnum), XmlUtil.GetString(nav, "Message/MessageStatus"));}
			catch(ArgumentException)	{memberMessage.MessageStatus	= MemberMessageStatusEnum.None;} // no specific message status enumeration parsed
			memberMessage.ModificationDate = XmlUtil.GetDateTime(nav, "Message/ModificationDate");

			// Every Responses/Text node is appended in document order. With none, Responses stays
			// empty.
			System.Xml.XPath.XPathNodeIterator nodeIter = nav.Select("Responses/Text");
			while(nodeIter.MoveNext())
			{
				memberMessage.Responses.Add(nodeIter.Current.Value);
			}
			memberMessage.SenderUserId = XmlUtil.GetString(nav, "Message/SenderUserId");
			return memberMessage;
		}
		#endregion
	}
}
