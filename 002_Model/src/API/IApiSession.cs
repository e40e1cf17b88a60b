using System;
using System.Xml;
using eBay.SDK.Model;
namespace eBay.SDK.API
{
	/// <summary>
	/// Handler raised when the token hard expiration date is near.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void TokenHardExpirationWarningHandler(object source, DateTime hardExpirationDate);

	/// <summary>
	/// Handler raised when the token is renewed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void TokenRenewHandler(object source, TokenRenewEventArgs e);

	/// <summary>
	/// session for API calling.
	/// </summary>
	public interface IApiSession
	{
		/// <summary>
		/// ApiCallCommon. common API call parameters.
		/// </summary>
		IApiCallCommon ApiCallCommon { get; set; }
		/// <summary>
		/// Raised with a TokenRenewEventArgs when the session token is renewed.
		/// </summary>
		event TokenRenewHandler OnRenewTokenEventHandler;
		/// <summary>
		/// Raised with the hard expiration date. UpdateTokenHardExpirationWarning documents that
		/// this warning is given once per run.
		/// </summary>
		event TokenHardExpirationWarningHandler OnTokenHardExpirationWarning;

		/// <summary>
		/// Developer
		/// </summary>
		string Developer { get; set; }
		
		/// <summary>
		/// Application
		/// </summary>
		string Application { get; set; }

		/// <summary>
		/// Certificate
		/// </summary>
		string Certificate { get; set; }

		/// <summary>
		/// UserId
		/// </summary>
		string RequestUserId { get; set; }
		
		/// <summary>
		/// Password
		/// </summary>
		string RequestPassword { get; set; }

		/// <summary>
		///  Token
		/// </summary>
		IApiToken Token  { get; set; }

		/// <summary>
		/// Held as a string name rather than as a System.Text.Encoding object.
		/// </summary>
		string Encoding { get; set; }

		/// <summary>
		/// Calls
		/// </summary>
		int Calls { get; }

		/// <summary>
		/// eBay url
		/// </summary>
		string Url { get; set; }

		/// <summary>
		/// TimeOffset
		/// </summary>
		double TimeOffset { get; }

        /// <summary>
        /// TimeOffset as a TimeSpan
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        TimeSpan TimeOffset2 { get; }

		/// <summary>
		/// Adjusted eBay time
		/// </summary>
		DateTime EBayTimeAdjusted { get; }

		/// <summary>
		/// Last call time
		/// </summary>
		DateTime LastCallTime { get; }

		/// <summary>
		/// TimeOffset, TimeOffset2, EBayTimeAdjusted and LastCallTime have no setters here, and
		/// this is the only member that accepts an eBay time.
		/// </summary>
		bool CallUpdate(DateTime eBayTime);

		/// <summary>
		/// Log
		/// </summary>
        ILogFile Log
        {
            get;
            set;
        }

        /// <summary>
        /// LogCallXml
        /// </summary>
        bool LogCallXml { get; set; }

		/// <summary>
		/// Gets/sets the format for the token logmask. Use
		/// "N" or "D" for the default masks. Use 0 for none.
		/// </summary>
		string TokenMaskFormatString { get; set; }		
		
		// Log Helper Methods

		[System.Runtime.InteropServices.ComVisible(false)]
		void LogRequest(System.Xml.XmlDocument xml, string url);

		/// <summary>
		/// Hidden from COM like LogRequest, because it takes an XmlDocument. COM clients log
		/// responses through LogResponseText.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		void LogResponse(System.Xml.XmlDocument xml);

		/// <summary>
		/// Text form of LogResponse. It stays COM-visible, so COM callers use this one.
		/// </summary>
		void LogResponseText(string respXml);

		/// <summary>
		/// Hidden from COM, like every member here that takes an Exception or an XmlDocument.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		void LogException(Exception ex);
		
		/// <summary>
		/// Hidden from COM. It takes the exception to raise, not a message.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		void ThrowException(Exception ex);

		/// <summary>
		/// If in our current debug configuration, and the date given has passed, we warn once per
		/// run that the token will hard-expire soon and needs to be updated.
		/// </summary>
		/// <param name="expirationDate"></param>
		void UpdateTokenHardExpirationWarning(DateTime expirationDate);
		
	}
}
