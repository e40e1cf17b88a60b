using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// GetProductFamilyMembers provides XML from an extended WSDL that provides enough information 
	/// to add items based on catalog products. Requests and responses between your application 
	/// and eBay are sent via HTTPS connections. However, communications with eBay's site display 
	/// server and database server are sent via SOAP as defined by eBayAPI.wsdl
	/// </summary>
	public interface IGetProductFamilyMembersCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall. SearchRequests uses the same collection type that
		/// IGetProductSearchResultsCall takes.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the search requests.
		/// A search request contains name-value pairs specifying the AttributeSet and SearchAttributes.
		/// </summary>
		ISearchRequestCollection SearchRequests { get; set; }

		/// <summary>
		/// Retrieve the product catalog information to eBay buyers in a specific category.
		/// </summary>
		ISearchResponseCollection GetProductFamilyMembers();
	}
}
