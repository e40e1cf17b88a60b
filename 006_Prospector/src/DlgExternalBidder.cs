using System;
using System.Drawing;
using System.Windows.Forms;
using AxSHDocVw;

namespace ZalvoTra
{
	/// <summary>
	/// Shows the external bidder's page for an item (settings.ExternalBidderUrl with %i replaced by the item id),
	/// where the bid is then placed; the caller refreshes the item afterwards.
	/// </summary>
	internal class DlgExternalBidder : Form
	{
		private readonly AxWebBrowser browser = new AxWebBrowser();
		private readonly string url;

		public DlgExternalBidder(string sUrl, eBayItem item, BidList bids)
		{
			url = sUrl;
			Text = "External Bidder - " + item.Title;
			ClientSize = new Size(760, 560);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Button close = new Button();
			close.Text = "Close";
			close.DialogResult = DialogResult.OK;
			close.Dock = DockStyle.Bottom;
			browser.Dock = DockStyle.Fill;
			Controls.Add(browser);
			Controls.Add(close);
			CancelButton = close;
			Shown += new EventHandler(OnShown);
		}

		private void OnShown(object sender, EventArgs e)
		{
			object none = null;
			browser.Navigate(url, ref none, ref none, ref none, ref none);
		}
	}
}
