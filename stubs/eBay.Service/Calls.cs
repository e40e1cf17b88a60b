// Stand-in for eBay's Trading API SDK calls (eBay.Service.Call): the request properties 006 sets and the
// method it calls; each sends its request to the ApiContext's server and returns what the answer holds.
using System;
using System.Xml;
using System.Xml.Linq;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using eBay.Service.Util;

namespace eBay.Service.Call
{
	public class GetSearchResultsCall : ApiCall
	{
		public GetSearchResultsCall(ApiContext context) : base(context) { }

		public string Query { get; set; }
		public string CategoryID { get; set; }
		public UserIdFilterType UserIdFilter { get; set; }
		public SearchStoreFilterType StoreSearchFilter { get; set; }
		public SearchSortOrderCodeType Order { get; set; }
		public ItemTypeFilterCodeType ItemTypeFilter { get; set; }
		public int Quantity { get; set; }
		public QuantityOperatorCodeType QuantityOperator { get; set; }
		public SearchLocationFilterType SearchLocationFilter { get; set; }
		public ProximitySearchType ProximitySearch { get; set; }
		public PaginationType Pagination { get; set; }
		public ExternalProductIDType ExternalProductID { get; set; }
		public SearchFlagsCodeTypeCollection SearchFlagsList { get; set; }
		public PriceRangeFilterType PriceRangeFilter { get; set; }
		public BidRangeType BidRange { get; set; }

		public SearchResultItemTypeCollection GetSearchResults(string query)
		{
			Query = query;
			return Execute();
		}

		public SearchResultItemTypeCollection GetSearchResults(ExternalProductIDType externalProductID)
		{
			ExternalProductID = externalProductID;
			return Execute();
		}

		SearchResultItemTypeCollection Execute()
		{
			var flags = new XElement[SearchFlagsList == null ? 0 : SearchFlagsList.Count];
			for (int i = 0; i < flags.Length; i++)
				flags[i] = El("SearchFlags", SearchFlagsList[i]);
			XElement answer = Execute("GetSearchResults", El("Query", Query), El("CategoryID", CategoryID),
				Write("UserIdFilter", UserIdFilter), Write("StoreSearchFilter", StoreSearchFilter), El("Order", Order),
				El("ItemTypeFilter", ItemTypeFilter), Quantity > 0 ? El("Quantity", Quantity) : null,
				Quantity > 0 ? El("QuantityOperator", QuantityOperator) : null, Write("SearchLocationFilter", SearchLocationFilter),
				Write("ProximitySearch", ProximitySearch), Write("Pagination", Pagination), Write("ExternalProductID", ExternalProductID),
				flags, Write("PriceRangeFilter", PriceRangeFilter), Write("BidRange", BidRange));
			return ReadList<SearchResultItemTypeCollection, SearchResultItemType>(answer, "SearchResultItemArray", "SearchResultItem");
		}
	}

	public class GetCategoryListingsCall : ApiCall
	{
		public GetCategoryListingsCall(ApiContext context) : base(context) { }

		public ItemTypeFilterCodeType ItemTypeFilter { get; set; }
		public CategoryListingsOrderCodeType OrderBy { get; set; }
		public PaginationType Pagination { get; set; }

		public ItemTypeCollection GetCategoryListings(string categoryID)
		{
			XElement answer = Execute("GetCategoryListings", El("CategoryID", categoryID), El("ItemTypeFilter", ItemTypeFilter),
				El("OrderBy", OrderBy), Write("Pagination", Pagination));
			return ReadList<ItemTypeCollection, ItemType>(answer, "ItemArray", "Item");
		}
	}

	public class GetSellerListCall : ApiCall
	{
		public GetSellerListCall(ApiContext context) : base(context) { }

		public string UserID { get; set; }
		public TimeFilter EndTimeFilter { get; set; }
		public int Sort { get; set; }
		public PaginationType Pagination { get; set; }
		public GetSellerListRequestType ApiRequest { get; } = new GetSellerListRequestType();

		public ItemTypeCollection GetSellerList()
		{
			XElement answer = Execute("GetSellerList", El("UserID", UserID),
				EndTimeFilter == null ? null : new[] { El("EndTimeFrom", EndTimeFilter.TimeFrom.ToUniversalTime()), El("EndTimeTo", EndTimeFilter.TimeTo.ToUniversalTime()) },
				El("Sort", Sort), ApiRequest.GranularityLevelSpecified ? El("GranularityLevel", ApiRequest.GranularityLevel) : null,
				Write("Pagination", Pagination));
			return ReadList<ItemTypeCollection, ItemType>(answer, "ItemArray", "Item");
		}
	}

	public class GetItemCall : ApiCall
	{
		public GetItemCall(ApiContext context) : base(context) { }

		public ItemType GetItem(string itemID)
		{
			return Read<ItemType>(Child(Execute("GetItem", El("ItemID", itemID)), "Item"));
		}
	}

	public class GetFeedbackCall : ApiCall
	{
		public GetFeedbackCall(ApiContext context) : base(context) { }

		public PaginationType Pagination { get; set; }

		public FeedbackDetailTypeCollection GetFeedback(string userID)
		{
			XElement answer = Execute("GetFeedback", El("UserID", userID), Write("Pagination", Pagination));
			return ReadList<FeedbackDetailTypeCollection, FeedbackDetailType>(answer, "FeedbackDetailArray", "FeedbackDetail");
		}
	}

	public class GetAllBiddersCall : ApiCall
	{
		public GetAllBiddersCall(ApiContext context) : base(context) { }

		public OfferTypeCollection GetAllBidders(string itemID, GetAllBiddersModeCodeType callMode)
		{
			XElement answer = Execute("GetAllBidders", El("ItemID", itemID), El("CallMode", callMode));
			return ReadList<OfferTypeCollection, OfferType>(answer, "BidArray", "Offer");
		}
	}

	public class GetHighBiddersCall : ApiCall
	{
		public GetHighBiddersCall(ApiContext context) : base(context) { }

		public OfferTypeCollection GetHighBidders(string itemID)
		{
			return ReadList<OfferTypeCollection, OfferType>(Execute("GetHighBidders", El("ItemID", itemID)), "BidArray", "Offer");
		}
	}

	public class GetBidderListCall : ApiCall
	{
		public GetBidderListCall(ApiContext context) : base(context) { }

		public ItemTypeCollection GetBidderList(bool activeItemsOnly, DateTime endTimeFrom, DateTime endTimeTo, string userID, GranularityLevelCodeType granularityLevel)
		{
			XElement answer = Execute("GetBidderList", El("ActiveItemsOnly", activeItemsOnly), El("EndTimeFrom", endTimeFrom.ToUniversalTime()),
				El("EndTimeTo", endTimeTo.ToUniversalTime()), El("UserID", userID), El("GranularityLevel", granularityLevel));
			return ReadList<ItemTypeCollection, ItemType>(answer, "BidItemArray", "Item");
		}
	}

	public class GetCategoriesCall : ApiCall
	{
		public GetCategoriesCall(ApiContext context) : base(context) { }

		public string CategorySiteID { get; set; }
		public int LevelLimit { get; set; }
		public bool ViewAllNodes { get; set; }

		public CategoryTypeCollection GetCategories()
		{
			return ReadList<CategoryTypeCollection, CategoryType>(Send(), "CategoryArray", "Category");
		}

		/// <summary>The version of the category tree (asked without detail level: no categories come back).</summary>
		public string GetCategoriesVersion()
		{
			DetailLevelList.Clear();
			return (string)Child(Send(), "CategoryVersion");
		}

		XElement Send()
		{
			return Execute("GetCategories", El("CategorySiteID", CategorySiteID), LevelLimit > 0 ? El("LevelLimit", LevelLimit) : null,
				El("ViewAllNodes", ViewAllNodes));
		}
	}

	public class GetMyeBayBuyingCall : ApiCall
	{
		public GetMyeBayBuyingCall(ApiContext context) : base(context) { }

		public MyeBaySelectionType FavoriteSearches { get; set; }
		public MyeBaySelectionType FavoriteSellers { get; set; }
		public MyeBayFavoriteSearchListType FavoriteSearchesReturn { get; private set; }
		public MyeBayFavoriteSellerListType FavoriteSellersReturn { get; private set; }

		public void GetMyeBayBuying()
		{
			XElement answer = Execute("GetMyeBayBuying", Write("FavoriteSearches", FavoriteSearches), Write("FavoriteSellers", FavoriteSellers));
			FavoriteSearchesReturn = Read<MyeBayFavoriteSearchListType>(Child(answer, "FavoriteSearches"));
			FavoriteSellersReturn = Read<MyeBayFavoriteSellerListType>(Child(answer, "FavoriteSellers"));
		}
	}

	public class GeteBayOfficialTimeCall : ApiCall
	{
		public GeteBayOfficialTimeCall(ApiContext context) : base(context) { }

		public DateTime GeteBayOfficialTime()
		{
			Execute("GeteBayOfficialTime");
			return ApiResponse.Timestamp;
		}
	}

	public class PlaceOfferCall : ApiCall
	{
		public PlaceOfferCall(ApiContext context) : base(context) { }

		public SellingStatusType PlaceOffer(OfferType offer, string itemID)
		{
			return Read<SellingStatusType>(Child(Execute("PlaceOffer", Write("Offer", offer), El("ItemID", itemID)), "SellingStatus"));
		}
	}

	public class LeaveFeedbackCall : ApiCall
	{
		public LeaveFeedbackCall(ApiContext context) : base(context) { }

		public string LeaveFeedback(string itemID, string commentText, CommentTypeCodeType commentType, string transactionID, string targetUser, ItemRatingDetailsTypeCollection sellerItemRatingDetailArray)
		{
			XElement answer = Execute("LeaveFeedback", El("ItemID", itemID), El("CommentText", commentText), El("CommentType", commentType),
				El("TransactionID", transactionID), El("TargetUser", targetUser));
			return (string)Child(answer, "FeedbackID");
		}
	}

	public class FetchTokenCall : ApiCall
	{
		public FetchTokenCall() { }

		public string UserID { get; set; }
		public DateTime HardExpirationTime { get; private set; }

		/// <summary>The user's token, given the user (UserID) and the secret.</summary>
		public string FetchToken(string secretID)
		{
			XElement answer = Execute("FetchToken", El("UserID", UserID), El("SecretID", secretID));
			HardExpirationTime = XmlConvert.ToDateTime((string)Child(answer, "HardExpirationTime"), XmlDateTimeSerializationMode.Local);
			return (string)Child(answer, "eBayAuthToken");
		}
	}
}
