using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// GetProductFinder provides XML from an extended WSDL that provides enough information 
	/// to add items based on catalog products. Requests and responses between your application
	/// and eBay are sent via HTTPS connections. However, communications with eBay's site display 
	/// server and database server are sent via SOAP as defined by eBayAPI.wsdl.
	/// </summary>
	public interface IGetProductFinderCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall. Finder ids are passed to GetProductFinder directly
		/// rather than held in a property.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Get catalog product finders from eBay.
		/// </summary>
		/// <param name="productFinderIds">ProductFinder Ids</param>
		IProductFinderCollection GetProductFinder(IIntCollection productFinderIds);
	}
}
