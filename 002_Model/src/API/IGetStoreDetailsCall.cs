using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetStoreDetails.
	/// </summary>
	public interface IGetStoreDetailsCall : IAPICall
	{
		/// <summary>
		/// Base call object. StorefrontOwner names the user whose store details are returned.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets storefront owner's user id.
		/// </summary>
		string StorefrontOwner { get; set; }

		/// <summary>
		/// Returns all the seller's custom escategories (new for API 447 along with updates 
		/// for eBay stores). XML format is backward compatible..
		/// </summary>
		ICustomCategoryCollection GetStoreDetails();
	}
}
