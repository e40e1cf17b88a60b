using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Numbering starts at 1 and runs to DisputeHistory = 6. The enum default, 0, names no filter.
	/// </summary>
	public enum DisputeFilters
	{
		AllOpenDisputes = 1,     //	Returns only open disputes.
		DisputesFromBuyer,       //	Returns disputes where the other party is the buyer.
		DisputesFromSeller,      //  Returns disputes where the other party is the seller.
		DisputesWithNewMessages, //	Returns disputes that have unread messages.
		EscalatedDisputes,       //	Returns closed disputes that were escalated.
		DisputeHistory	         //	Returns closed disputes that were escalated up to 45 days ago.
	}
	
	/// <summary>
	/// Order which to sort the disputes.
	/// </summary>
	public enum DisputeSortOrders
	{
		/// <summary>
		/// Starts at 1, so Descending is 2 and the default value 0 matches neither.
		/// </summary>
		Ascending  = 1,
		Descending
	}
	
	/// <summary>
	/// Field by which to sort the disputes.
	/// </summary>
	public enum DisputeSortTypes
	{
		/// <summary>
		/// Starts at 1 and counts up to ItemTitle = 9. The value 0 names no sort field.
		/// </summary>
		DisputeId = 1, // ID of the dispute.
		BuyerName,     // Display name of the buyer.
		SellerName,    // Display name of the seller.
		DisputeDate,   // Date the dispute was created.
		StateName,     // General state name (OPEN or CLOSED).
		ReasonType,    // Dispute reason type (dispute reasons)
		TimeLeft,      // Time left in which the other party can respond. Only set for an open dispute.
		ItemId,        // Identifier of the associated listing.
		ItemTitle      // Title of the associated listing.
	}

	/// <summary>
	/// Interface for GetUserDisputes.
	/// </summary>
	public interface IGetUserDisputesCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }
		DisputeFilters Filter { get; set; }
		DisputeSortTypes SortType { get; set; }
		int PageNumber { get; set; }
		/// <summary>
		/// None of the three enums used here has a member for 0, so a default value names nothing
		/// valid.
		/// </summary>
		DisputeSortOrders SortOrder { get; set; }

		/// <summary>
		/// Returns the list of disputes associated with a user.
		/// </summary>
		/// <returns>Total number of disputes found</returns>
		int GetUserDisputes();

		/// <summary>
		/// Collection of buyer dispute data.
		/// </summary>
		IDisputeCollection DisputesFromBuyer { get; }
		
		/// <summary>
		/// Collection of seller dispute data.
		/// </summary>
		IDisputeCollection DisputesFromSeller { get; }
		
		/// <summary>
		/// Gets the order of the results if the caller specified a sort order request in the 
		/// SortOrder element.
		/// </summary>
		DisputeSortOrders SelectedSortOrder { get; }
		
		/// <summary>
		/// Gets the order of the results if the caller specified a sort field in the 
		/// SortType element.
		/// </summary>
		DisputeSortTypes SelectedSortType { get; }
		
		/// <summary>
		/// Gets the first dispute number returned in the current result set.
		/// </summary>
		int StartingDisputeNumber { get; }
		
		/// <summary>
		/// Gets the last dispute number returned in the current result set.
		/// </summary>
		int EndingDisputeNumber { get; }
		
		/// <summary>
		/// Gets the total number of pages that can be returned in response to the call.
		/// </summary>
		int TotalPages { get; }
	}
}
