using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
	/// <summary>
	/// An error or warning returned by eBay (one Errors/Error node); further ones are chained in NextError.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable()]
	public class APIException : SdkException, IAPIException
	{
		private int mCode;
		private ApiErrorClasses mErrorClass;
		private int mSeverityCode;
		private string mSeverity;
		private int mLine;
		private int mColumn;
		private string mShortMessage;
		private string mLongMessage;
		private APIException mNextError;

		public APIException() : base() {}
		public APIException(string message) : base(message) {}
		public APIException(string message, Exception ex) : base(message, ex) {}
		public APIException(SerializationInfo info, StreamingContext context) : base(info, context) {}

		public int Code { get { return mCode; } set { mCode = value; } }
		public ApiErrorClasses ErrorClass { get { return mErrorClass; } set { mErrorClass = value; } }
		/// <summary>1 for an error, 2 for a warning.</summary>
		public int SeverityCode { get { return mSeverityCode; } set { mSeverityCode = value; } }
		public string Severity { get { return mSeverity; } set { mSeverity = value; } }
		public int Line { get { return mLine; } set { mLine = value; } }
		public int Column { get { return mColumn; } set { mColumn = value; } }
		public string ShortMessage { get { return mShortMessage; } set { mShortMessage = value; } }
		public string LongMessage { get { return mLongMessage; } set { mLongMessage = value; } }
		public APIException NextError { get { return mNextError; } set { mNextError = value; } }

		/// <summary>Parses an Errors/Error node of a response.</summary>
		public static APIException Parse(XPathNavigator nav)
		{
			string longMsg = XmlUtil.GetString(nav, "LongMessage");
			string shortMsg = XmlUtil.GetString(nav, "ShortMessage");
			APIException e = new APIException(longMsg.Length > 0 ? longMsg : shortMsg);
			e.Code = XmlUtil.GetInteger(nav, "Code");
			e.ErrorClass = (ApiErrorClasses)XmlUtil.GetInteger(nav, "ErrorClass");
			e.SeverityCode = XmlUtil.GetInteger(nav, "SeverityCode");
			e.Severity = XmlUtil.GetString(nav, "Severity");
			e.Line = XmlUtil.GetInteger(nav, "Line");
			e.Column = XmlUtil.GetInteger(nav, "Column");
			e.ShortMessage = shortMsg;
			e.LongMessage = longMsg;
			return e;
		}

		/// <summary>Appends error at the end of the chain that starts at head (head is set if null).</summary>
		public static void AppendApiException(ref APIException head, APIException error)
		{
			if (head == null) { head = error; return; }
			APIException last = head;
			while (last.NextError != null) last = last.NextError;
			last.NextError = error;
		}
	}
}
