using System;
using eBay.Service.Core.Soap;

namespace ZalvoTra {
	// Fetches an eBay listing again (GetItem) and merges the answer into the item; an ended one then has its final details.
	internal static class ItemEnricher {
		internal static void Enrich(eBayItem item) {
			if (!item.HasUnknownTag())
				return; // Amazon, Half, Rss ... records are not eBay listings
			ItemType fetched = EbayService.GetItem(item.ItemID);
			if (fetched == null)
				throw new InvalidOperationException("GetItem(" + item.ItemID + ") returned no item");
			item.ApplyItemBasic(fetched);
			item.HaveFinalDetails = item.IsEnded();
			ItemDatabase.SaveItem(item);
		}
	}

	// Called when a record brings the listing's seller: our role (seller/buyer), cached from the old seller, is worked out again.
	internal static class ItemPreparer {
		internal static void Prepare(eBayItem item) {
			item.Role = eBayItem.eRole.Unknown;
		}
	}
}
