namespace ZalvoTra
{
	// The rest of Bid: its watcher and list row as properties, and the maximum bid as shown.
	public partial class Bid
	{
		internal BidWatcher Scheduler { get { return GetScheduler(); } }

		internal System.Windows.Forms.ListViewItem ListRow { get { return GetListRow(); } }

		/// <summary>The maximum bid in the item's currency (plain amount when the item is not known)</summary>
		internal string GetDisplayMaxBid()
		{
			eBayItem item = ItemCache.GetItemFromItemId(_itemId, eBayItem.eGet.Cached);
			return item != null ? Currency.FormatAmount(item.getCurrency(), _nMaxBid, false) : _nMaxBid.ToString("0.00");
		}
	}
}
