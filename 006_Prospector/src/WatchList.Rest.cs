using System;
using System.Text;

namespace ZalvoTra
{
	// The rest of WatchList: its ranges (the list is kept sorted by end time, ended items first).
	public partial class WatchList
	{
		internal enum ItemRange { Ended, Active, All }

		internal bool IsWatched(string itemId) { return ContainsItem(itemId); }

		// an item noted, highlighted or bid on joins the watch list when the settings say so
		internal void AddToAutoWatchQueue(eBayItem item) { UpdateItem(item); }

		// first and last index of the range (last < first when it is empty); the caller holds the list's lock
		private void GetFilteredSubset(ItemRange range, out int first, out int last)
		{
			int ended = 0;
			DateTime now = DateTime.Now;
			while (ended < m_Items.Count && ((eBayItem)m_Items[ended]).GetEndTime() <= now)
				ended++;
			first = range == ItemRange.Active ? ended : 0;
			last = range == ItemRange.Ended ? ended - 1 : m_Items.Count - 1;
		}

		private static string GetPanelLabel(ItemRange range)
		{
			return range == ItemRange.Ended ? "Closed watched items" : range == ItemRange.Active ? "Open watched items" : "Watched items";
		}

		private static void InsertMessageInTable(StringBuilder sb, ItemRange range)
		{
			sb.Append("<p><small>There are no ");
			sb.Append(range == ItemRange.Ended ? "closed" : range == ItemRange.Active ? "open" : "");
			sb.Append(" items in the watch list.</small></p>");
		}
	}
}
