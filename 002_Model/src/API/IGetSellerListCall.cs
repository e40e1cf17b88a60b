using System;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetSellerList call.
	/// </summary>
	public interface IGetSellerListCall : IAPICall
	{
		IAPICall ApiCall { get; }
		int Days { get; set; }
		DateTime EndDate { get; set; }
		DateTime EndTimeFrom { get; set; }
		DateTime EndTimeTo { get; set; }
		/// <summary>
		/// ItemsPerPage and PageNumber select one page. GetSellerList(out int pages) also reports
		/// the page count, and GetEntireSellerList covers every page.
		/// </summary>
		int ItemsPerPage { get; set; }
		int PageNumber { get; set; }
		SellerListSort Sort { get; set; }
		DateTime StartTimeFrom { get; set; }
		DateTime StartTimeTo { get; set; }
		string UserId { get; set; }
		IItemCollection GetSellerList();
		IItemCollection GetSellerList(out int pages);

		/// <summary>
		/// Loop and grab the all the sold list.
		/// </summary>
		/// <returns></returns>
		IItemCollection GetEntireSellerList();
	}
}
