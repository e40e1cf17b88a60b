using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetHighBidders call.
	/// </summary>
	public interface IGetHighBiddersCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Listing to query. Per the method doc, only the seller of that item may retrieve this.
		/// </summary>
		string ItemId { get; set; }

        /// <summary>
        /// Gets bidders who are currently winning or tied for the high bid(s) on a specific listing.
		/// (Only the item seller can use the GetHighBidders call to retrieve this information)
        /// </summary>
		IBidCollection GetHighBidders();
	}
}
