using System.Collections;

namespace ZalvoTra {
	// Picks the items of a result page to show: all of them, or the running ones plus the ended ones when completed listings are shown.
	internal static class ItemFilter {
		internal static void PerformWithSettings(ArrayList allItems, bool bAll, ArrayList items, bool bShowCompleted) {
			lock (allItems.SyncRoot) {
				foreach (eBayItem item in allItems)
					if (bAll || bShowCompleted || !item.IsEnded())
						items.Add(item);
			}
		}
	}
}
