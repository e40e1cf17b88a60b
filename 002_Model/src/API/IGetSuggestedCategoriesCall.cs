using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Return the suggested categories based on the the information provided.
	/// </summary>
	public interface IGetSuggestedCategoriesCall : IAPICall
	{
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the Query.
		/// </summary>
		string Query { get; set; }

		/// <summary>
		/// Per the interface doc, suggestions are based on the information provided, here the
		/// Query.
		/// </summary>
		ISuggestedCategoryCollection GetSuggestedCategories();
	}
}
