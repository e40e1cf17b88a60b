using System.Collections;
using eBay.Service.Core.Soap;
using ZalvoTra;

// Where an item is wanted from: 0 memory or the item database, 1 the same; from 2 on it is fetched from eBay when
// neither has it (callers pass the number or these names).
internal enum ItemSource { Memory = 0, Stored = 1, Bid = 2, Watch = 3, PendingWins = 4 }

// The rest of ItemCache: the public lookup (callers also name it Find, Lookup and SelectItemId), bulk adds, refreshes.
internal partial class ItemCache
{
	internal enum ItemLoadOptions { None, KeepPictures }

	// the bid watcher's Bid and PendingWins: the item as eBay has it now (PendingWins: none until eBay answers)
	internal static eBayItem GetItem(string itemId, ItemSource source)
	{
		ItemType fetched = source == ItemSource.Bid || source == ItemSource.PendingWins ? EbayService.GetItem(itemId) : null;
		if (fetched != null)
			return FromItemRefreshing(fetched);
		return source == ItemSource.PendingWins ? null : GetItem(itemId, (int)source);
	}
	internal static eBayItem Find(string itemId, int source) { return GetItem(itemId, source); }
	internal static eBayItem Lookup(string itemId, int source) { return GetItem(itemId, source); }
	internal static eBayItem SelectItemId(string itemId, int source) { return GetItem(itemId, source); }
	internal static eBayItem GetItemDetails(string itemId, bool fetch) { return GetItem(itemId, fetch ? 2 : 1); }
	internal static eBayItem GetItemFromItemId(string itemId, eBayItem.eGet how) { return GetItem(itemId, (int)how); }

	internal static eBayItem GetItem(string itemId, int source)
	{
		if (string.IsNullOrEmpty(itemId))
			return null;
		eBayItem item = GetItemInMemo(itemId);
		if (item == null && source >= (int)ItemSource.Bid)
		{
			ItemType fetched = EbayService.GetItem(itemId);
			if (fetched != null)
				item = FromItemRefreshing(fetched);
		}
		return item;
	}

	// fetches the item again from eBay
	internal static void UpdateItem(string itemId, int source)
	{
		eBayItem item = GetItem(itemId, source);
		if (item != null)
			ItemEnricher.Enrich(item);
	}

	internal static void AddItems(ItemTypeCollection items, ArrayList loaded, ItemLoadOptions options)
	{
		foreach (ItemType item in items)
			loaded.Add(FromItemRefreshing(item));
	}

	// at start: brings the items of the bid list up to date (a job the caller waits for)
	internal static Job UpdateBidItems(int bidCount)
	{
		Job job = new TaskRunner(true);
		if (bidCount > 0)
			foreach (Bid bid in m_ExcludedSellers.GetAllBids())
			{
				job.Tasks.Add(new ArgumentActionTask(job, new ArgumentActionTask.ArgumentAction(RefreshBidItem)));
				job.Args.Add(bid.ItemId);
			}
		job.Start();
		return job;
	}

	private static void RefreshBidItem(object itemId)
	{
		GetItem((string)itemId, ItemSource.Bid);
	}
}
