using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// GetProductSearchResults provides XML from an extended WSDL that provides enough information 
	/// to add items based on catalog products. Requests and responses between your application
	/// and eBay are sent via HTTPS connections. However, communications with eBay's site display 
	/// server and database server are sent via SOAP as defined by eBayAPI.wsdl.
	/// </summary>
	public interface IGetProductSearchResultsCall: IAPICall
	{
		/// <summary>
		/// Base call object. It takes the same request collection and returns the same response
		/// type as GetProductFamilyMembers.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the search requests.
		/// </summary>
		ISearchRequestCollection SearchRequests { get; set; }

		/// <summary>
		/// Gets product search results.
		/// </summary>
		ISearchResponseCollection GetProductSearchResults();
	}
}
