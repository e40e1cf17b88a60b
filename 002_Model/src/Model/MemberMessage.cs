using System;
using System.Xml;
using System.Runtime.InteropServices;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class MemberMessage : IMemberMessage
	{
		/// <summary>
		/// In this class only DisplayToPublic is recorded here. The other fields decide
		/// serialization by comparing against their defaults.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();
		private string mText = string.Empty;
		private string mSubject = string.Empty;
		private int mQuestionType = 0;
		private MemberMessageTypeEnum mMessageType = MemberMessageTypeEnum.None;
		private bool mDisplayToPublic = false;

		public MemberMessage()
		{
		}

		/// <summary>
		/// User IMemberMessageCollection to retrieve the properties that are modified
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}

		/// <summary>
		/// Message body
		/// </summary>
		public string Text
		{
			get{ return mText;}
			set{ mText = value;}
		}

		/// <summary>
		/// Message subject
		/// </summary>
		public string Subject
		{
			get{ return mSubject;}
			set{ mSubject = value;}
		}

		/// <summary>
		/// Type of the question sent.
		/// If you do want to use this then set it to 1-14
		/// The list of the question can be obtained by calling the GeteBayDetails call.
		/// </summary>
		public int QuestionType
		{
			get{return mQuestionType;}
			set{ mQuestionType = value;}
		}

		/// <summary>
		/// MessageType
		/// </summary>
		public MemberMessageTypeEnum MessageType
		{
			get{ return mMessageType;}
			set{ mMessageType = value;}
		}

		/// <summary>
		/// true if the message is meant for public consumption
		/// </summary>
		public bool DisplayToPublic
		{
			get{ return mDisplayToPublic;}
			set{
				mDisplayToPublic = value;
				ModifiedProperties.AddUnique("DisplayToPublic");
				}
		}

		#region static member functions
		/// <summary>
		/// Parse properties common to MemberMessage
		/// </summary>
		internal static void ParseXml(System.Xml.XPath.XPathNavigator nav, IMemberMessage memberMessage)
		{
			memberMessage.Text = XmlUtil.GetString(nav, "Text");
			memberMessage.Subject = XmlUtil.GetString(nav, "Subject");
			memberMessage.QuestionType = XmlUtil.GetInteger(nav, "QuestionType");
			
			// Enum.Parse matches by name and is case-sensitive. An unknown or empty name falls
			// back to None, and so does null, because ArgumentNullException derives from
			// ArgumentException.
			try	{memberMessage.MessageType		= (MemberMessageTypeEnum)Enum.Parse(typeof(MemberMessageTypeEnum), XmlUtil.GetString(nav, "MessageType"));}
			catch(ArgumentException)	{memberMessage.MessageType = MemberMessageTypeEnum.None;} // no specific message type enumeration parsed
			// Goes through the setter, so a parsed message always has DisplayToPublic marked as
			// modified.
			memberMessage.DisplayToPublic = XmlUtil.GetBoolean(nav, "DisplayToPublic");
		}

		/// <summary>
		/// Serialize common properites and write to the request XML document
		/// Respect the Modified field if given.
		/// </summary>
		internal static void ToXml(System.Xml.XmlDocument doc, System.Xml.XmlNode parentNode, IMemberMessage memberMessage)
		{
			// Text is written even when empty. Subject is skipped when equal to the empty string,
			// QuestionType when 0, MessageType when None, and DisplayToPublic unless its setter
			// was called.
			XmlUtil.AddChild(doc, parentNode, "Text", memberMessage.Text); // required
			if(string.Empty != memberMessage.Subject)XmlUtil.AddChild(doc, parentNode, "Subject", memberMessage.Subject);
			if(0 != memberMessage.QuestionType)XmlUtil.AddChild(doc, parentNode, "QuestionType", (long)memberMessage.QuestionType);
			if(MemberMessageTypeEnum.None != memberMessage.MessageType)XmlUtil.AddChild(doc, parentNode, "MessageType", (long)memberMessage.MessageType);
			if(memberMessage.ModifiedProperties.Contains("DisplayToPublic"))XmlUtil.AddChild(doc, parentNode, "DisplayToPublic", memberMessage.DisplayToPublic);
		}
		#endregion
	}
}
