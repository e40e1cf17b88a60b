using System;
using System.Runtime.ExceptionServices;
using System.Xml;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Session of API calls: credentials, server Url, common call parameters, eBay time and logging.
	/// </summary>
	public class ApiSession : IApiSession
	{
		private IApiCallCommon mApiCallCommon = new ApiCallCommon();
		private string mDeveloper, mApplication, mCertificate, mRequestUserId, mRequestPassword;
		private IApiToken mToken;
		private string mEncoding = "UTF-8";
		private int mCalls;
		private string mUrl = "https://api.ebay.com/ws/api.dll";
		private TimeSpan mTimeOffset = TimeSpan.Zero;
		private DateTime mLastCallTime = DateTime.MinValue;
		private ILogFile mLog;
		private bool mLogCallXml = true;
		private string mTokenMaskFormatString = "N";
		private bool mHardExpirationWarned;

		public event TokenRenewHandler OnRenewTokenEventHandler;
		public event TokenHardExpirationWarningHandler OnTokenHardExpirationWarning;

		public ApiSession() {}

		public IApiCallCommon ApiCallCommon { get { return mApiCallCommon; } set { mApiCallCommon = value; } }
		public string Developer { get { return mDeveloper; } set { mDeveloper = value; } }
		public string Application { get { return mApplication; } set { mApplication = value; } }
		public string Certificate { get { return mCertificate; } set { mCertificate = value; } }
		public string RequestUserId { get { return mRequestUserId; } set { mRequestUserId = value; } }
		public string RequestPassword { get { return mRequestPassword; } set { mRequestPassword = value; } }

		/// <summary>The token; replacing one raises OnRenewTokenEventHandler.</summary>
		public IApiToken Token
		{
			get { return mToken; }
			set
			{
				IApiToken old = mToken;
				mToken = value;
				if (old != null && value != null && old.Token != value.Token && OnRenewTokenEventHandler != null)
					OnRenewTokenEventHandler(this, new TokenRenewEventArgs(old, value));
			}
		}

		public string Encoding { get { return mEncoding; } set { mEncoding = value; } }
		public int Calls { get { return mCalls; } }
		public string Url { get { return mUrl; } set { mUrl = value; } }
		/// <summary>eBay time minus local time (UTC), in seconds.</summary>
		public double TimeOffset { get { return mTimeOffset.TotalSeconds; } }
		public TimeSpan TimeOffset2 { get { return mTimeOffset; } }
		public DateTime EBayTimeAdjusted { get { return DateTime.UtcNow + mTimeOffset; } }
		public DateTime LastCallTime { get { return mLastCallTime; } }

		/// <summary>Counts a call answered at the given eBay time and keeps the offset to it.</summary>
		public bool CallUpdate(DateTime eBayTime)
		{
			lock (this)
			{
				mCalls++;
				mLastCallTime = DateTime.Now;
				mTimeOffset = eBayTime.ToUniversalTime() - DateTime.UtcNow;
			}
			return true;
		}

		public ILogFile Log { get { return mLog; } set { mLog = value; } }
		public bool LogCallXml { get { return mLogCallXml; } set { mLogCallXml = value; } }
		public string TokenMaskFormatString { get { return mTokenMaskFormatString; } set { mTokenMaskFormatString = value; } }

		public void LogRequest(XmlDocument xml, string url)
		{
			if (mLog == null || !mLogCallXml) return;
			XmlDocument copy = (XmlDocument)xml.CloneNode(true);
			if (mTokenMaskFormatString != null && mTokenMaskFormatString != "0")
			{
				foreach (XmlNode secret in copy.SelectNodes("//RequestToken|//RequestPassword"))
					secret.InnerText = new string('*', 8);
			}
			mLog.Write("Request to " + url + ": " + copy.OuterXml);
		}

		public void LogResponse(XmlDocument xml)
		{
			LogResponseText(xml.OuterXml);
		}

		public void LogResponseText(string respXml)
		{
			if (mLog != null && mLogCallXml) mLog.Write("Response: " + respXml);
		}

		public void LogException(Exception ex)
		{
			if (mLog != null) mLog.Write("Exception: " + ex.Message);
		}

		/// <summary>Logs the exception and throws it.</summary>
		public void ThrowException(Exception ex)
		{
			LogException(ex);
			ExceptionDispatchInfo.Capture(ex).Throw();
		}

		/// <summary>Warns once per run that the token will hard-expire at the given date.</summary>
		public void UpdateTokenHardExpirationWarning(DateTime expirationDate)
		{
			if (mHardExpirationWarned) return;
			mHardExpirationWarned = true;
			if (mLog != null) mLog.Write("Token hard expiration: " + expirationDate.ToString("u"));
			if (OnTokenHardExpirationWarning != null) OnTokenHardExpirationWarning(this, expirationDate);
		}
	}
}
