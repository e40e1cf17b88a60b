/*
 * Lists the items a given bidder has bid on, narrowed by active status, a day count or an end-time
 * window, with Bidder exposed read-only.
 */
using System;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using eBay.SDK.Model.User;

namespace eBay.SDK.API
{
	public interface IGetBidderListCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string BidderId { get; set; }
		bool IncludeOnlyActiveItems { get; set; }
		int Days { get; set; }
		DateTime EndTimeFrom { get; set; }
		DateTime EndTimeTo { get; set; }
		IUser Bidder { get; }
		IItemCollection GetBidderList();
	}
}
