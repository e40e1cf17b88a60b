using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Values are not contiguous: 2 and 3 are unused and 4 follows 1. Never derive one member from
	/// another by arithmetic.
	/// </summary>
	public enum ReturnOrderBys
	{
		AppliesNoFilter = 0,
		/// <summary>
		/// This sits in the same enum as the sorts. A single OrderBy value therefore picks either
		/// this filter or one sort, never both.
		/// </summary>
		ReturnListingIn24Hours = 1,
		SortByPriceLowestFirst = 4,
		SortByPriceHighestFirst = 5,
		DistanceSort = 6
	};
	
	/// <summary>
	/// Paged category listing query. PageNumber and ItemsPerPage are inputs; TotalNumberOfPages,
	/// HasMoreItems and GrandTotal are read-only outputs.
	/// </summary>
	public interface IGetCategoryListingsCall : eBay.SDK.API.IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }
		
		/// <summary>
		/// The numeric id of the eBay category you wish to list.
		/// </summary>
		int CategoryId { get; set; }
		
		/// <summary>
		/// Search region ID to specify region.
		/// </summary>
		int RegionId { get; set; }
		
		/// <summary>
		/// Identify scope of the search according to which region the matching categories and items are from.
		/// </summary>
		SiteIdFilterTypeEnum SiteIdFilterType { get; set; }
		
		/// <summary>
		/// Identify which page number of the matching results to return.
		/// </summary>
		int PageNumber { get; set; }
		
		/// <summary>
		/// The number of items desired from the category listing per page.
		/// </summary>
		int ItemsPerPage { get; set; }

		/// <summary>
		/// Specify how to filter category items by item types.
		/// </summary>
		ItemTypeFilterEnum ItemTypeFilter { get; set; }
		
		/// <summary>
		/// Identify which sort order the resulting items should be sorted by.
		/// </summary>
		ReturnOrderBys OrderBy { get; set; }
		
		/// <summary>
		/// Information about where the category listings came from. This element is an output element.
		/// </summary>
		string Zip { get; set; }
		
		/// <summary>
		/// The maximum distance from which to filter items. Use in conjunction with the Zip property to search for items closest to the home zip.
		/// </summary>
		int MaxDistance { get; set; }
		
		/// <summary>
		/// Return category listings from a category in a region.
		/// </summary>
		IItemFoundCollection GetCategoryListings();

		/// <summary>
		/// The category that matches the CategoryID passed in. This category will be 
		/// the top level category  returned (i.e., it will not include parental tree structure information).
		/// </summary>
		ICategory Category { get; }

		/// <summary>
		/// The total number of items that were found in the listing, regardless of how many are actually returned in ItemsFound.
		/// </summary>
		int GrandTotal { get; }

		/// <summary>
		/// This counter provides an estimate of the maximum number of items that  
		/// can be retrieved from this request.  Please note that this count may not reflect the 
		/// actual number of items that are available to the user because not 
		/// all items are retrievable (some items, such as pending items, are not retrievable, and some items,
		/// if there are more than 200 total items in the search criteria, will not be retrievable
		/// through pagination). 
		/// If you choose to retrieve all pages, it is important to provide 
		/// the bypage limit property.  Remember to set the page number appropriately 
		/// because the API limits you to 200 items maximum per call.
		/// </summary>
		int ItemsRetrievableCount { get; }

        /// <summary>
        /// A flag that indicates whether there are more search results than the ones
        /// returned in this transaction.
        /// </summary>
        bool HasMoreItems { get; }

		/// <summary>
		/// Page number to return information for
		/// </summary>
		int TotalNumberOfPages { get; }

		/// <summary>
		/// SubCategories are listed in the XML using the Category Meta Tags.
		/// </summary>
		ICategoryCollection SubCategories { get; }
	}
}
