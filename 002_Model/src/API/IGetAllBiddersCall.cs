using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface GetAllBidders call.
	/// </summary>
	public interface IGetAllBiddersCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		/// <summary>
		/// Get only bidders who participate in  second chance offers.
		/// </summary>
		bool SecondChanceEnabledOnly { get; set; }
		/// <summary>
		/// Set the flag to true will return all bidders, including old revision bidders.
		/// </summary>
		bool ViewAllBidders { get; set; }
		/// <summary>
		/// Read-only. With no setter, it reports a count and cannot limit how many bidders come
		/// back.
		/// </summary>
		int BidderCount { get; }
		/// <summary>
		/// Gets all bidders who are authorized to bid on a listing that requires buyer pre-approval.
		/// (Only the item seller can use the GetBidders call to retrieve this information)
		/// </summary>
		IBidCollection GetAllBidders();
	}
}
