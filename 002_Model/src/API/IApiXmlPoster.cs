using System.Xml;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// interface for Xml Posting 
	/// </summary>
	public interface IApiXmlPoster
	{
		/// <summary>
		/// Gets/sets the API call session.
		/// </summary>
		IApiSession ApiCallSession { get; set; }
		
		/// <summary>
		/// Gets/sets the CompatibilityLevel.
		/// </summary>
		int CompatibilityLevel{ get; set; }
		
		/// <summary>
		/// Gets/sets Timeout.
		/// </summary>
		int Timeout{ get; set; }
		
		/// <summary>
		/// Gets/sets eBay SiteId.
		/// </summary>
		SiteIdEnum SiteId { get; set; }

		/// <summary>
		/// Gets/sets verb
		/// </summary>
		string Verb { get; set; }

		/// <summary>
		/// Gets/sets the DetailLevel.
		/// </summary>
		int DetailLevel { get; set; }

		/// <summary>
		/// Gets/sets additional HTTP headers.
		/// </summary>
		IKeyValueCollection AdditionalHttpHeaders {	get; set; }

		/// <summary>
		/// Post request xml to the the api server
		/// </summary>
		/// <param name="reqXml"></param>
		/// <returns></returns>
		string PostXmlText(string reqXml);

		/// <summary>
		/// Post request xml to the the api server
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		[System.Runtime.InteropServices.ComVisible(false)]
		string PostXml(XmlDocument xml);

		/// <summary>
		/// Post request xml from file
		/// </summary>
		/// <param name="xmlFilePath"></param>
		/// <returns></returns>
		string PostXmlFile(string xmlFilePath);

		/// <summary>
		/// Read-only. The poster exposes the server name, but nothing here lets a caller change it.
		/// </summary>
		string RawServerName { get; }

	}
}
