using System.Windows.Forms;
using ZalvoTra;

// The rest of BidListPanel: the handlers it binds to the bids' watchers and to the bid list, and the rebuild
// after the bidding settings change.
internal partial class BidListPanel
{
	private BidWatcher.BidStatusHandler m_supercededEventHandler;
	private ZalvoTra.BidList.BidChangedHandler m_activeEventHandler;

	/// <summary>A watcher's report (see BidWatcher.BidStatusHandler), shown in the bid's row</summary>
	private void OnBidStatusChanged(BidWatcher watcher, Bid bid, int code, string text)
	{
		if (listBids.InvokeRequired)
		{
			listBids.BeginInvoke(m_supercededEventHandler, watcher, bid, code, text);
			return;
		}
		ListViewItem lvi = bid.ListRow;
		if (lvi == null)
			return;
		switch (code)
		{
			case 1: if (bid.Complete) CheckItem(bid); else UpdateColumn(lvi, g_nColOutcome, text); break;
			case 2: UpdateColumn(lvi, ColCurrentBid, text); break;
			case 4: UpdateColumn(lvi, g_nColYourBid, text); break;
			default: CheckItem(bid); break;
		}
	}

	/// <summary>A change in the bid list: 0 added, 1 replaced, 2 removed, 3 updated</summary>
	private void UpdateItemActive(object sender, uint change, object obj)
	{
		if (listBids.InvokeRequired)
		{
			listBids.BeginInvoke(m_activeEventHandler, sender, change, obj);
			return;
		}
		Bid bid = (Bid)obj;
		if (change == 0 && bid.ListRow == null)
			AddBid(bid);
		else if (change == 2 && bid.ListRow != null)
			RemoveBid(bid);
		else
			CheckItem(bid);
	}

	/// <summary>Server bidding or the site changed: the columns follow ServerBidding, the rows are reloaded</summary>
	internal void NotifyServers()
	{
		g_nColOutcome = m_prefs.ServerBidding ? 6 : 5;
		g_nColEnd = g_nColOutcome + 1;
		g_nColBidder = g_nColOutcome + 2;
		RefreshList();
	}
}
