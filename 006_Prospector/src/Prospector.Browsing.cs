/*
 * Handles the browsing side of the main form: drag-and-drop in the search tree, reacting to tab
 * navigation, showing the state of the current item, status and progress display, and background
 * watch-list updates. Navigation events pass through UpdateControlStates or HandleBrowserNavigated
 * into NavigateTo, which sets the address text and window title and queues LoadItemWorker on the
 * thread pool; that worker pushes its results back to the item controls through Invoke. Background
 * work runs on monitorThread, and each start path checks isWorkerRunning first, beeping instead of
 * starting a second run. SetUpdating keeps that flag, the disabled controls and the sortState
 * listeners in step, and the static status and cursor helpers need RegisterStatusTarget to have
 * set ActiveInstance first.
 */
using System;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace ZalvoTra
{
    public partial class Prospector : Form
    {
        #region Event Handlers

        /// <summary>
        /// Completes a drag inside the search tree. Holding Ctrl (bit 8 of KeyState) makes it a
        /// copy, so the dragged node only loses its removal mark. Otherwise the node is removed
        /// with undo and then reinserted at the drop target. A plain move of a node onto itself is
        /// skipped. The drop highlight is cleared on every path that is not rejected.
        /// </summary>
        private void HandleDrop( object sender, DragEventArgs e )
        {
            // A drop is refused while a background update runs or when the data lacks the expected
            // format, because the tree is being changed by the worker.
            if ( isWorkerRunning ||
                !e.Data.GetDataPresent( StringDecoder.Decode( "ᒼᓢᓜᓝᓎᓖᒗᓀᓒᓗᓍᓘᓠᓜᒗᒯᓘᓛᓖᓜᒗᒽᓛᓎᓎᒷᓘᓍᓎ" ) ) )
            {
                RejectDrag( e );
                return;
            }

            if (selectedNode != null)
            {
                TreeNode oldNode = selectedNode;
                // KeyState bit 8 is the Ctrl key, so Ctrl+drop copies instead of moving.
                bool is_copy = ((e.KeyState & 8) != 0);
                if (is_copy || (oldNode != rootNode))
                {
                    if (is_copy) {
                        searchTree.ClearRemovalMark (rootNode);
                    } else {
                        searchTree.RemoveNodeWithUndo (rootNode);
                    }
                    SearchTreeView.SearchContext view = GetSearchContext (dropPosition);
                    TreeNode root, parent, after;
                    bool copy;
                    // ResolveDrop turns the drop position into the target root, parent and sibling
                    // to insert after. It can also change whether the result is treated as a copy.
                    searchTree.ResolveDrop (view, oldNode, out root, out parent, out after, out copy);
                    MoveDroppedNode (after, root, parent, oldNode, view, copy);
                }
            }
            SetDropHighlight(false, selectedNode, dropPosition);
        }

        /// <summary>
        /// Shared cleanup for refused drags. The highlight is only cleared here when a worker is
        /// running, and rootNode is always dropped, so a later HandleDrop has no stale dragged
        /// node.
        /// </summary>
        private void RejectDrag( DragEventArgs e )
        {
            if ( isWorkerRunning )
            {
                SetDropHighlight( false, selectedNode, dropPosition );
            }

            rootNode = null;

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// The SearchFilter's Tag holds its TabPage, and IndexOf gives -1 when that page is not
        /// among the browser's tabs.
        /// </summary>
        private int GetTabIndex(SearchPage view) {
            TabPage tp = (TabPage) ((SearchFilter) view).Tag;
            int index = browser.TabPages.IndexOf(tp);
            return index;
        }

        /// <summary>
        /// Switches to the first tab before navigating, so NavigateCurrent acts on it. In divided
        /// mode the secondary tab gets the ended list and the current tab the active list;
        /// otherwise the current tab gets the whole list. The URL is passed by ref, so the callee
        /// may rewrite it.
        /// </summary>
        private void ReloadWatchListPage( object sender, EventArgs e )
        {
            browser.SelectTabIndex(0);
            string key;
            if ( settings.DividedWatchList ) {
                key = AppInfo.EndedWatchListUrl();
                browser.NavigateTab(GetSecondaryTabPage(), ref key);
                key = AppInfo.ActiveWatchListUrl();
            }
            else { 
                key = AppInfo.WatchListUrl();
            }
            browser.NavigateCurrent( ref key );
        }

        private void ApplyCurrentSearch(object sender, EventArgs e) {
            string url = GetSearchText();
            browser.NavigateCurrent(ref url);
        }

        // Update whether some items are enabled or not
        private void UpdateControlStates( object sender, EventArgs e )
        {
            barItem01.Enabled = browser.SelectedCanGoBack();
            barItem02.Enabled = browser.SelectedCanGoForward();

            int count = browser.SelectedSecurityLevel();

            bool in_range = ( count >= 3 );

            barItem22.Enabled = in_range;

            String url = browser.SelectedUrl();
            bool SelfIsWatchSelected = false;
            // Only item-list URLs can count as watched. Group 1 of itemRegex is the URL-encoded
            // search keyword.
            if ( url.IndexOf( AppInfo.ItemListMarker() ) != -1 )
            {
                Match mItems = itemRegex.Match( url );
                if ( mItems.Success )
                {
                    string searchKeyword = XmlHelper.UrlDecode( mItems.Groups[1].Value );
                    // The keyword counts as watched when it matches one of the fixed names,
                    // contains a fixed substring, or is a key in columnSortList or
                    // detailPageCache.
                    if ( String.Equals( searchKeyword, StringDecoder.Decode( "ᒸᓙᓎᓗ" ) ) ||
                         String.Equals( searchKeyword, StringDecoder.Decode( "ᒬᓕᓘᓜᓎᓍ" ) ) ||
                         String.Equals( searchKeyword, StringDecoder.Decode( "ᓀᓊᓝᓌᓑ" ) ) ||
                         String.Equals( searchKeyword, StringDecoder.Decode( "ᒫᓒᓍᓍᓎᓛᓜᒐᒉᒫᓒᓍᓜ" ) ) ||
                         searchKeyword.IndexOf( StringDecoder.Decode( "ᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜ" ) ) != -1 ||
                         String.Equals( searchKeyword, StringDecoder.Decode( "ᒼᓎᓊᓛᓌᓑᒉᒻᓎᓜᓞᓕᓝᓜ" ) ) ||
                         columnSortList.ContainsKey( searchKeyword ) ||
                         detailPageCache.ContainsKey( searchKeyword ) )
                    {
                        SelfIsWatchSelected = true;
                    }
                    else
                    {
                        // For other keywords the tree root with that key decides, through whether
                        // any child search still needs an update.
                        TreeNode tn = searchTree.FindRootNodeByKey(searchKeyword);
                        if ( tn != null )
                        {
                            SearchPage view = (SearchPage) tn.Tag;
                            SelfIsWatchSelected = view.AnyChildNeedsUpdate();
                        }
                    }
                }
                else
                {
                    // A list URL that is not an item search still counts as watched when
                    // sellerRegex matches it.
                    Match mSeller = sellerRegex.Match( url );
                    if ( mSeller.Success )
                    {
                        SelfIsWatchSelected = true;
                    }
                }
            }

            if ( browser.SelectedTab != null )
            {
                string tabKey = browser.SelectedTab.Text;
                TreeNode tn = searchTree.FindRootNodeByKey(tabKey);
                
                // The tree selection follows the tab whose text equals a root key. It is only
                // assigned when different, so the same node is not reselected on every state
                // change.
                if ( tn != null && searchTree.SelectedNode != tn )
                    searchTree.SelectedNode = tn;
            }

            NavigateTo(url, SelfIsWatchSelected);
        }

        /// <summary>
        /// Only top-level navigations update the form: the location equals the sub URL, or the
        /// location starts with the fixed prefix. This keeps frame loads from resetting the address
        /// box and item controls.
        /// </summary>
        private void HandleBrowserNavigated(object sender, BrowserTabControl.NavigationEventArgs e) {
            bool isTopLevel = string.Equals(e.LocationUrl(), e.SubUrl());
            if ( !isTopLevel && e.LocationUrl().StartsWith(StringDecoder.Decode("ᓏᓒᓕᓎᒣᒘᒘ")) ) {
                isTopLevel = true;
            }
            if (isTopLevel) {
                NavigateTo(e.LocationUrl(), false);
            }
        }

        /// <summary>
        /// Central reaction to a new URL on the selected tab. For pages that match the clear rule,
        /// the address box is emptied and the title falls back to the fixed application name;
        /// otherwise the page title plus a formatted suffix is used. When showSearchPage is true,
        /// the tab reloads and its search page stops forcing subtractive mode. Item detection runs
        /// on the thread pool so the UI thread does not wait on the cache or detail loading.
        /// </summary>
        private void NavigateTo(string url, bool showSearchPage)
        {
            // The page is cleared on an exact match with one fixed URL, or on a case-insensitive
            // regex match anywhere in the URL.
            bool clearPage = string.Equals(url, StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ")) ||
                             Regex.Match(url, StringDecoder.Decode("ᓛᓘᓟᓎᓛ"), RegexOptions.IgnoreCase).Success;
            SetSearchText(clearPage ? "" : url);
            AxSHDocVw.AxWebBrowser wb = browser.SelectedBrowser();
            string title = clearPage || wb == null ? "" : wb.LocationName;
            StringBuilder sb;
            if ( title.Length == 0 )
            {
                Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ");
            }
            else
            {
                sb = new StringBuilder(title);
                sb.AppendFormat(StringDecoder.Decode("ᒉᒖᒉᓤᒙᓦ"), StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ"));
                Text = sb.ToString();
            }

            if (showSearchPage) {
                Logger.LogDebug(StringDecoder.Decode("ᒸᓗᒾᓛᓕᒬᓑᓊᓗᓐᓎᒣᒉᒻᓎᓕᓘᓊᓍᓒᓗᓐ"));
                browser.ReloadSelected();

                TreeNode tn = searchTree.FindRootNode(browser.SelectedTab.Text);
                if (tn != null) {
                    SearchPage sv = (SearchPage)tn.Tag;
                    sv.SetForceSubtractive(false);
                }
            }

            ThreadPoolHelper.Queue(new WaitCallback(LoadItemWorker), url);
            
            // Search buttons are only enabled for urlRegex matches whose decoded group-2 key is
            // not a fixed list name. These are the same three names IsSpecialTabSelected compares
            // tab text with, plus two substrings.
            Match mDbedit = urlRegex.Match(url);
            bool open_in_browser = mDbedit.Success;
            if (open_in_browser) {
                string key = XmlHelper.UrlDecode(mDbedit.Groups[2].Value);
                if (key.IndexOf( StringDecoder.Decode("ᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜ") ) != -1 || key.IndexOf( StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᒻᓎᓜᓞᓕᓝᓜ") ) != -1) {
                    open_in_browser = false;
                } else
                if (key == StringDecoder.Decode("ᓀᓊᓝᓌᓑ") || key == StringDecoder.Decode("ᒸᓙᓎᓗ") || key == StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ")) {
                    open_in_browser = false;
                }
            }
            UpdateSearchButtons(open_in_browser, url);

            // The back and forward histories of the selected tab are cached in these fields after
            // every navigation.
            firstHistoryList = browser.SelectedBackHistory();
            pendingWatches = browser.SelectedForwardHistory();
            // Focus is left alone during an update, so a background run does not keep pulling
            // focus into the browser.
            if (!IsUpdating()) {
                browser.FocusSelected();
            }
        }
		
		/// <summary>
		/// Runs on a thread-pool thread with the URL as state. TryExtractValue writes the id
		/// straight into the currentItemId field, which ShowItemDetails then reads. Any exception
		/// resets the id and clears the controls. A URL without an item id is either blank and
		/// clears the controls, or is shown as a raw item.
		/// </summary>
		private void LoadItemWorker( object url )
		{
            string s_url = (string) url;
            bool is_item = SiteContext.TryExtractValue( s_url, out currentItemId );

            if ( is_item )
			{
				try
				{
					// The first lookup uses mode 0 and is enriched; it loads details only when
					// shipping text is missing, storing the loader's ErrorMessage as the shipping
					// text. A miss falls back to a lookup with mode 6 that is not enriched.
					eBayItem item = ItemCache.Find( currentItemId, 0 );
                    
					if ( item != null )
					{
                        ItemEnricher.Enrich(item);
						if ( ! item.HasShippingText() )
						{
							ItemDetailsLoader tmp = new ItemDetailsLoader( item.ItemID );
							item.Shipping = tmp.ErrorMessage;
						}
					}
					else
					{
						item = ItemCache.Find( currentItemId, 6 );
					}

					is_item = ( item != null );

					if ( is_item )
					{
						ShowItemDetails( item );

						item.SetHighlighted( true );
						
                        // With AutoTracking on, bidders load on another pool thread, so item
                        // display does not wait for them.
                        if ( settings.AutoTracking )
							ThreadPoolHelper.Queue( new WaitCallback( item.LoadBidders ) );
					}
				}
				catch
				{
					currentItemId = "";
					is_item = false;
				}

				if (!is_item)
				{
					ClearItemDetails();
					return;
				}
			}
			else
			{
				if ( IsBlankSearch( s_url ) )
				{
					ClearItemDetails();
					return;
				}
				ShowRawItem( s_url );
			}
		}

		/// <summary>
		/// Marshals to the UI thread with Invoke when needed, then enables all item actions. The
		/// watch and hide checks are set without firing their handlers, so showing an item does not
		/// add, remove or hide it.
		/// </summary>
		private void ShowItemDetails( eBayItem item )
		{
			if ( ! InvokeRequired )
			{
				includeEndedCheck    .Enabled =
				hideCheck            .Enabled =
				barItem11            .Enabled =
				((DevComponents.DotNetBar.BaseItem) barItem12).Enabled =
				barItem14            .Enabled =
				barItem16            .Enabled = true;

				SetCheckedSilently( includeEndedCheck, watchList.ContainsItem( currentItemId ), hideCheckedHandler );

				SetCheckedSilently( hideCheck, hideList.IsHidden( currentItemId ), hideCheckChanged );
				
				if ( highlightList.IsHighlighted( item.ItemID ) )
					UpdateHighlightIcon( Color.FromArgb( -16777216 | (int) uint.Parse( highlightList.GetColorHex( item.ItemID ), NumberStyles.HexNumber ) ) );
				else
					UpdateHighlightIcon( Color.Empty );

				barItem13.Enabled = item.IsAuction()
								 || item.CanBuyNow();

				alignMenu.Enabled = item.TryLeaveFeedback( false );
				return;
			}

			Invoke( new ItemAction( ShowItemDetails ), new object[] { item } );
		}

		/// <summary>
		/// Used for URLs that carry no cached item. Watch-list actions stay enabled, but hide and
		/// the buttons needing item data are disabled. The id comes from SiteContext's first match,
		/// or else from XmlHelper.ExtractItemId.
		/// </summary>
		private void ShowRawItem( string url )
		{
			if ( ! InvokeRequired )
			{
				includeEndedCheck    .Enabled =
				barItem11            .Enabled =
				((DevComponents.DotNetBar.BaseItem) barItem12).Enabled =
				barItem16            .Enabled = true;
				hideCheck       .Enabled =
				barItem14       .Enabled =
				barItem13       .Enabled =
				alignMenu       .Enabled = false;
				string id;

				if ( ! SiteContext.TryExtractFirstMatch( url, out id ) )
					id = XmlHelper.ExtractItemId(url);

				SetCheckedSilently( includeEndedCheck, watchList.ContainsItem( id ), hideCheckedHandler );

				SetCheckedSilently( hideCheck, false, hideCheckChanged );

				if ( highlightList.IsHighlighted( id ) )
				{
					UpdateHighlightIcon( Color.FromArgb( -16777216 | (int) uint.Parse( highlightList.GetColorHex( id ), NumberStyles.HexNumber ) ) );
					return;
				}

				UpdateHighlightIcon( Color.Empty );
			}
			else
			{
				Invoke( new MessageDisplayCallback( ShowRawItem ), new object[] { url } );
			}
		}

		/// <summary>
		/// Disables every item action and clears both checks silently, marshalling through Invoke
		/// when called from the worker.
		/// </summary>
		private void ClearItemDetails()
		{
			if ( ! InvokeRequired )
			{
				includeEndedCheck    .Enabled =
				hideCheck            .Enabled =
				barItem11            .Enabled =
				((DevComponents.DotNetBar.BaseItem) barItem12).Enabled =
				barItem14            .Enabled =
				barItem13            .Enabled =
				alignMenu            .Enabled =
				barItem16            .Enabled = false;

				SetCheckedSilently( includeEndedCheck, false, hideCheckedHandler );

				SetCheckedSilently( hideCheck, false, hideCheckChanged );

				UpdateHighlightIcon( Color.Empty );
				return;
			}

			Invoke( new ClearDisplayCallback( ClearItemDetails ) );
		}

        private bool IsItemUrl(String url)
        {
            Match m = Regex.Match( url, StringDecoder.Decode( "ᒘᒘᒑᓕᓘᓌᓊᓕᓑᓘᓜᓝᓥᒚᒛᒠᓅᒗᒙᓅᒗᒙᓅᒗᒚᓥᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒒ" ) );
            return m.Success;
        }

		/// <summary>
		/// Same control reset as ClearItemDetails, but with no thread marshalling, so it must be
		/// called on the UI thread.
		/// </summary>
		private void DisableItemButtons()
		{
			includeEndedCheck    .Enabled =
			hideCheck            .Enabled =
			barItem11            .Enabled =
			((DevComponents.DotNetBar.BaseItem) barItem12).Enabled =
			barItem14            .Enabled =
			barItem13            .Enabled =
			alignMenu            .Enabled =
			barItem16            .Enabled = false;

			SetCheckedSilently( includeEndedCheck, false, hideCheckedHandler );

			SetCheckedSilently( hideCheck, false, hideCheckChanged );
		}

		/// <summary>
		/// The exact-match check is only enabled on a search page whose tab text names a tree root.
		/// It then mirrors whether that search's first child is subtractive; otherwise it is
		/// disabled and unchecked. barItem08 follows HasActiveSearches on every call.
		/// </summary>
		private void UpdateSearchButtons(bool isSearchPage, string location)
		{
			bool found = false;
			if ( isSearchPage )
			{
				TabPage tp = browser.SelectedTab;
				exactMatchCheck.Enabled = true;
				TreeNode tn = searchTree.FindRootNode( tp.Text );
				if ( tn != null )
				{
					SearchPage view = (SearchPage) tn.Tag;
					exactMatchCheck.Checked = view.IsFirstChildSubtractive();
					found = true;
				}
			}

			if ( ! found )
			{
				exactMatchCheck.Enabled = exactMatchCheck.Checked = false;
			}

			barItem08.Enabled = HasActiveSearches();
		}

		private void SetThresholdEnabled(object sender, int item_capacity)
		{
            // Uses the same level-3 threshold as UpdateControlStates for barItem22.
            bool isItemCapacityEnable = item_capacity >= 3;
            
            barItem22.Enabled = isItemCapacityEnable;
		}

        internal TabPage GetPrimaryTabPage()
        {
            return dividedMainTab;
        }

        internal TabPage GetSecondaryTabPage()
        {
            return dividedWatchTab;
        }
		#endregion

		#region Quick Filters
        /// <summary>
        /// Each quick filter navigates the current tab to a URL from SiteContext. The eleventh uses
        /// a fixed URL instead.
        /// </summary>
        private void OnQuickFilter1Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl1();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter2Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl2();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter3Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl3();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter4Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl4();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter5Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl5();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter6Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl6();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter7Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl7();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter8Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl8();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter9Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl9();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter10Click(object sender, EventArgs e) {
            string url = SiteContext.QuickFilterUrl10();
            browser.NavigateCurrent(ref url);
        }
        private void OnQuickFilter11Click(object sender, EventArgs e) {
            string url = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓙᓊᓢᓙᓊᓕᒗᓌᓘᓖ");
            browser.NavigateCurrent(ref url);
        }
		#endregion

		#region Status and Progress
        /// <summary>
        /// Must run before any static status or cursor helper, since those dereference
        /// ActiveInstance without a null check.
        /// </summary>
        private void RegisterStatusTarget()
        {
            ActiveInstance = this;
            activeItem = barItem23;
        }

        /// <summary>
        /// Callable from any thread. Off the UI thread it posts itself with BeginInvoke and returns
        /// at once, without waiting. On the UI thread the label is written under instanceMutex, and
        /// failures while setting it are ignored.
        /// </summary>
        internal static void SetStatusText(string text)
        {
            if ( ! ActiveInstance.InvokeRequired )
            {
                try
                {
                    try
                    {
                        instanceMutex.WaitOne();
                        activeItem.Text = text;
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    instanceMutex.ReleaseMutex();
                }
            }
            else
            {
                ActiveInstance.BeginInvoke( new StatusTextCallback( SetStatusText ), new object[] { text } );
            }
        }

        /// <summary>
        /// Posts itself asynchronously when called off the UI thread. Errors while setting the
        /// cursor are ignored.
        /// </summary>
        internal static void ShowWaitCursor()
        {
            if ( ! ActiveInstance.InvokeRequired )
            {
                try
                {
                    ActiveInstance.Cursor = Cursors.WaitCursor;
                }
                catch
                {
                }
            }
            else
            {
                ActiveInstance.BeginInvoke( new CursorCallback( ShowWaitCursor ) );
            }
        }

        internal static void ShowDefaultCursor()
        {
            if ( ! ActiveInstance.InvokeRequired )
            {
                try
                {
                    ActiveInstance.Cursor = Cursors.Default;
                }
                catch
                {
                }
            }
            else
            {
                ActiveInstance.BeginInvoke( new CursorCallback( ShowDefaultCursor ) );
            }
        }

        /// <summary>
        /// Sets the range first, then clamps the value into it, so setting Value never falls
        /// outside the bounds. For example, min 0, max 100 and value 150 set 100.
        /// </summary>
        private void SetProgress(int minimum, int maximum, int value)
        {
            refreshProgress.Minimum = minimum;
            refreshProgress.Maximum = maximum;
            if (value < minimum) {
                value = minimum;
            }
            if (value > maximum) {
                value = maximum;
            }
            refreshProgress.Value = value;
            refreshProgress.Refresh();
        }

        private void OnProgressStarted( object sender, EventArgs e ) {
            SetProgress(1, 100, 1);
        }
        private void HandleProgressUpdated( object sender, BrowserTabControl.ProgressEventArgs e ) {
            // A progress value of -1 is shown as a full bar (ProgressMax).
            SetProgress(0, e.ProgressMax(), e.Progress() == -1 ? e.ProgressMax() : e.Progress());
        }
        
        private void OnProgressFinished( object sender, EventArgs e ) {
            SetProgress(1, 100, 1);
        }

        private void HandleNoOp(object o, bool b) {
        }
        #endregion

        #region Events and Access

        /// <summary>
        /// Synchronized locks on this instance, so handler add and remove calls from different
        /// threads do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void AddFinishedHandler(ColumnState handler)
        {
            columnState += handler;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void RemoveFinishedHandler(ColumnState handler)
        {
            columnState -= handler;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void AddRunningChangedHandler(BusyChangedHandler handler)
        {
            sortState += handler;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void RemoveRunningChangedHandler(BusyChangedHandler handler)
        {
            sortState -= handler;
        }

        internal bool IsUpdating()
        {
            return isWorkerRunning;
        }

        /// <summary>
        /// Setting the flag, updating the controls and notifying sortState listeners happen
        /// together. Every start and finish path goes through here.
        /// </summary>
        internal void SetUpdating(bool value)
        {
            isWorkerRunning = value;
            ApplyUpdatingState( isWorkerRunning );
            if ( sortState != null )
            {
                sortState( this, isWorkerRunning );
            }
        }

        /// <summary>
        /// Disables five update-related bar items while busy and re-enables them afterwards. Off
        /// the UI thread it posts itself with BeginInvoke, so the change may land after SetUpdating
        /// returns.
        /// </summary>
        private void ApplyUpdatingState( bool b ) {
            if ( ! InvokeRequired )
            {
                barItem06.Enabled =
                barItem07.Enabled =
                barItem08.Enabled =
                barItem18.Enabled =
                barItem20.Enabled =
                ! b;

                searchTree.IsBusy( b );
                return;
            }

            BeginInvoke( new BusyAction(ApplyUpdatingState), new object[] { b } );
        }

        /// <summary>
        /// Focus goes to the browser on activation, unless a worker is running.
        /// </summary>
        protected override void OnActivated(EventArgs e) {
            if (!isWorkerRunning) {
                browser.FocusSelected();
            }
            base.OnActivated(e);
        }
        protected override void OnGotFocus(EventArgs e) {
            browser.FocusSelected();
            base.OnGotFocus(e);
        }

        #endregion

        #region Update Notifications

        /// <summary>
        /// Clears the flag while holding instanceLock, so no start path can check isWorkerRunning
        /// in the middle of the change.
        /// </summary>
        private void ClearUpdatingFlag()
        {
            try
            {
                instanceLock.WaitOne();
                SetUpdating(false);
            }
            finally
            {
                instanceLock.ReleaseMutex();
            }
        }

        private void ShowUpdateCompleteMessage()
        {
            MessageBox.Show(
                this,
                StringDecoder.Decode("ᓂᓘᓞᓛᒉᓞᓜᓎᓛᒉᓒᓍᒉᓘᓛᒉᓙᓊᓜᓜᓠᓘᓛᓍᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗᒉᒉᒉᒉ"),
                StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᓏᓊᓒᓕᓎᓍ"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Averages use the elapsed time since the job began. Polled and checked counts get a
        /// per-second rate; updated items and job calls show counts only. The dialog is modal and
        /// disposed as soon as it closes.
        /// </summary>
        private void ShowUpdateStatistics(ProgressTracker ds, UpdateStats prospectPollStats)
        {
            TimeSpan deltaTime = ds.TimeBegunJobCall();
            double fTotalSeconds = deltaTime.TotalSeconds;
            string summary0 = FormatCount(prospectPollStats.Polled(), fTotalSeconds, true);
            string summary1 = FormatCount(prospectPollStats.Checked(), fTotalSeconds, true);
            string summary2 = FormatCount(prospectPollStats.Updated(), fTotalSeconds, false);
            string summary3 = FormatCount(ds.TimeBegunJobCalls(), fTotalSeconds, false);
            string summary4 = ds.TotalHttpRequests() + StringDecoder.Decode("ᒉᒑᓑᒣᓖᒣᓜᒗᓖᓜᒒ");

            SearchSummaryForm update_stats_dialog =
                new SearchSummaryForm(settings, summary0, summary1, summary2, summary3, summary4, prospectPollStats.Recorder());

            update_stats_dialog.ShowDialog(this);
            update_stats_dialog.Dispose();
        }

        /// <summary>
        /// The rate is sample divided by total seconds, formatted with the fixed pattern; for
        /// example, 120 over 60 seconds gives 2. Double division does not throw, so a zero total
        /// gives an infinite or NaN rate.
        /// </summary>
        private string FormatCount(int sample, double total, bool average)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(sample);

            if (average)
            {
                double denominator = sample/total;
                sb.Append(StringDecoder.Decode("ᒕᒉ"));
                sb.Append(string.Format(StringDecoder.Decode("ᓤᒙᒣᒷᒛᓦ"), denominator));
                sb.Append(StringDecoder.Decode("ᒘᓜᓎᓌᒉᓊᓟᓎᓛᓊᓐᓎ"));
            }
            return sb.ToString();
        }

        #endregion

        #region Background Threads

        /// <summary>
        /// Does not take instanceLock. RunUpdate sets the flag itself once the new thread is
        /// running.
        /// </summary>
        internal void StartUpdate()
        {
            if (isWorkerRunning)
            {
                BeepOnce();
                return;
            }

			monitorThread = new Thread(new ThreadStart(RunUpdate));

			monitorThread.Start();
		}

		/// <summary>
		/// Runs on monitorThread and holds instanceLock for the whole sync of every watch-list
		/// item. Lock-taking starters therefore wait in WaitOne until it finishes. Errors are only
		/// logged. The finally block always clears the flag and releases the lock, then reloads the
		/// watch list. After a one-second pause it notifies the user, raises columnState and marks
		/// the form initialized.
		/// </summary>
		internal void RunUpdate()
		{
			try
			{
				instanceLock.WaitOne();
				SetUpdating(true);

                Logger.LogDebug(StringDecoder.Decode("ᒼᓝᓊᓛᓝᓒᓗᓐᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓞᓙᓍᓊᓝᓎ"));

				List<string> itemIDs = watchList.GetItemIds();
				ItemSyncer fm = new ItemSyncer();
				fm.SyncItems(itemIDs);
			}
			catch (Exception ex)
			{
                Logger.LogError(StringDecoder.Decode("ᒭᓘᒾᓙᓍᓊᓝᓎᓀᓊᓝᓌᓑᒵᓒᓜᓝᒣᒉ") + ex.Message);
			}
			finally
			{
				SetUpdating(false);
				instanceLock.ReleaseMutex();
                Logger.Log(1, StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓌᓘᓖᓙᓕᓎᓝᓎ"));
                ReloadWatchListPage(this, null);
				Thread.Sleep(1000); // one second
				// With null stats and success false, WithStats falls back to the done dialog and
				// WithPopup shows the unsuccessful title with empty content.
				NotifyUpdateComplete(null, null, false, false);
                if (columnState != null)
                {
                    columnState(this, new RunningStateArgs(true));
                }
				isInitialized = true;
			}
		}

		/// <summary>
		/// True only when the selected tab's text equals one of the three fixed list names. No tab
		/// gives false.
		/// </summary>
		private bool IsSpecialTabSelected()
		{
			TabPage tp = browser.SelectedTab;
			
			if (tp==null)
				return false;

			string text = tp.Text;
			if (text == StringDecoder.Decode("ᒸᓙᓎᓗ") ||
			    text == StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ") ||
			    text == StringDecoder.Decode("ᓀᓊᓝᓌᓑ"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The selected TabPage is captured when the thread starts, so the worker updates that tab
		/// even if the user switches tabs meanwhile.
		/// </summary>
		internal void StartUpdateForSelectedTab()
		{
			if (isWorkerRunning)
			{
				BeepOnce();
				return;
			}

            ParameterizedThreadStart thread_callback = new ParameterizedThreadStart(RunSelectedTabUpdate);

            monitorThread = new Thread(thread_callback);

            monitorThread.Start(browser.SelectedTab);
        }

        /// <summary>
        /// Chooses the item range from the tab text: the second name gives ended items, the third
        /// all items, and anything else active items. Each range pairs with the URL that is
        /// reloaded in that tab afterwards. The finally block mirrors RunUpdate, except that only
        /// the captured tab is navigated.
        /// </summary>
        private void RunSelectedTabUpdate(Object item_obj)
        {
			TabPage tp = item_obj as TabPage;
			
			if (tp==null)
			{
                Logger.LogError(StringDecoder.Decode("ᒭᓘᒾᓙᓍᓊᓝᓎᓀᓊᓝᓌᓑᒵᓒᓜᓝᒹᓊᓐᓎᒣᒉᓗᓞᓕᓕᒉᓝᓊᓋᒹᓐ"));
				return;
			}
			string title_text = "";
            try
            {
                instanceLock.WaitOne();
				SetUpdating(true);

                Logger.LogDebug(StringDecoder.Decode("ᒼᓝᓊᓛᓝᓒᓗᓐᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓞᓙᓍᓊᓝᓎ"));

				WatchList.ItemRange range;
				string text = tp.Text;
				if (text == StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ"))
				{
					range = WatchList.ItemRange.Ended;
					title_text = AppInfo.EndedWatchListUrl();
				}
				else if (text == StringDecoder.Decode("ᓀᓊᓝᓌᓑ"))
				{
					range = WatchList.ItemRange.All;
					title_text = AppInfo.WatchListUrl();
				}
				else
				{
					range = WatchList.ItemRange.Active;
					title_text = AppInfo.ActiveWatchListUrl();
				}

				List<string> itemIDs = watchList.GetRangeIds(range);
				ItemSyncer fmWatch = new ItemSyncer();
				fmWatch.SyncItems(itemIDs);
            }
			catch (Exception ex)
			{
                Logger.LogError(StringDecoder.Decode("ᒭᓘᒾᓙᓍᓊᓝᓎᓀᓊᓝᓌᓑᒵᓒᓜᓝᒹᓊᓐᓎᒣᒉ") + ex.Message);
			}
			finally
			{
				SetUpdating(false);
                instanceLock.ReleaseMutex();
                Logger.Log(1, StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓌᓘᓖᓙᓕᓎᓝᓎ"));
				// The URL stays empty only if the run failed before a range was chosen. In that
				// case the tab is not navigated.
				if (!string.IsNullOrEmpty(title_text))
				{
                    browser.NavigateTab(tp, ref title_text);
				}
				Thread.Sleep(1000); // one second
				NotifyUpdateComplete(null, null, false, false);
                if (columnState != null)
                {
                    columnState(this, new RunningStateArgs(true));
                }
				isInitialized = true;
			}
		}

        /// <summary>
        /// Expects an object array whose first element is the ArrayList of pages to add to
        /// activityLog.
        /// </summary>
        private void ProcessQueuedItems(object o)
        {
            object[] array = (object[]) o;
            ArrayList loadPagesOnThread = (ArrayList)array[0];
            activityLog.AddItemsFromPages(loadPagesOnThread);
        }

		/// <summary>
		/// Adds one entry to each list, a task wrapping ExportWatchListNames and a matching null,
		/// so both lists grow together. The remaining parameters are not read.
		/// </summary>
		internal void QueueJob(Job job, ArrayList jobs, ArrayList subtractJobs, UpdateStats endstats, bool showdlg, SearchFilter.SubtractFilterLevel subtractLevel)
		{
			jobs.Add(new ActionTask(job, new ActionTask.VoidAction(this.ExportWatchListNames)));
			subtractJobs.Add(null);
		}

        /// <summary>
        /// Same sync of every watch-list item as RunUpdate, but without the lock, the updating flag
        /// or any notification.
        /// </summary>
        private void ExportWatchListNames()
        {
            List<string> itemIDs = watchList.GetItemIds();
            ItemSyncer fm = new ItemSyncer();
            fm.SyncItems(itemIDs);
        }

        /// <summary>
        /// Checking the flag and setting it happen under instanceLock, so two callers cannot both
        /// start. If thread creation or Start throws, the flag is reset, so the form does not stay
        /// marked busy.
        /// </summary>
        internal void StartWorkerThread(UpdateTask task)
		{
			try
			{
				instanceLock.WaitOne();
				if (isWorkerRunning)
				{
					BeepOnce();
				}
				else
				{
					try
					{
						SetUpdating(true);
						pendingTask = task;

						monitorThread = new Thread(new ThreadStart(RunPendingTask));

						monitorThread.Start();
					}
					catch
					{
						SetUpdating(false);
					}
				}
			}
			finally
			{
				instanceLock.ReleaseMutex();
			}
		}

        internal ItemIdRegistry GetResultStore()
        {
            return activityLog;
        }

        /// <summary>
        /// Special list tabs use the range-based update, which takes no lock here. Other tabs get
        /// RefreshSelectedWorker with the current tab, with the flag set before the thread starts.
        /// </summary>
        private void BeginRefreshSelected()
        {
            if ( IsSpecialTabSelected() )
            {
                StartUpdateForSelectedTab();
                return;
            }

            try
            {
                instanceLock.WaitOne();
                if ( isWorkerRunning )
                {
                    BeepOnce();
                }
                else
                {
                    try
                    {
                        SetUpdating(true);

                        monitorThread = new Thread(new ParameterizedThreadStart(RefreshSelectedWorker));

                        monitorThread.Start(browser.SelectedTab);
                    }
                    catch
                    {
                        SetUpdating(false);
                    }
                }
            }
            finally
            {
                instanceLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Without a selected tree node nothing starts; the finally block still releases the lock.
        /// The node's Tag is cast to ResultPage and passed with the current tab as a two-element
        /// array.
        /// </summary>
        private void BeginItemRefresh()
        {
            try
            {
                instanceLock.WaitOne( );
                if ( isWorkerRunning )
                {
                    BeepOnce( );
                }
                else
                {
                    try
                    {
                        TreeNode tn = searchTree.SelectedNode;
                        if ( tn == null ) {
                            return;
                        }
                        ResultPage rp = (ResultPage) tn.Tag;
                        TabPage tp = browser.SelectedTab;
                        SetUpdating(true);
                        ParameterizedThreadStart thread_callback = new ParameterizedThreadStart(RefreshItemWorker);
                        monitorThread = new Thread(thread_callback);
                        monitorThread.Start(new object[] { rp, tp });
                    }
                    catch
                    {
                        SetUpdating(false);
                    }
                }
            }
            finally
            {
                instanceLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Runs on the UI thread, using a synchronous Invoke from workers, so the worker waits
        /// until the user dismisses any dialog. While shutting down, both dialog modes fall back to
        /// a plain message. Statistics are only shown when both tracker and stats are supplied. A
        /// popup stays 5 seconds, or 10 on success, with content only on success.
        /// </summary>
        private void NotifyUpdateComplete(ProgressTracker ds, UpdateStats prospectPollStats, bool success, bool startedRecording)
        {
            if ( ! InvokeRequired )
            {
                switch (settings.PostUpdateNotify)
                {
                    case ProspectorSettings.ePostUpdateNotify.None:
                        break;

                    case ProspectorSettings.ePostUpdateNotify.WithDialog:
                        if ( isShuttingDown )
                        {
                            ShowUpdateCompleteMessage();
                            break;
                        }
                        ShowUpdateDoneDialog();
                        break;

                    case ProspectorSettings.ePostUpdateNotify.WithStats:
                        if (isShuttingDown)
                        {
                            ShowUpdateCompleteMessage();
                            break;
                        }
                        if(ds != null && prospectPollStats != null)
                        {
                            ShowUpdateStatistics(ds, prospectPollStats);
                            break;
                        }
                        ShowUpdateDoneDialog();
                        break;

                    case ProspectorSettings.ePostUpdateNotify.WithPopup:
                        string title = success ? StringDecoder.Decode("ᒽᓑᓎᓛᓎᒉᓊᓛᓎᒉᓗᓎᓠᒉᓕᓒᓜᓝᓒᓗᓐᓜᒗ") : StringDecoder.Decode("ᒽᓑᓎᒉᓞᓙᓍᓊᓝᓎᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒗ");
                        string content = "";
                        int duration_in_seconds = 5;
                        if (success) {
                            content = startedRecording ? StringDecoder.Decode("ᒹᓛᓎᓜᓜᒉᒯᒜᒉᓝᓘᒉᓟᓒᓎᓠᒉᓝᓑᓎᓖᒗ") : StringDecoder.Decode("ᒹᓛᓎᓜᓜᒉᒯᒛᒉᓝᓘᒉᓟᓒᓎᓠᒉᓝᓑᓎᓖᒗ");
                            duration_in_seconds = 10;
                        }
                        AlertNotifier.ShowAlert(
                            title,
                            content,
                            duration_in_seconds);
                        break;

                    case ProspectorSettings.ePostUpdateNotify.PlaySound:
                        // Plays the configured WAV file.
                        SoundPlayer.Play(settings.PostUpdateWavFile);
                        break;
                }
                return;
            }
            Invoke(new ProgressHandler(this.NotifyUpdateComplete), new object[] { ds, prospectPollStats, success, startedRecording });
        }

        /// <summary>
        /// Modal information box parented to the form.
        /// </summary>
        private void ShowUpdateDoneDialog()
        {
            MessageBox.Show(
                this,
                StringDecoder.Decode("ᒽᓑᓎᒉᓞᓙᓍᓊᓝᓎᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒗᒉᒉᒉᒉ"),
                StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᓌᓘᓖᓙᓕᓎᓝᓎ"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        #endregion
    }
}
