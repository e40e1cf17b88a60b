using System;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddSecondChanceItem call.
	/// </summary>
	public interface IAddSecondChanceItemCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string OriginalItemId { get; set; }
		string RecipientBidderUserId { get; set; }
		decimal BuyItNowPrice { get; set; }
		bool CopyEmailToSeller { get; set; }
		int Duration { get; set; }
		string ItemId { get; }
		DateTime StartTime { get; }
		DateTime EndTime { get; }
		string DuplicateItemId { get; }
		bool ListedByRequestAppId { get; }
		IFees AddSecondChanceItem();
	}
}
