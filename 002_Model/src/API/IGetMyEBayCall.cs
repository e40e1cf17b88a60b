using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Reverse codes follow no single offset. ById 1 pairs with 7 (+6), ByStartPrice 11 with 12
	/// (+1), and BySellerUserId 21 with 25 (+4). Look values up; never compute them.
	/// </summary>
	public enum MyEBaySorts
	{
		ById = 1,
		ByStartTime = 2,
		ByEndTime = 3,
		ByPrice = 4,
		ByIdReverse = 7,
		ByStartTimeReverse = 8,
		ByEndTimeReverse = 9,
		ByPriceReverse = 10,
		ByStartPrice = 11,
		ByStartPriceReverse = 12,
		ByBidCount = 15,
		ByBidCountReverse = 16,
		ByQuantity = 17,
		ByQuantityReverse = 18,
		BySellerUserId = 21,
		ByTimeLeft = 22,
		ByTimeLeftReverse = 23,
		BySellerUserIdReverse = 25
	}

	/// <summary>
	/// Represents a set of query option settings that can be updated through GetMyEBay call.
	/// </summary>
	public interface IMyEBayGroupOption
	{
		/// <summary>
		/// Identifies which sort order the items should be sorted by.
		/// </summary>
		MyEBaySorts Sort { get; set; }

		/// <summary>
		/// Determines the level of detail required in the item objects that is returned
		///  1 - return absolute minimum set of info for an item - for performance
		///  0 - default
		///  2 - complete information (or more than 0)
		///  10 - send the picture object
		/// </summary>
		int ItemDetailLevel { get; set; }
	}

	/// <summary>
	/// Return information about the items the user specified in GetSubscribedItems by ID. The items 
	/// can be in any state: active, ended, or sold, but they must have been entered within the past 
	/// 90 days.
	/// </summary>
	public interface IGetMyEBayCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// MaxResults and Days are set once for the call, not per list. Each list has its own sort
		/// and detail level through the option properties below.
		/// </summary>
		int MaxResults { get; set; }
		int Days { get; set; }
		IMyEBayGroupOption ActiveListOption { get; set; }
		IMyEBayGroupOption WonListOption { get; set; }
		IMyEBayGroupOption LostListOption { get; set; }
		IMyEBayGroupOption WatchListOption { get; set; }

		/// <summary>
		/// Read-only results, one per list, matching the four option properties above.
		/// </summary>
		IMyEBayItemCollection ActiveItems { get; }
		IMyEBayItemCollection WonItems { get; }
		IMyEBayItemCollection LostItems { get; }
		IMyEBayItemCollection WatchItems { get; }

		/// <summary>
		/// Returns information about the items the user specified in by ID. The items 
		/// can be in any state: active, ended, or sold, but they must have been entered within the past 90 days.
		/// There are threes ways to call GetMyEBay:
        ///    -- 1. Pass in item ID(s) and/or transaction ID(s) through GetMyEBayRequestType.ItemIDs and/or 
		///				GetMyEBayRequestType.TransactionIDs.
        ///    -- 2. Pass in item ID(s) and/or transaction ID(s) through GetMyEBayRequestType.ItemID and/or 
		///				GetMyEBayRequestType.TransactionID (obsolete).
        ///    -- 3. Pass in nothing.
		/// </summary>
		int GetMyEBay();
	}
}
