using System;
using System.Xml;
using System.Runtime.InteropServices;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Base type for a message posted to eBay
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class MemberMessagePosted : MemberMessage, IMemberMessagePosted
	{
		private bool mEmailCopyToSender = false;
		private bool mHideSenderEmailAddress = false;
		private int mParentMessageId = 0;
		private string mRecipientUserId = string.Empty;

		public MemberMessagePosted()
		{
		}

		/// <summary>
		/// Send an Email copy of this message to yourself
		/// </summary>
		public bool EmailCopyToSender
		{
			get{ return mEmailCopyToSender;}
			set{ 
				   // The name is recorded even when false is set, so an explicit false still
				   // reaches the request.
				   mEmailCopyToSender = value;
   				   ModifiedProperties.AddUnique("EmailCopyToSender");
			   }
		}

		/// <summary>
		/// Do not send the posted email address to the recipient
		/// </summary>
		public bool HideSenderEmailAddress
		{
			get{ return mHideSenderEmailAddress;}
			set{
				   mHideSenderEmailAddress = value;
				   ModifiedProperties.AddUnique("HideSenderEmailAddress");
			   }
		}

		/// <summary>
		/// The parent message of this message.  (THis is the same value as your MessageId field if this is your original message
		/// </summary>
		public int ParentMessageId
		{
			get{ return mParentMessageId; }
			set{
				   mParentMessageId = value;
				   ModifiedProperties.AddUnique("ParentMessageId");
			   }
		}

		/// <summary>
		/// Recipient eBay Id
		/// </summary>
		public string RecipientUserId
		{
			get{ return mRecipientUserId; }
			set{ mRecipientUserId = value; }
		}

		
		/// <summary>
		/// Serialization method for an element node to the Requestdocument
		/// </summary>
		internal static System.Xml.XmlNode ToXml(System.Xml.XmlDocument doc, XmlNode requestNode, string nodeName, IMemberMessagePosted memberMessage)
		{
			// The element is attached before its children are written. The common MemberMessage
			// fields come first, then the fields below.
			System.Xml.XmlNode node   = doc.CreateElement(nodeName);
			requestNode.AppendChild(node);
			MemberMessage.ToXml(doc, node, memberMessage);

			// The two flags and ParentMessageId are written only when their setters ran, even if
			// they were set to false or 0.
			if(memberMessage.ModifiedProperties.Contains("EmailCopyToSender")) 
				XmlUtil.AddChild(doc, node, "EmailCopyToSender", memberMessage.EmailCopyToSender);
			if(memberMessage.ModifiedProperties.Contains("HideSenderEmailAddress"))
				XmlUtil.AddChild(doc, node, "HideSenderEmailAddress", memberMessage.HideSenderEmailAddress);
			if(memberMessage.ModifiedProperties.Contains("ParentMessageId"))XmlUtil.AddChild(doc, node, "ParentMessageId", (long)memberMessage.ParentMessageId);
			// RecipientUserId is always written, even when it is still empty.
			XmlUtil.AddChild(doc, node, "RecipientUserId", (string)memberMessage.RecipientUserId);
			return node;
		}
	}
}
