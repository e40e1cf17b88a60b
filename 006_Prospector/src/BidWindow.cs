using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// The bid dialog (BidDialog2) opened beside a listing row, with the bids already placed on the item listed below it.
	/// </summary>
	internal class BidWindow : global::BidDialog2
	{
		private readonly ListBox history = new ListBox();

		private BidWindow(ProspectorSettings settings, eBayItem item, BidList bids) : base(settings, item, bids)
		{
			history.SetBounds(16, ClientSize.Height, ClientSize.Width - 32, 80);
			foreach (ZalvoTra.Bid bid in bids.GetAllBids())
			{
				if (bid.ItemId == item.ItemID)
					history.Items.Add(String.Format("{0}: {1} x {2}", bid.BidType, bid.MaxBid, bid.Qty));
			}
			Controls.Add(history);
			BidHistoryVisible(true);
		}

		/// <summary>Opens the window at the mouse (the clicked row); the caller keeps it on screen</summary>
		internal static BidWindow Bid(BrowserTabControl browser, int row, int searchPage, eBayItem item, Prospector owner,
			ProspectorSettings settings, BidList bids, WatchList watchList, HideList hideList)
		{
			BidWindow dlg = new BidWindow(settings, item, bids);
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = Cursor.Position;
			return dlg;
		}

		public bool IsClosed()
		{
			return IsDisposed;
		}

		public void BidHistoryVisible(bool visible)
		{
			history.Visible = visible;
			ClientSize = new Size(ClientSize.Width, history.Top + (visible ? history.Height + 8 : 0));
		}

		public bool BidPlaced()
		{
			return DialogResult == DialogResult.OK || DialogResult == DialogResult.Abort;
		}
	}
}
