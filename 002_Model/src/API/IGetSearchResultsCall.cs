using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetSearchResults call
	/// </summary>
	public interface IGetSearchResultsCall : IAPICall
	{
		/// <summary>
		/// Gets the call base object.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets the number of items retrieved for this page of items.
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Gets the total number of items that matched the query specified by the user.
		/// </summary>
		int GrandTotal { get; }
		
		/// <summary>
		/// Gets a flag indicates if more items are available.
		/// </summary>
		bool HasMoreItem { get; }

		/// <summary>
		/// Gets the current page number.
		/// </summary>
		int PageNumber { get; }

		/// <summary>
		/// Resets search arguments and properties to their default values.
		/// </summary>
		void ResetArguments();

		/// <summary>
		/// Gets or sets the Ebay Category Id.
		/// </summary>
		int Category { get; set; }

		/// <summary>
		/// Gets or sets the currency used for the pricing range.
		/// </summary>
		CurrencyEnum Currency { get; set; }

		/// <summary>
		/// Gets or sets a list of seller IDs for which to exclude items.
		/// Use the ExcludeSellers element to exclude specific sellers from query results.
		/// </summary>
		IStringCollection ExcludeSellers { get; set; }

		/// <summary>
		/// Gets or sets a list of seller IDs for which to include items.
		/// Use the IncludeSellers element to restrict query results to sellers you are interested in.
		/// </summary>
		/// <remarks>IncludeSellers and ExcludeSellers cannot be assigned a value at the same time.</remarks>
		IStringCollection IncludeSellers { get; set; }
		
		/// <summary>
		/// Gets or sets the highest price.
		/// </summary>
		decimal HighestPrice { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }

		/// <summary>
		/// Gets or sets the lowest price
		/// </summary>
		decimal LowestPrice { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }

		/// <summary>
		/// Gets or sets the item type filter for the search.
		/// </summary>
		ItemTypeFilterEnum ItemTypeFilter { get; set; }
		
		/// <summary>
		/// Gets or sets the maximum number of items you would like to have
		///  returned. (If there are fewer than this number of items
		/// available for retrieval, the next API call will indicate
		/// that no more items remain to be viewed.)
		/// </summary>
		int MaxResults { get; set; }

		/// <summary>
		/// Gets or sets the search result order.
		/// </summary>
		SortOrderEnum Order { get; set; }
		
		/// <summary>
		/// Gets or sets the query string.
		/// </summary>
		string Query { get; set; }

		/// <summary>
		/// Gets or sets the region where the item resides.
		/// </summary>
		int Region { get; set; }

		/// <summary>
		/// Gets or sets whether to search in the item description.
		/// </summary>
		bool SearchInDescription { get; set; }

		/// <summary>
		/// Gets or sets the search range.
		/// </summary>
		SearchRangeEnum SearchType { get; set; }

		/// <summary>
		/// Gets or sets the site Id filter type.
		/// </summary>
		SiteIdFilterTypeEnum SiteIdFilterType { get; set; }

		/// <summary>
		/// Gets or sets the number of items to skip in the result set.
		/// </summary>
		int Skip { get; set; }

		/// <summary>
		/// Gets or sets the StoreID
		/// </summary>
		int StoreID { get; set; }

		/// <summary>
		/// Gets or sets the StoreName.
		/// </summary>
		string StoreName { get; set; }

		/// <summary>
		/// Gets or sets the StoreSearch.
		/// </summary>
		StoreSearchRangeEnum StoreSearch { get; set; }

		/// <summary>
		/// Gets or sets ActiveItemsOnly.
		/// </summary>
		bool ActiveItemsOnly { get; set; }

		/// <summary>
		/// Gets or sets PayPalItemsOnly.
		/// </summary>
		bool PayPalItemsOnly { get; set; }

		/// <summary>
		/// Gets or sets the search postal code.
		/// </summary>
		string PostalCode { get; set; }
		
		/// <summary>
		/// Gets or sets NowAndNew flag (used by GSP only).
		/// </summary>
		bool NowAndNew { get; set; }
		
		/// <summary>
		/// Gets or sets CharityListing flag.
		/// </summary>
		bool CharityListing { get; set; }

        /// <summary>
        /// Identify if the filter value is for listings that are shipped from 
        /// the items country or shipped to the items country. Default is that
        /// all countries are used in search.
        /// </summary>
        CountryFilterTypes CountryFilterType { get; set; }

        /// <summary>
        /// Specifies the two letter ISO code to search for items only from that region.
        /// The country is specified as a number - i.e, US=1, de=79. Search for items only
        /// from that country (where the country the seller lists as the country from which he 
        /// or she will ship.)
        /// </summary>
        int CountryCode { get; set; }

		/// <summary>
		/// Return information about items that meet the search criteria.
		/// </summary>
		IItemFoundCollection GetSearchResults();
	}
}
