using System.Xml;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Handler that filters the request or response Xml of an API call.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void FilterXmlHandler(object sender, FilterXmlEventArgs e);

	/// <summary>
	/// Listener that may replace the request or response Xml text of an API call (null or "" keeps it).
	/// </summary>
	public interface IAPICallEventListener
	{
		string FilterRequestXML(string requestXml);
		string FilterResponseXML(string responseXml);
	}

	/// <summary>
	/// Common interface of all API calls (implemented by APICall).
	/// </summary>
	public interface IAPICall
	{
		event FilterXmlHandler OnPostRequestXml;
		event FilterXmlHandler OnReceiveResponseXml;
		IApiSession ApiCallSession { get; set; }
		ErrorLevelEnum ErrorLevel { get; set; }
		SiteIdEnum ErrorLanguage { get; set; }
		int DetailLevel { get; set; }
		SiteIdEnum SiteId { get; set; }
		string Verb { get; set; }
		int Timeout { get; set; }
		int CompatibilityLevel { get; set; }
		[System.Runtime.InteropServices.ComVisible(false)]
		XmlDocument Request { get; }
		[System.Runtime.InteropServices.ComVisible(false)]
		XmlDocument Response { get; }
		string RequestText { get; }
		string ResponseText { get; }
		APIException Errors { get; }
		string Message { get; }
		IAPICallEventListener EventListener { get; set; }
	}
}
