using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
	// Members of the main form that its wiring names and no file of the tree holds.
	public partial class Prospector : Form
	{
		internal delegate DialogResult GetSearchOptionsHandler(AppPaths.SearchSource searchType, out TreeNode node, out SearchCriteria dlg);
		internal delegate bool GetEditOptionsHandler(ResultPage rp);
		internal delegate void MenuClickHandler(MenuItem mnu, bool fIsMove, ArrayList entries);
		internal delegate void UpdateTask();
		internal enum DropPosition { None, Above, Below }

		// names of the toolbar items, built on first use (OnToolbarItemClick)
		private static class LookupTables { internal static Dictionary<string, int> GroupIndexes; }

		private DropPosition selectedDropPosition = DropPosition.None;
		private DropPosition dropPosition { get { return selectedDropPosition; } }
		private AppPaths.NodeKind draggedNodeKind;
		private UpdateTask pendingTask;

		#region Start

		// the form is up: the licence check runs from here; the first run asks for registration
		private void OnFormShown(object sender, EventArgs e)
		{
			if (listManager == null)
				return;
			listManager.Start();
			if (settings.InitialRun && !listManager.IsRegistered())
			{
				RegistrationWizardForm dlg = new RegistrationWizardForm(listManager);
				DialogResult result = dlg.ShowDialog(this);
				dlg.Dispose();
				if (result == DialogResult.Cancel)
				{
					Close();	// the wizard's Cancel quits, as it says (the normal exit: the settings are saved)
					return;
				}
			}
			// Options' Startup Update: the watch list's update (Watch), then every enabled tab page, as Update All Tab Pages (All)
			if (settings.StartupUpdate == ProspectorSettings.eStartupUpdate.Watch)
				StartUpdate();
			else if (settings.StartupUpdate == ProspectorSettings.eStartupUpdate.All)
				(monitorThread = new Thread(delegate() { RunUpdate(); StartWorkerThread(new UpdateTask(UpdateAllPages)); })).Start();
			// then the maker's update, the daily category check and the automatic update at its frequency
			// (ResetUpdateTimer when it changes)
			PromptForUpdate();
			RunDailyCatalogCheck();
			pollTimer = new System.Threading.Timer(new TimerCallback(RunAutoUpdate), null, settings.AutoUpdateMsecs, settings.AutoUpdateMsecs);
		}

		#endregion

		#region Menus joined to the handlers that hold their bodies

		private void OnMenuItem024Click(object sender, EventArgs e) { OnUpdateClick(sender, e); }
		private void OnMenuItem025Click(object sender, EventArgs e) { OnUpdateAllClick(sender, e); }
		private void OnMenuItem029Click(object sender, EventArgs e) { OnShowResultsClick(sender, e); }
		private void OnMenuItem030Click(object sender, EventArgs e) { OnEditClick(sender, e); }
		private void OnMenuItem031Click(object sender, EventArgs e) { OnDeleteClick(sender, e); }
		private void OnMenuItem032Click(object sender, EventArgs e) { OnRenameClick(sender, e); }
		private void OnMenuItem033Click(object sender, EventArgs e) { OnEnableClick(sender, e); }
		private void OnMenuItem034Click(object sender, EventArgs e) { OnCutClick(sender, e); }
		private void OnMenuItem035Click(object sender, EventArgs e) { OnCopyClick(sender, e); }
		private void OnMenuItem037Click(object sender, EventArgs e) { OnPasteInClick(sender, e); }
		private void OnMenuItem038Click(object sender, EventArgs e) { OnPasteBeforeClick(sender, e); }
		private void OnMenuItem039Click(object sender, EventArgs e) { OnPasteAfterClick(sender, e); }
		private void OnMenuItemNewEdit(object sender, EventArgs e) { OnBidClick(sender, e); }
		private void OnItemDetailsClick(object sender, EventArgs e) { OnLeaveFeedbackClick(sender, e); }
		private void OnUpdateGroupClick(object sender, EventArgs e) { OnUpdateSearchClick(sender, e); }
		private void OnBiddersBidsClick(object sender, EventArgs e) { OnAddSearch(sender, e); }
		private void NodeFocusReceived() { SelectNodeTab(); }
		internal static void ShowAutoPayNotice() { DisplayPayOnly(); }

		// a command of the tree's menu bar (MenuHostControl): the toolbar handler takes it by its item name
		internal void RunTreeCommand(string name)
		{
			OnToolbarItemClick(new DevComponents.DotNetBar.ButtonItem { Name = name }, EventArgs.Empty);
		}

		// a menu item is highlighted: its label goes to the status bar (OnMenuComplete puts the old text back)
		private void OnMenuItemClick(object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			if (item != null)
				SetStatusText(item.Text.Replace("&", ""));
		}

		// the View menu opens: tick the current format, thumbnail size, bars and lock
		private void onSetIDSelect(object sender, EventArgs e)
		{
			menuItem040.Checked = Formatters.CurrentState == Formatters.ItemState.List;
			menuItem041.Checked = Formatters.CurrentState == Formatters.ItemState.Tile;
			menuItem042.Checked = Formatters.CurrentState == Formatters.ItemState.Report;
			menuItem092.Checked = settings.ThumbnailSize == ProspectorSettings.eThumbnailSize.Small;
			menuItem093.Checked = settings.ThumbnailSize == ProspectorSettings.eThumbnailSize.Medium;
			menuItem094.Checked = settings.ThumbnailSize == ProspectorSettings.eThumbnailSize.Large;
			menuItem044.Checked = bar03.Visible;
			menuItem045.Checked = bar04.Visible;
			menuItem046.Checked = bar05.Visible;
			menuItem047.Checked = bar06.Visible;
			menuItem048.Checked = bar07.Visible;
			menuItem049.Checked = statusBar.Visible;
			menuItem050.Checked = extraBar.Visible;
			menuItem051.Checked = bar08.Visible;
			menuItem052.Checked = bar09.Visible;
			menuItem053.Checked = settings.ToolbarsLocked;
		}

		// Search Details' popup of the tree bar: what can be done on the selected node
		private void OnButtonExpandChange(object sender, EventArgs e)
		{
			bool selected = searchTree.SelectedNode != null && !IsUpdating();
			foreach (DevComponents.DotNetBar.BaseItem item in buttonItem01.SubItems)
				item.Enabled = item.Name == "ctxStvStopUpdate" ? IsUpdating() : selected || !item.Name.StartsWith("ctxStv") || item.Name.StartsWith("ctxStvNew");
			buttonItem23.Text = selected && ((SearchFilter)searchTree.SelectedNode.Tag).Enabled ? "Disable" : "Enable";	// ctxStvEnable, as the Search menu's
		}

		#endregion

		#region Item actions

		// Bidders' Bids: the local server's page of what the item's bidders bid on
		private void OnAddSearch(object sender, EventArgs e)
		{
			if (currentItemId.Length == 0)
			{
				BeepOnce();
				return;
			}
			string url = AppInfo.GetBaseUrl() + "?fn=bb&id=" + currentItemId;
			browser.NavigateCurrent(ref url);
		}

		private bool CanEditSelection()
		{
			return !IsUpdating() && currentItemId.Length > 0;
		}

		// watch or stop watching the listing
		private void ToggleListingFavorite(string itemId)
		{
			if (itemId.Length == 0)
				return;
			includeEndedCheck.Checked = !watchList.ContainsItem(itemId);
		}

		// an item link of a page was clicked (ProspectorWebServer): show the item in the Search Details panel
		internal bool UpdateSearchList(int clientX, int clientY, eBayItem item)
		{
			if (item == null)
				return false;
			currentItemId = item.ItemID;
			ShowItemDetails(item);
			return false;
		}

		// File / Import Items from My eBay: the items bid on, the favourite searches and sellers
		private void OnMenuItem066Click(object sender, EventArgs e)
		{
			if (IsUpdating())
			{
				BeepOnce();
				return;
			}
			Cursor = Cursors.WaitCursor;
			StringBuilder msg = new StringBuilder();
			try
			{
				ItemTypeCollection items = EbayService.GetBidderItems(eBayUser.GetUserId(), false);
				AppendField(msg, "Items", items == null ? 0 : LoadItems(items, true));
				AppendField(msg, "Favorite searches", ImportFavoriteSearches(EbayService.GetFavoriteSearches()));
				AppendField(msg, "Favorite sellers", ImportFavoriteSellers(EbayService.GetFavoriteSellers()));
				searchTree.IsDirty(true);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			MessageBox.Show(this, msg.ToString(), "Import from My eBay", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		// File / Import and Export: the wizard's action on the chosen file (IsConfirmed: merge rather than replace)
		private void OnMenuItem008Click(object sender, EventArgs e)
		{
			SetupWizardForm wizard = new SetupWizardForm();
			wizard.ShowDialog(this);
			if (wizard.IsFinishClicked)
			{
				string path = wizard.EnteredName;
				int firstTab = settings.DividedWatchList ? 2 : 1;
				switch (wizard.OnBrowseClick)
				{
					case WizardChoice.FirstAction:
						new SearchTreeSynchronizer().Synchronize(path, searchTree, browser, expandHandler, firstTab, wizard.IsConfirmed);
						break;
					case WizardChoice.SecondAction:
						new SearchTreeSynchronizer().RunSearch(searchTree, path);
						break;
					case WizardChoice.ThirdAction:
						try
						{
							new SearchTreeLoader().LoadTree(path, searchTree, browser, expandHandler, firstTab, wizard.IsConfirmed);
						}
						catch (Exception ex)
						{
							MessageBox.Show(this, "The searches could not be imported:\n" + ex.Message, "Prospector", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						break;
					case WizardChoice.FourthAction:
						new SearchTreeExporter().Save(searchTree, path);
						break;
					case WizardChoice.FifthAction:
						new ItemListWriter(watchList, (WriteOption)wizard.SelectedKind, path).WriteItems();
						break;
				}
				searchTree.IsDirty(true);
			}
			wizard.Dispose();
		}

		// Edit / Edit...: the selected search's filters in the search editor; a bookmark page's name and address
		private void OnEditClick(object sender, EventArgs e)
		{
			TreeNode tn = searchTree.SelectedNode;
			Search search = tn == null ? null : tn.Tag as Search;
			BookmarkPage bp = tn == null ? null : tn.Tag as BookmarkPage;
			if (bp != null && !IsUpdating())
			{
				BookmarkEditForm bdlg = new BookmarkEditForm(bp, searchTree, tn, browser);
				if (bdlg.ShowDialog(this) == DialogResult.OK)
				{
					searchTree.RenameNode(tn, tn.Text = bdlg.GetName());
					TabPage tpg = (TabPage)((SearchFilter)bp).Tag;
					tpg.Text = bp.Name;
					string url = bp.StartPage = bdlg.GetUrl();
					browser.NavigateTab(tpg, ref url);
					detailPanel.ShowSearch(bp);
				}
				bdlg.Dispose();
				return;
			}
			if (search == null || IsUpdating())
			{
				BeepOnce();
				return;
			}
			SearchCriteria dlg = new SearchCriteria(search, CategoryCatalog.GetInstance(), searchTree, tn.Parent);
			if (dlg.ShowDialog(this) == DialogResult.OK && SearchPageEditChanged2(search, dlg))
			{
				SearchPageEditCopyValues(search, dlg);
				searchTree.IsDirty(true);
				RefreshNodeState(tn);
				detailPanel.ShowSearch(search);
			}
			dlg.Dispose();
		}

		// the Search button beside the search box: the kind chosen in the combo, or a Quick Search entry
		private void OnSearchButtonClick(object sender, EventArgs e)
		{
			string text = autoCompleteCombo.Text.Trim();
			int kind = ((ListControl)bidCombo).SelectedIndex;
			if (text.Length == 0)
			{
				BeepOnce();
				return;
			}
			if (kind >= SearchKindUrls.Length)
			{
				RunQuickSearch(kind - SearchKindUrls.Length, text);
				return;
			}
			string url = SearchKindUrls[Math.Max(kind, 0)];
			if (kind == 1)		// the site's addresses, where SiteContext has them
				url = SiteContext.ViewItemUrl;
			else if (kind == 4 || kind == 5)
				url = (kind == 4 ? SiteContext.CompletedSearchUrl : SiteContext.StoreSearchUrl) + "?query=";
			else if (kind <= 3)	// eBay Search, Seller, Bidder: ebay.com turned into the site's
				url = SiteContext.ApplySiteSuffix(url);
			url += XmlHelper.UrlEncode(text);
			if (autoLoadCheckBox.Checked && (kind <= 0 || kind == 4 || kind == 5))	// Include Description (eBay's searches)
				url += "&srchdesc=y";
			browser.NavigateCurrent(ref url);
		}

		// by the combo's first twelve entries: eBay Search, Item Number, Seller, Bidder, Completed, Stores, Amazon,
		// Cnet, Google, Google Product Search, Half, Yahoo Shopping
		private static readonly string[] SearchKindUrls = {
			"http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&query=", "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=",
			"http://search.ebay.com/ws/search/SaleSearch?sass=", "http://offer.ebay.com/ws/eBayISAPI.dll?ViewBidItems&userid=",
			"http://search-completed.ebay.com/search/search.dll?query=", "http://search.stores.ebay.com/search/search.dll?query=",
			"http://www.amazon.com/s?field-keywords=", "http://search.cnet.com/search?q=", "http://www.google.com/search?q=",
			"http://www.google.com/products?q=", "http://search.half.ebay.com/", "http://shopping.yahoo.com/search?p=" };

		// another search kind was chosen: the text box takes the focus
		private void OnSearchTypeChanged(object sender, EventArgs e)
		{
			autoCompleteCombo.Focus();
			autoCompleteCombo.SelectAll();
		}

		private void HandleCommandStateChanged(object sender, BrowserTabControl.CommandEventArgs e)
		{
			if (e.Command == BrowserCommand.GoBack)
				barItem01.Enabled = e.Enable;
			else if (e.Command == BrowserCommand.GoForward)
				barItem02.Enabled = e.Enable;
		}

		#endregion

		#region Search tree drag and drop

		private void OnTreeDoubleClick(object sender, EventArgs e)
		{
			SelectNodeTab();
		}

		private void OnTreeDragOver(object sender, DragEventArgs e)
		{
			if (isWorkerRunning || rootNode == null)
			{
				RejectDrag(e);
				return;
			}
			Point pt = searchTree.PointToClient(new Point(e.X, e.Y));
			TreeNode tn = searchTree.GetNodeAt(pt);
			if (tn == null || !searchTree.DropFits(GetSearchContext(GetDropPosition(tn, pt)), tn, rootNode))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			e.Effect = (e.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
			SetDropHighlight(true, tn, GetDropPosition(tn, pt));
		}

		// a line above or below the node
		private void DrawDropMarker(TreeNode tn, DropPosition position, Color color)
		{
			if (tn == null || position == DropPosition.None)
				return;
			Rectangle r = tn.Bounds;
			int y = position == DropPosition.Above ? r.Top : r.Bottom - 1;
			using (Graphics g = searchTree.CreateGraphics())
			using (Pen pen = new Pen(color, 2))
				g.DrawLine(pen, r.Left, y, searchTree.ClientSize.Width, y);
		}

		// above the node = before it, below = after it
		private SearchTreeView.SearchContext GetSearchContext(DropPosition position)
		{
			return position == DropPosition.Above ? SearchTreeView.SearchContext.Search : SearchTreeView.SearchContext.Bookmark;
		}

		// puts the dragged node (cut, or copied with Ctrl) at the drop place
		private void MoveDroppedNode(TreeNode after, TreeNode root, TreeNode parent, TreeNode target, SearchTreeView.SearchContext view, bool copy)
		{
			TreeNode node = searchTree.InsertRemembered(parent, after, copy);
			SelectNewNode(node, parent, after, target, view, copy);
		}

		// a node was pasted or dropped: a page gets its tab; the node is selected and its page refreshed
		private void SelectNewNode(TreeNode node, TreeNode parent, TreeNode after, TreeNode target, SearchTreeView.SearchContext context, bool copy)
		{
			SearchPage page = node.Tag as SearchPage;
			if (page != null && (copy || page.Tag == null))
			{
				TabPage tab = browser.AddTab(page.Name, page.StartPage);
				((SearchFilter)page).SetTag(tab);
			}
			searchTree.SelectedNode = node;
			RefreshNodeState(node);
		}

		#endregion

		#region Update workers

		private void RunPendingTask()
		{
			try
			{
				pendingTask();
			}
			catch (Exception ex)
			{
				Logger.LogError("Update task: " + ex.Message);
			}
			finally
			{
				FinishWorker(browser.SelectedTab);
			}
		}

		// the automatic update (RunAutoUpdate): the searches of each enabled tab page, as Update Tab Page (F8) runs them, in one job
		// (the statistics are those of all the pages)
		private void UpdateAllPages()
		{
			ArrayList pages = new ArrayList();
			foreach (TreeNode pageNode in searchTree.Nodes)
				if (((SearchFilter)pageNode.Tag).Enabled)
					pages.Add(pageNode.Tag);
			UpdateResultPages(pages, null);
		}

		// updates the searches of one tab page (the thread's argument)
		private void RefreshSelectedWorker(object tabPage)
		{
			TabPage tp = (TabPage)tabPage;
			try
			{
				TreeNode pageNode = searchTree.FindRootNode(tp.Text);
				if (pageNode != null)
					UpdateResultPage((SearchFilter)pageNode.Tag, tp);
			}
			finally
			{
				FinishWorker(tp);
			}
		}

		// updates one search, group or page (args: the ResultPage and its TabPage)
		private void RefreshItemWorker(object args)
		{
			object[] a = (object[])args;
			try
			{
				UpdateResultPage((SearchFilter)a[0], (TabPage)a[1]);
			}
			finally
			{
				FinishWorker((TabPage)a[1]);
			}
		}

		// runs the searches of the page, group or search
		private void UpdateResultPage(SearchFilter sf, TabPage tp)
		{
			TreeNode pageNode = searchTree.FindRootNode(tp.Text);
			UpdateResultPages(new ArrayList { sf }, pageNode == null ? sf as SearchPage : (SearchPage)pageNode.Tag);
		}

		// runs the searches of the pages, or of a group or search of the page, in one job (a job per update, as BidderSearchReport does)
		private void UpdateResultPages(ArrayList filters, SearchPage page)
		{
			Job job = new SequentialJob(true);
			UpdateStats stats = new UpdateStats();
			ProgressTracker tracker = new ProgressTracker(progressContainerItem, loadProgress);	// the figures of the statistics after the update
			foreach (SearchFilter sf in filters)
				if (sf is SearchPage)
					((SearchPage)sf).QueueUpdate(job, job.Tasks, job.Args, stats, true, SearchFilter.SubtractFilterLevel.None);
				else
					((ResultPage)sf).AppendUpdateDelegates(job, job.Tasks, job.Args, stats, page, true, SearchFilter.SubtractFilterLevel.None);
			tracker.Begin(job.Tasks.Count);
			job.Start();
			try { job.WaitForCompletion(); }
			catch (ThreadAbortException) { job.Stop(); }	// Stop Update (F9): the job's searches stop too
			tracker.Finish();
			foreach (SearchFilter sf in filters)
				if (sf.Owner is SearchGroup)	// a group's search on its own: its group's lists are rechecked, as the group's job ends
					((SearchGroup)sf.Owner).OnSubtractItemsChanged();
			updateTracker = tracker;
			updateStats = stats;
			ArrayList rps = new ArrayList();	// the searches run: new listings get the sound and the e-mail, the popup says so
			foreach (SearchFilter sf in filters)
				foreach (ResultPage rp in sf is SearchPage ? ((SearchPage)sf).Children : new ArrayList { sf })
					rp.AddRPs(rps);
			haveNewListings = NotifyNewListings(rps);
		}

		private bool haveNewListings;
		private ProgressTracker updateTracker;
		private UpdateStats updateStats;

		private void FinishWorker(TabPage tp)
		{
			SetUpdating(false);
			if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)	// stopped: the UI thread waits in Join
				NotifyUpdateComplete(updateTracker, updateStats, haveNewListings, false);
			haveNewListings = false;
			updateTracker = null;
			updateStats = null;
			if (tp != null)
				BeginInvoke(new VoidInvoker(delegate { if (browser.SelectedTab == tp) browser.ReloadSelected(); }));
		}

		#endregion
	}
}
