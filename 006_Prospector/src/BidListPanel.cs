/*
 * Shows the bids held in a BidList as rows of a details ListView, one row per Bid, and lets the
 * user open, change, stop or clear them. Bind stores the main form, browser view and list, then
 * builds the columns, fills the rows and hooks the list events. Each row's Tag holds its Bid, and
 * the Bid points back to the row through SetListRow, so handlers can move from either one to the
 * other. Adding a row also subscribes to the bid's watcher and starts it, and RefreshList undoes
 * that before rebuilding. The button actions wrap their changes in LockBids/UnlockBids and then
 * reload the selected browser view when anything changed.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ZalvoTra;

/// <summary>
/// Controls the list of bids
/// </summary>
internal partial class BidListPanel
{
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The current-price column stays at index 3 in both layouts, because only columns after the
	/// bid column depend on ServerBidding.
	/// </summary>
	private const int ColCurrentBid = 3;

	/// <summary>
	/// These column indices are static, so every panel shares them, and they hold whichever layout
	/// the most recently constructed panel chose.
	/// </summary>
	private static int	g_nColYourBid	= 4;
	private static int g_nColOutcome;
	private static int g_nColEnd;
	private static int g_nColBidder;
	/// <summary>
	/// Sort state: the last column clicked and the direction flag that the next click on that same
	/// column toggles.
	/// </summary>
	private int m_nLastColumn = g_nColEnd;
	private bool m_bDesc = true;

	#region Winform fields
	private System.Windows.Forms.ListView listBids;
	internal System.Windows.Forms.Panel mainPanel;
	private System.Windows.Forms.Panel panelList;
	private System.Windows.Forms.Panel panelButtons;
	private System.Windows.Forms.Button btnChangeBid;
	private System.Windows.Forms.Button btnRetractBid;
	private System.Windows.Forms.Button btnCleanup;
	private System.Windows.Forms.ImageList imageList;
	private System.Windows.Forms.Button btnCopyBids;
	#endregion

	private Prospector m_mainForm;
	private BrowserTabControl m_view;
	private BidList m_bl;
	private ProspectorSettings m_prefs;

	/// <summary>
	/// Set by the button actions when they changed the list; SaveBids reloads the view only while
	/// it is true and then clears it.
	/// </summary>
	private bool m_bUpdatesReceived = false;

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="prefs"></param>
	public BidListPanel(ProspectorSettings prefs, ImageList imageList)
	{
		m_prefs = prefs;
		this.imageList = imageList;

		// With ServerBidding an extra Buffer column sits after "your bid", which pushes outcome,
		// end and bidder one place right (5/6/7 become 6/7/8).
		if (prefs.ServerBidding)
		{
			g_nColOutcome = 6;
			g_nColEnd = 7;
			g_nColBidder = 8;
		}
		else
		{
			g_nColOutcome = 5;
			g_nColEnd = 6;
			g_nColBidder = 7;
		}
		InitializeComponent();
	}

	public void Bind(Prospector prospector, BrowserTabControl view, BidList bl)
	{
		m_mainForm = prospector;
		m_view = view;
		m_bl = bl;

		// Both delegates are created before LoadBids, because AddBid registers the status handler
		// on each watcher and LoadBids registers the change handler; RefreshList needs these same
		// instances to unregister them.
		m_supercededEventHandler = new BidWatcher.BidStatusHandler(OnBidStatusChanged);
		m_activeEventHandler = new ZalvoTra.BidList.BidChangedHandler(UpdateItemActive);

		try
		{
			// SuspendLayout is paired with ResumeLayout in finally, so layout resumes even if
			// loading the bids throws.
			mainPanel.SuspendLayout();

			AddColumns();
			LoadBids();
			// InitListView has to run before AttachListViewHandlers; otherwise the fields are
			// still null and attaching them subscribes nothing.
			InitListView();
			AttachListViewHandlers();
		}
		finally
		{
			mainPanel.ResumeLayout();
		}
	}

	#region Winform event handlers

	private EventHandler _list_SelectedIndexChanged;
	private MouseEventHandler _list_MouseDown;
	private EventHandler _list_DoubleClick;
	private ColumnClickEventHandler _list_ColumnClick;

	private void InitListView()
	{
		_list_SelectedIndexChanged = new EventHandler(this.OnSelectedIndexChanged);
		_list_MouseDown = new MouseEventHandler(this.Bids_MouseDown);
		_list_DoubleClick = new EventHandler(this.Bids_DoubleClick);
		_list_ColumnClick = new ColumnClickEventHandler(Bids_ColumnClick);
	}

	private void AttachListViewHandlers()
	{

		this.listBids.SelectedIndexChanged += _list_SelectedIndexChanged;
		this.listBids.MouseDown += _list_MouseDown;
		this.listBids.DoubleClick += _list_DoubleClick;
		this.listBids.ColumnClick += _list_ColumnClick;

	}

	/// <summary>
	/// Removes the same delegate instances that AttachListViewHandlers added, so a later attach
	/// does not double-subscribe the events.
	/// </summary>
	private void DetachListViewHandlers()
	{
		this.listBids.SelectedIndexChanged -= _list_SelectedIndexChanged;
		this.listBids.MouseDown -= _list_MouseDown;
		this.listBids.DoubleClick -= _list_DoubleClick;
		this.listBids.ColumnClick -= _list_ColumnClick;
	}

	internal System.Windows.Forms.ListView BidList()
	{
		{
			return this.listBids;
		}
	}

	#endregion

	#region Winform code

	/// <summary>
	/// Builds the panel's controls: the list fills the upper panel and a button strip is docked at
	/// the bottom. Change and Stop start disabled until a row is selected, and Change gets a click
	/// handler only when ServerBidding is on.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.mainPanel = new System.Windows.Forms.Panel();
		this.panelList = new System.Windows.Forms.Panel();
		this.listBids = new System.Windows.Forms.ListView();
		this.panelButtons = new System.Windows.Forms.Panel();
		this.btnChangeBid = new System.Windows.Forms.Button();
		this.btnRetractBid = new System.Windows.Forms.Button();
		this.btnCleanup = new System.Windows.Forms.Button();
		this.btnCopyBids = new System.Windows.Forms.Button();
		this.mainPanel.SuspendLayout();
		this.panelList.SuspendLayout();
		this.panelButtons.SuspendLayout();
		// 
		// mainPanel
		// 
		this.mainPanel.Controls.Add(this.panelList);
		this.mainPanel.Controls.Add(this.panelButtons);
		this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainPanel.DockPadding.Left = 5;
		this.mainPanel.DockPadding.Right = 5;
		this.mainPanel.DockPadding.Top = 5;
		this.mainPanel.DockPadding.Bottom = 0;
		this.mainPanel.Location = new System.Drawing.Point(0, 0);
		this.mainPanel.Name = "panelTop";
		this.mainPanel.Size = new System.Drawing.Size(432, 83);
		this.mainPanel.TabIndex = 0;
		// 
		// panelList
		// 
		this.panelList.Controls.Add(this.listBids);
		this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelList.Location = new System.Drawing.Point(0, 0);
		this.panelList.Name = "panelList";
		this.panelList.Size = new System.Drawing.Size(432, 50);
		this.panelList.TabIndex = 0;
		// 
		// listBids
		// 
		this.listBids.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listBids.FullRowSelect = true;
		this.listBids.GridLines = true;
		this.listBids.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
		this.listBids.HideSelection = false;
		this.listBids.Location = new System.Drawing.Point(0, 0);
		this.listBids.Name = "listBids";
		this.listBids.Size = new System.Drawing.Size(422, 50);
		this.listBids.SmallImageList = imageList;
		this.listBids.TabIndex = 0;
		this.listBids.View = System.Windows.Forms.View.Details;
		// 
		// panelButtons
		// 
		this.panelButtons.Controls.Add(this.btnChangeBid);
		this.panelButtons.Controls.Add(this.btnRetractBid);
		this.panelButtons.Controls.Add(this.btnCleanup);
		this.panelButtons.Controls.Add(btnCopyBids);
		this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelButtons.DockPadding.All = 5;
		this.panelButtons.Location = new System.Drawing.Point(0, 55);
		this.panelButtons.Name = "panelButtons";
		this.panelButtons.Size = new System.Drawing.Size(432, 28);
		this.panelButtons.TabIndex = 1;
		// 
		// btnChangeBid
		// 
		this.btnChangeBid.Enabled = false;
		this.btnChangeBid.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnChangeBid.Location = new System.Drawing.Point(0, 5);
		this.btnChangeBid.Name = "btnChangeBid";
		this.btnChangeBid.Size = new System.Drawing.Size(54, 22);
		this.btnChangeBid.TabIndex = 1;
		this.btnChangeBid.Text = "Change";
		if (m_prefs.ServerBidding)
			this.btnChangeBid.Click += new EventHandler(this.OnChangeBid);
		// 
		// btnRetractBid
		// 
		this.btnRetractBid.Enabled = false;
		this.btnRetractBid.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnRetractBid.Location = new System.Drawing.Point(58, 5);
		this.btnRetractBid.Name = "btnRetractBid";
		this.btnRetractBid.Size = new System.Drawing.Size(54, 22);
		this.btnRetractBid.TabIndex = 1;
		this.btnRetractBid.Text = "Stop";
		this.btnRetractBid.Click += new EventHandler(this.OnRetractBid);
		// 
		// btnCleanup
		// 
		this.btnCleanup.FlatStyle = FlatStyle.System;
		this.btnCleanup.Location = new System.Drawing.Point(116, 5);
		this.btnCleanup.Name = "btnCleanup";
		this.btnCleanup.Size = new System.Drawing.Size(98, 22);
		this.btnCleanup.TabIndex = 1;
		this.btnCleanup.Text = "Remove Passed";
		this.btnCleanup.Click += new EventHandler(this.OnCleanup);

		this.btnCopyBids.FlatStyle = FlatStyle.System;
		this.btnCopyBids.Location = new System.Drawing.Point(218, 5);
		this.btnCopyBids.Name = "btnCopyBids";
		this.btnCopyBids.Size = new System.Drawing.Size(54, 22);
		this.btnCopyBids.TabIndex = 2;
		this.btnCopyBids.Text = "Copy";
		this.btnCopyBids.Click += new EventHandler(this.OnCopyBids);
		
		this.mainPanel.ResumeLayout(false);
		this.panelList.ResumeLayout(false);
		this.panelButtons.ResumeLayout(false);

	}

	#endregion

	#region Event handlers

	#region eBay function

	internal void RefreshList()
	{
		// 1) Clear view, etc
		DetachListViewHandlers();
		// LoadBids registers this handler again at its end, so it is removed here first.
		m_bl.RemoveBidChangedHandler(m_activeEventHandler);
		// Each row's watcher is unsubscribed and stopped and the bid's back-reference cleared
		// before the rows are discarded; rows whose Tag is null are skipped.
		foreach (ListViewItem item in listBids.Items)
		{
			Bid bid = (Bid)item.Tag;
			if (bid != null)
			{
				BidWatcher watcher = bid.Scheduler;
				watcher.RemoveStatusHandler(m_supercededEventHandler);
				watcher.Stop();
				bid.SetListRow(null);
			}
		}
		listBids.Items.Clear();
		// The columns are rebuilt as well, because the column set depends on
		// m_prefs.ServerBidding.
		listBids.Columns.Clear();
		AddColumns();

		LoadBids();

		AttachListViewHandlers();
	}

	private void AddColumns()
	{
		listBids.Columns.Add(StringDecoder.Decode("ᒲᓝᓎᓖᒉᒌ"), 70, HorizontalAlignment.Left);
		listBids.Columns.Add(StringDecoder.Decode("ᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗ"), 110, HorizontalAlignment.Left);
		listBids.Columns.Add(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"), 65, HorizontalAlignment.Left);
		listBids.Columns.Add(StringDecoder.Decode("ᒹᓛᓒᓌᓎ"), 65, HorizontalAlignment.Center);
		listBids.Columns.Add(StringDecoder.Decode("ᒶᓢᒉᒫᓒᓍ"), 65, HorizontalAlignment.Center);
		// Column order must match the sub-item order in AddBid and UpdateLvi and the indices set
		// in the constructor; the two optional columns appear only with ServerBidding.
		if (m_prefs.ServerBidding)
			listBids.Columns.Add(StringDecoder.Decode("ᒫᓞᓏᓏᓎᓛ"), 45, HorizontalAlignment.Center);
		listBids.Columns.Add(StringDecoder.Decode("ᒸᓞᓝᓌᓘᓖᓎ"), 120, HorizontalAlignment.Left);
		listBids.Columns.Add(StringDecoder.Decode("ᒪᓞᓌᓝᓒᓘᓗᒉᓎᓗᓍ"), 150, HorizontalAlignment.Left);
		listBids.Columns.Add(StringDecoder.Decode("ᒱᓒᓐᓑᒉᓋᓒᓍᓍᓎᓛ"), 80, HorizontalAlignment.Left);
		if (m_prefs.ServerBidding)
			listBids.Columns.Add(StringDecoder.Decode("ᒫᓒᓍᒉᓐᓛᓘᓞᓙ"), 80, HorizontalAlignment.Left);
		listBids.Columns.Add(StringDecoder.Decode("ᒷᓘᓝᓎᓜ"), 150, HorizontalAlignment.Left);
	}

	private void LoadBids()
	{
		ArrayList bids = m_bl.GetAllBids();
		foreach (Bid bid in bids)
		{
			AddBid(bid, -1);
		}
		m_bl.AddBidChangedHandler(m_activeEventHandler);
	}

	/// <summary>
	/// Add to listview
	/// </summary>
	/// <param name="nInsert">If >= 0 insert at this index</param>
	private void AddBid(Bid bid, int nInsert)
	{
		// The second argument is false here and in CheckItem, but true in the comparer and the
		// button actions.
		eBayItem item = ItemCache.GetItemDetails(bid.ItemId, false);
		ListViewItem lvi = new ListViewItem(bid.ItemId);
		lvi.ImageIndex = 1;

		// Without cached item details the row falls back to the bid's own title, blank seller and
		// price cells, and an unformatted MaxBid.
		if (item != null)
		{
			lvi.SubItems.Add(item.Title);
			lvi.SubItems.Add(item.SellerId());
			lvi.SubItems.Add(Currency.FormatAmount(item.CurrencyCode(), item.CurrentPriceAmount(), false));
			lvi.SubItems.Add(Currency.FormatAmount(item.CurrencyCode(), bid.MaxBid, false));
		}
		else
		{
			lvi.SubItems.Add(bid.Title);
			lvi.SubItems.Add("");
			lvi.SubItems.Add("");
			lvi.SubItems.Add(bid.MaxBid.ToString());
		}

		if (m_prefs.ServerBidding)
			lvi.SubItems.Add(bid.Buffer == 0 ? "None" : bid.Buffer.ToString());

		lvi.SubItems.Add(bid.getStatus());
		DateTime expires = bid.End;
		lvi.SubItems.Add(XmlHelper.FormatDate(expires));
		lvi.SubItems.Add(item != null ? item.HighBidderId : "");

		if (m_prefs.ServerBidding)
			lvi.SubItems.Add(bid.BidGroup);

		lvi.SubItems.Add(bid.Notes);

		// The bid keeps its row so that CheckItem and RemoveBid can find it without searching the
		// list.
		bid.SetListRow(lvi);

		lvi.Tag = bid;
		if (nInsert < 0)
		{
			listBids.Items.Add(lvi);
		} 
		else
		{
			// A failed insert is only logged, and the method goes on to start the bid's watcher.
			try
			{
				listBids.Items.Insert(nInsert, lvi);
			}
			catch (Exception ex)
			{
				Logger.LogError(string.Format("Trying to insert lvi at {0}\n{1}", nInsert, ex.ToString()));
			}
		}
		
		BidWatcher watcher = bid.Scheduler;
		watcher.AddStatusHandler(m_supercededEventHandler);
		watcher.Start();

	}

	private void UpdateColumn(ListViewItem lvi, int nCol, string text)
	{
		lvi.SubItems[nCol].Text = text;
	}

	/// <summary>
	/// Adds a new Bid to the list view control
	/// </summary>
	/// <param name="bid">Bid to display</param>
	private void AddBid(Bid bid)
	{
		// The new row is inserted at the bid's position in m_bl's list; when IndexOf returns -1,
		// AddBid appends it at the end instead.
		ArrayList bids = m_bl.GetAllBids();
		int nInsert = bids.IndexOf(bid);

		AddBid(bid, nInsert);
	}

	private void CheckItem(Bid bid)
	{
		ListViewItem lvi = bid.ListRow;
		// Bids with no row (never added, or already removed) are ignored.
		if (lvi == null)
			return;

		eBayItem item = ItemCache.GetItemDetails(bid.ItemId, false);

		UpdateLvi(lvi, item, bid);
	}

	private void RemoveBid(Bid bid)
	{
		BidWatcher watcher = bid.Scheduler;
		if (watcher != null)
		{
			watcher.RemoveStatusHandler(m_supercededEventHandler);
		}
		ListViewItem lvi = bid.ListRow;
		// Clears the back-reference before removing the row, so later updates to this bid find no
		// row.
		bid.SetListRow(null);
		listBids.Items.Remove(lvi);
	}

	private void UpdateLvi(ListViewItem item, eBayItem eBayItem, Bid bid)
	{
		// i walks the sub-items in the order AddBid created them; a bare ++i steps over a column
		// without rewriting it. For example, with item details the seller (index 2) is skipped and
		// the price goes to index 3.
		int i = 0;
		if (eBayItem != null)
		{
			item.SubItems[++i].Text = eBayItem.Title;
			++i;
			item.SubItems[++i].Text = Currency.FormatAmount(eBayItem.CurrencyCode(), eBayItem.CurrentPriceAmount(), false);
			item.SubItems[++i].Text = Currency.FormatAmount(eBayItem.CurrencyCode(), bid.MaxBid, false);
		} 
		else
		{
			item.SubItems[++i].Text = bid.Title;
			++i;
			++i;
			item.SubItems[++i].Text = bid.MaxBid.ToString();
		}
		if (m_prefs.ServerBidding)
			item.SubItems[++i].Text = bid.Buffer == 0 ? "None" : bid.Buffer.ToString();
		
		item.SubItems[++i].Text = bid.getStatus();
		// The end time comes from the item details when they exist, otherwise from the bid.
		DateTime expires = eBayItem != null ? eBayItem.EndTime : bid.End;
		item.SubItems[++i].Text = XmlHelper.FormatDate(expires);
		if (eBayItem != null)
		{
			item.SubItems[++i].Text = eBayItem.HighBidderId;
		} 
		else
		{
			++i;
		}

		if (m_prefs.ServerBidding)
			item.SubItems[++i].Text = bid.BidGroup;

		item.SubItems[++i].Text = bid.Notes;

		// Repaints only this row's rectangle.
		this.listBids.Invalidate(item.Bounds);
	}
	#endregion

	private void Bids_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			Keys keys = Control.ModifierKeys;
			// The comparison is for equality, so only Alt on its own counts; Alt with Ctrl or
			// Shift does nothing. GetItemAt returns null over empty space, and OpenForItem ignores
			// null.
			if (keys == Keys.Alt)
			{
				ListViewItem item = listBids.GetItemAt(e.X, e.Y);
				OpenForItem(item);
			}
		}

	}

	private void Bids_DoubleClick(object sender, System.EventArgs e)
	{
		// Only the first selected row is opened.
		if (listBids.SelectedItems.Count > 0)
		{
				// Double-click the item to call the Control's alt-click function
				ListViewItem item = listBids.SelectedItems[0];
				OpenForItem(item);
		}
	}

	private void OpenForItem(ListViewItem item)
	{
		if (item != null)
		{
			Bid bid = (Bid)item.Tag;
			// The URL is SiteContext.ViewItemUrl with the bid's item id appended, and it loads in
			// the current browser tab.
			StringBuilder url = new StringBuilder();
			url.Append(SiteContext.ViewItemUrl);
			url.Append(bid.ItemId);
			string strUrl = url.ToString();
			m_view.NavigateCurrent(ref strUrl);
		}
	}

	private void Bids_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		// Clicking the same column again flips the flag; a new column starts with the flag set to
		// true, which BidComparer treats as its natural (ascending) order.
		if (e.Column == m_nLastColumn)
		{
			m_bDesc = !m_bDesc;
		} 
		else
		{
			m_nLastColumn = e.Column;
			m_bDesc = true;
		}
		bool bAlpha = true;

		// The listed columns are compared as numbers and all others as text. With ServerBidding
		// these are id, price, your bid, buffer and end (0/3/4/5/7); without it they are id,
		// price, your bid and end (0/3/4/6).
		if (m_prefs.ServerBidding)
		{
			switch (e.Column)
			{
				case 0:
				case 3:
				case 4:
				case 5:
				case 7:
					bAlpha = false;
					break;
			}
		}
		else
		{
			switch (e.Column)
			{
				case 0:
				case 3:
				case 4:
				case 6:
					bAlpha = false;
					break;
			}
		}
		listBids.ListViewItemSorter = new BidComparer(e.Column, bAlpha, m_bDesc);
		listBids.Sort();
	}

	private void OnSelectedIndexChanged(object sender, System.EventArgs e)
	{
		bool bEnable = listBids.SelectedItems.Count > 0;
		btnRetractBid.Enabled = bEnable;
		btnChangeBid.Enabled = bEnable && m_prefs.ServerBidding;
	}

	private const int ColItemid = 0;

	/// <summary>
	/// Orders ListViewItems by one column, either by the sub-item text or by numbers taken from the
	/// row's Bid or its cached item details.
	/// </summary>
	private class BidComparer : IComparer
	{
		private int m_nCol;
		private bool m_bAlpha;
		private bool m_bAsc;
		
		public BidComparer(int col, bool bAlpha, bool bAsc)
		{
			this.m_nCol = col;
			m_bAlpha = bAlpha;
			this.m_bAsc = bAsc;
		}

		public int	Compare(object x, object y)
		{
			ListViewItem lvi_x = (ListViewItem)x;
			ListViewItem lvi_y = (ListViewItem)y;
			
			string val_x = lvi_x.SubItems[m_nCol].Text;
			string val_y = lvi_y.SubItems[m_nCol].Text;

			if (m_bAlpha)
			{
				// The flag named m_bAsc being false reverses the operands, which gives descending
				// order.
				if (!m_bAsc)
					return val_y.CompareTo(val_x);
				else
					return val_x.CompareTo(val_y);
			}
			else
			{
				double d_x=0, d_y=0;
				Bid bid_x = (Bid)lvi_x.Tag;
				Bid bid_y = (Bid)lvi_y.Tag;

				// Rows without a Bid compare as equal, so their relative order is left to the
				// sort.
				if (bid_x == null || bid_y == null)
					return 0;
				if (m_nCol == ColItemid)
				{
					// Assumes item ids parse as numbers; Double.Parse throws otherwise.
					d_x = Double.Parse(bid_x.ItemId);
					d_y = Double.Parse(bid_y.ItemId);
				} 
				else if (m_nCol == BidListPanel.g_nColYourBid)
				{
					d_x = bid_x.MaxBid;
					d_y = bid_y.MaxBid;
				} 
				else if (m_nCol == 5)
				{
					d_x = bid_x.Buffer;
					d_y = bid_y.Buffer;
				}
				else if (m_nCol == ColCurrentBid || m_nCol == BidListPanel.g_nColEnd)
				{
					// Price and end time come from the cached item details, not from the displayed
					// text; if either row lacks details, the pair compares as equal.
					eBayItem eBayItem_x = ItemCache.GetItemDetails(bid_x.ItemId, true);
					eBayItem eBayItem_y = ItemCache.GetItemDetails(bid_y.ItemId, true);
					if (eBayItem_x == null || eBayItem_y == null)
						return 0;

					if (m_nCol == ColCurrentBid)
					{
						d_x = eBayItem_x.CurrentPriceAmount();
						d_y = eBayItem_y.CurrentPriceAmount();
					} 
					else
					{
						DateTime time = eBayItem_x.EndTime;
						d_x = time.Ticks;
						d_y = eBayItem_y.EndTime.Ticks;
					}
				} 
				else 
				{
					// Any other numeric column has no source here, so every pair ties.
					d_x = d_y = 0;
				}
				if (d_x > d_y)
				{
					if (!m_bAsc)
						return -1;
					else
						return 1;
				} 
				else if (d_x == d_y)
				{
					return 0;
				}
				else 
				{
					if (!m_bAsc)
						return 1;
					else
						return -1;
				}
			}
		}
	}
	#endregion

	#region Misc.
	/// <summary>
	/// Works only with ServerBidding, and holds the bid lock for the whole edit. Selected bids that
	/// have ended are listed together in one message box, while each open bid whose item details
	/// are cached gets a modal dialog: OK replaces the bid through SetBid, and Abort removes it.
	/// </summary>
	private void OnChangeBid(object sender, System.EventArgs e)
	{
		if (!m_prefs.ServerBidding)
			return;

		try
		{
			m_bl.LockBids();
			eBayItem item;

			ArrayList endedBids = new ArrayList();
			ArrayList openBids = new ArrayList();
			foreach (ListViewItem sel in listBids.SelectedItems)
			{
				Bid bid = (Bid)sel.Tag;
				if (bid.HasEnded())
					endedBids.Add(bid);
				else
					openBids.Add(bid);
			}

			if (endedBids.Count > 0)
			{
				StringBuilder sb = new StringBuilder(StringDecoder.Decode("ᒽᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓊᓞᓌᓝᓒᓘᓗᓜᒉᓑᓊᓟᓎᒉᓎᓗᓍᓎᓍᒉᓊᓗᓍᒉᓝᓑᓎᒉᓋᓒᓍᓜᒉᓌᓊᓗᓗᓘᓝᒉᓋᓎᒉᓎᓍᓒᓝᓎᓍᒣᑳ"));
				foreach (Bid b in endedBids)
				{
					sb.Append("  ");
					sb.Append(b.ItemId);
					item = ItemCache.GetItemDetails(b.ItemId, true);
					if (item != null)
					{
						sb.Append(" ");
						sb.Append(item.Title);
					}
					sb.Append("\n");
				}
				MessageBox.Show(m_mainForm, sb.ToString(), StringDecoder.Decode("ᒫᓒᓍᒉᓎᓍᓒᓝᓒᓗᓐᒉᓎᓛᓛᓘᓛ"), 
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			foreach (Bid bid in openBids)
			{
				item = ItemCache.GetItemDetails(bid.ItemId, true);
				if (item != null)
				{
					if (m_prefs.ServerBidding)
					{
						BidForm frmNewBug = new BidForm(m_prefs, item, m_bl);
						DialogResult result = frmNewBug.ShowDialog();
						if (result == DialogResult.OK)
						{
							Bid newBid = new Bid(frmNewBug.ResultType, item.ItemID, eBayUser.User, eBayUser.Password, item.Title, item.SellerUserId(),
								item.EndTime, frmNewBug.MaxBid, frmNewBug.Quantity, frmNewBug.Buffer, frmNewBug.BidGroup, frmNewBug.IncrementOk);
							m_bl.SetBid(item.ItemID, newBid);
						}
						else if (result == DialogResult.Abort)
						{
							m_bl.RemoveBid(item.ItemID);
						}
						frmNewBug.Dispose();
					}
					else
					{
						BidDialog2 frmChange = new BidDialog2(m_prefs, item, m_bl);
						DialogResult result = frmChange.ShowDialog();
						if (result == DialogResult.OK)
						{
							Bid newBid = new Bid(frmChange.LastBidType, item.ItemID, eBayUser.User, eBayUser.Password, item.Title, item.SellerUserId(),
								item.EndTime, frmChange.BidAmount, frmChange.Quantity, 0, "", false);
							m_bl.SetBid(item.ItemID, newBid);
						}
						else if (result == DialogResult.Abort )
						{
							m_bl.RemoveBid(item.ItemID);
						}
						frmChange.Dispose();
					}
				}
			}
			// Any open bid counts as a change, even when its dialog was cancelled.
			m_bUpdatesReceived = openBids.Count > 0;
			SaveBids();
		}
		finally 
		{
			m_bl.UnlockBids();
		}
	}

	private void OnRetractBid(object sender, System.EventArgs e)
	{
		DialogResult result = MessageBox.Show(StringDecoder.Decode("ᒭᓎᓕᓎᓝᓎᒉᓝᓑᓎᒉᓜᓎᓕᓎᓌᓝᓎᓍᒉᓎᓗᓝᓛᓒᓎᓜᒨᒉᒉᒉ"),
			StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᒭᓎᓕᓎᓝᓎ"),
			MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		if (result == DialogResult.OK)
		{
			try
			{
				m_bl.LockBids();
				ArrayList bidsToDel = new ArrayList();

				ArrayList ebayBids = new ArrayList();
				foreach(ListViewItem lvi in listBids.SelectedItems)
				{
					Bid bid = (Bid)lvi.Tag;
					bidsToDel.Add(bid.ItemId);
					if (m_prefs.ServerBidding && !bid.HasEnded())
					{
						ebayBids.Add(bid.ItemId);
					}
				}
				// Open bids are stopped on the server in one session request; if that fails,
				// bidsToDel is emptied, so nothing is removed locally either.
				if (m_prefs.ServerBidding && ebayBids.Count > 0)
				{
					ItemSelection selection = new ItemSelection(ebayBids);
					bool success = ResponseHandler.SubmitSessionRequest(m_mainForm, selection, StringDecoder.Decode("ᒘᓊᓜᓌ"), 
						StringDecoder.Decode("ᓝᓐᓋᓑᓞᓓᓖᓔ"), StringDecoder.Decode("ᓢᓑᓗᓓᓒᓔᒕᓕ"));
					if (!success)
					{
						// Remove from list to be deleted
						bidsToDel.Clear();
					}
				}
				foreach (string itemID in bidsToDel)
				{
					m_bl.RemoveBid(itemID);
				}
				// With nothing removed the flag stays false, and SaveBids leaves the view alone.
				m_bUpdatesReceived = bidsToDel.Count > 0;
				SaveBids();
			} 
			finally
			{
				m_bl.UnlockBids();
			}
		}
	}

	private void OnCleanup(object sender, System.EventArgs e)
	{
		DialogResult result = MessageBox.Show(StringDecoder.Decode("ᒻᓎᓖᓘᓟᓎᒉᓌᓕᓘᓜᓎᓍᒉᓒᓝᓎᓖᓜᒨᒉᒉᒉ"),
			StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᒻᓎᓖᓘᓟᓊᓕ"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); 
		if (result == DialogResult.OK)
		{	
			try
			{
				m_bl.LockBids();
				ArrayList bidsToDel = new ArrayList();
				
				// Scans every row, not only the selection, and removes each bid whose HasEnded is
				// true.
				foreach(ListViewItem lvi in listBids.Items)
				{
					Bid bid = (Bid)lvi.Tag;
					if (bid.HasEnded())
						bidsToDel.Add(bid.ItemId);
				}
				foreach (string itemID in bidsToDel)
				{
					m_bl.RemoveBid(itemID);
				}
				m_bUpdatesReceived = bidsToDel.Count > 0;
				SaveBids();
			} 
			finally 
			{
				m_bl.UnlockBids();
			}
		}
	}

	/// <summary>
	/// Opens the bids topic of the help file, with the main form as the owner.
	/// </summary>
	private void ShowHelp(object sender, EventArgs e)
	{
		Help.ShowHelp(m_mainForm, "Prospector.chm>Contents>Bids_", HelpNavigator.Topic);
	}

	private void OnCopyBids(object sender, EventArgs e)
	{
		StringBuilder sb = new StringBuilder();
		// Each cell is followed by a tab, the last one included, and each row ends with CRLF; an
		// empty list leaves the clipboard unchanged. Passing true keeps the text on the clipboard
		// after the application exits.
		foreach (ListViewItem lvi in listBids.Items)
		{
			foreach (ListViewItem.ListViewSubItem sub in lvi.SubItems)
			{
				sb.Append(sub.Text);
				sb.Append('\t');
			}
			sb.Append("\r\n");
		}
		if (sb.Length > 0)
			Clipboard.SetDataObject(sb.ToString(), true);
	}

	/// <summary>
	/// Despite its name, this writes nothing itself: it reloads the selected browser view once
	/// after a change and then clears the flag.
	/// </summary>
	private void SaveBids()
	{
		if (m_bUpdatesReceived)
		{
			m_view.ReloadSelected();
			m_bUpdatesReceived = false;
		}
	}
	#endregion
}
