using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using eBay.Service.Core.Soap;

namespace ZalvoTra
{
   /// <summary>
   /// Main form for application
   /// </summary>
   public partial class Prospector : System.Windows.Forms.Form
   {

      /// <summary>
      /// Returns whether any search page holds an updated result page
      /// </summary>
      /// <returns></returns>
      private bool HasActiveSearches()
      {
         // While an update runs, this reports no active searches, whatever the flags say.
         if (this.IsUpdating())
            return false;

         if (searchTree.Nodes == null)
            return false;

         SearchPage sp;

         // Every root node's Tag must be a SearchPage; any other type throws on the cast.
         foreach(TreeNode page_node in searchTree.Nodes)
         {
            sp = (SearchPage)page_node.Tag;
            
            foreach(ResultPage child in sp.Children)
            {
               // Stops at the first result page flagged as updated.
               if (child.UpdatedFlag)
                  return true;
            }
         }

         return false;
      }

      #region " Toolbar Handling Methods "

      private void OpenTabInBrowser(object sender, System.EventArgs e)
      {
         if (this.IsUpdating())
            return;

         // Runs before the selected tab is read, so anything it changes in the browser is seen
         // below.
         if (searchTree.ContainsFocus)
         {
            this.NodeFocusReceived();
         }

         string caption = browser.SelectedTab.Text;
         // Captions matching PatternHolder are never sent to the search URL.
         if (AppPaths.PatternHolder.Match(caption).Success)
            return;

         string seq_str = AppInfo.GetSearchUrl() + StringDecoder.Decode("ᒏᓒᓍᒦ") + XmlHelper.Encode(caption);
         // Passed by reference, so the call may change the string.
         browser.NavigateCurrent(ref seq_str);
      }

      private void NavigateHome(object sender, System.EventArgs e)
      {
         if (this.IsUpdating())
            return;

         if (searchTree.ContainsFocus)
         {
            this.NodeFocusReceived();
         }

         string ebay_find = AppInfo.GetHomeUrl();
         browser.NavigateCurrent(ref ebay_find);
      }
 
      private void AddSearch(object sender, System.EventArgs e)
      {
         // Adding is refused with a beep while an update runs.
         if (this.IsUpdating())
         {
            this.BeepOnce();
            return;
         }

         NewSearchDialog dlg = new NewSearchDialog(searchTree);
         DialogResult r = dlg.ShowDialog();

         if (r == DialogResult.OK)
         {
            SearchPage sp = new SearchPage(dlg.GetSearchPageText(), dlg.GetSelectedIconChoice(),
                                dlg.GetSelectedIconFile(), dlg.GetBackgroundColor(), dlg.GetFormatColors(),
                                dlg.GetUseParentFont(), dlg.GetNameFont(), dlg.GetNameFontAutoSize(),
                                dlg.GetDescFont(), dlg.GetDescFontAutoSize(), 
                                dlg.GetValueFont(), dlg.GetValueFontAutoSize(), 
                                dlg.GetMiscTextFont(), dlg.GetMiscTextFontAutoSize(), 
                                dlg.GetExtraText1Font(), dlg.GetExtraText1FontAutoSize(), 
                                dlg.GetUseCondensedListingTable(), dlg.GetListingTableRowHeight());
            // The tree node comes first, then a tab with the same text and colour. The tab is
            // stored as the page's tag, which the import code later uses to find and remove it.
            searchTree.AddPageNode(sp);
            TabPage page = browser.AddTab(dlg.GetSearchPageText(), dlg.GetBackgroundColor());
            ((SearchFilter)sp).SetTag(page);
            searchTree.Focus();
         }
         // Disposed whether or not the dialog was accepted.
         dlg.Dispose();
      }

      private void AddBookmark(object sender, System.EventArgs e)
      {
         if (this.IsUpdating())
         {
            this.BeepOnce();
            return;
         }

         BookmarkEditForm dlg = new BookmarkEditForm(searchTree, browser);
         DialogResult r = dlg.ShowDialog();

         if (r == DialogResult.OK)
         {
            BookmarkPage sp = new BookmarkPage(dlg.GetName(), dlg.GetUrl());
            // Bookmark pages sit among the root nodes as SearchPage, so code that casts root tags
            // to SearchPage covers them too.
            searchTree.AddPageNode((SearchPage)sp);
            // This AddTab overload takes the URL in place of a background colour.
            TabPage page = browser.AddTab(dlg.GetName(), dlg.GetUrl());
            ((SearchFilter)sp).SetTag(page);
            searchTree.Focus();
         }
         dlg.Dispose();
      }

      private void EditSearch(object sender, System.EventArgs e)
      {
         bool bValidInstance;
         bool bUsingNodeFocus = false;

         // If ItemLookup fails, nothing is valid. With the tree focused, a node must be selected.
         // Otherwise the current tab must not carry one of three fixed captions.
         if (!this.ItemLookup())
         {
            bValidInstance = false;
         }
         else if (searchTree.ContainsFocus)
         {
            bUsingNodeFocus = true;
            bValidInstance = (searchTree.SelectedNode != null);
         }
         else
         {
            string caption = browser.SelectedTab.Text;
            bValidInstance = ((!String.Equals(caption, StringDecoder.Decode("ᓀᓊᓝᓌᓑ")))
                              && (!String.Equals(caption, StringDecoder.Decode("ᒸᓙᓎᓗ"))) 
                              && (!String.Equals(caption, StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ"))));
         }

         if (!bValidInstance)
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;

         // The group always goes under a root node, found either by walking up from the tree
         // selection or by tab caption.
         if (bUsingNodeFocus)
         {
            TreeNode node = searchTree.SelectedNode;
            selected_node = searchTree.GetRootNode(node);
         }
         else
         {
            string caption = browser.SelectedTab.Text;
            selected_node = searchTree.FindRootNode(caption);
         }
         SearchGroupDialog dlg = new SearchGroupDialog(searchTree, selected_node);
         DialogResult r = dlg.ShowDialog();

         if (r == DialogResult.OK)
         {
            SearchGroup group = new SearchGroup(dlg.GetSearchText(), dlg.GetThumbnails(),
                dlg.GetSortOrder(), dlg.GetAlwaysTrue(), dlg.GetSubtractive(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(),
                dlg.GetMinimumBids(), dlg.GetMaximumBids(),
                dlg.GetPictureRestriction(), dlg.GetNewOnly(),
                dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(),
                dlg.GetEnding(), dlg.GetMemo());
            searchTree.AddGroupNode(selected_node, group);
            // Refreshed after the group is added, so its state includes the new group.
            this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         dlg.Dispose();
      }

      private void AddItemSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         // ShowSearchEditor returns None with both outputs null when nothing is selected or an
         // update runs. selected_node is therefore used only after OK.
         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.ItemSearch, 
                                                    out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            // Arguments are positional and must match the ItemSearch constructor order. Several
            // neighbouring values share types, so a swap may still compile.
            Search s = new ItemSearch(dlg.GetSearchText(), dlg.GetSearchDescriptions(),
                dlg.GetExactMatch(), dlg.GetIncludeEnded(), dlg.GetKeywordMode(),
                dlg.GetCategoryId(), dlg.GetCompletedOnly(), dlg.GetCondition(),
                dlg.GetListingType(), dlg.GetBuyItNowOnly(), dlg.GetGalleryOnly(),
                dlg.GetFreeShipping(), dlg.GetLocalSearch(), dlg.GetPostalCode(),
                dlg.GetMaxDistance(), dlg.GetLocatedIn(), dlg.GetAvailableTo(),
                dlg.GetSiteId(), dlg.GetSellerFilter(), dlg.GetCurrency(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPaymentFilter(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, (Search) s);
            // selected_node is a page or a group; only a page node is refreshed here.
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         // dlg stays null when the editor refused before building a dialog.
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddStoresSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.StoresSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = new StoresSearch(dlg.GetSearchText(), dlg.GetSearchDescriptions(),
                dlg.GetExactMatch(), dlg.GetKeywordMode(), dlg.GetAvailableTo(),
                dlg.GetSiteId(), dlg.GetCurrency(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, (Search) s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddProductIdSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.ProductIdSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = new ProductIdSearch(dlg.GetSearchText(), dlg.GetProductIdType(),
                dlg.GetProductId(), dlg.GetCondition(),
                dlg.GetListingType(), dlg.GetBuyItNowOnly(), dlg.GetGalleryOnly(),
                dlg.GetFreeShipping(), dlg.GetLocalSearch(), dlg.GetPostalCode(),
                dlg.GetMaxDistance(), dlg.GetLocatedIn(), dlg.GetAvailableTo(),
                dlg.GetSiteId(), dlg.GetSellerFilter(), dlg.GetCurrency(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPaymentFilter(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, (Search) s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddSellerSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.SellerSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = (Search) new SellerSearch(dlg.GetSearchText(), dlg.GetSellerIds(),
                dlg.GetSellerOptions(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddBidderSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.BidderSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = (Search) new BidderSearch(dlg.GetSearchText(), dlg.GetBidderId(),
                dlg.GetBidderOptions(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddCategorySearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.CategorySearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = (Search) new CategorySearch(dlg.GetSearchText(), dlg.GetCategoryId(),
                dlg.GetCondition(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddCapturedSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.CapturedSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = (Search) new CapturedSearch(dlg.GetSearchText(), dlg.GetCapturedQuery(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(), dlg.GetMinimumBids(),
                dlg.GetMaximumBids(), dlg.GetPictureRestriction(),
                dlg.GetEnding(), dlg.GetNewOnly(), dlg.GetInclude(), dlg.GetExclude(),
                dlg.GetMustMatch(), dlg.GetMustNotMatch(), dlg.GetSellerExclusions(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.EndingTimeInMinutes(),
                dlg.GetMemo(), true, dlg.GetSubtractive());
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddHalfSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.HalfSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            // HalfSearch, RssSearch and AmazonSearch take no subtractive flag, unlike the other
            // search types.
            Search s = (Search) new HalfSearch(dlg.GetSearchText(), dlg.GetHalfSearchType(), dlg.GetHalfCategory(),
                dlg.GetMinimumPrice(), dlg.GetMaximumPrice(),
                dlg.GetSortOrder(), dlg.GetThumbnails(),
                dlg.GetMemo(), true);
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddRssSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.RssSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = (Search) new RssSearch(dlg.GetSearchText(), dlg.GetFeedUrl(),
                dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.GetMemo(), true);
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      private void AddAmazonSearch(object sender, System.EventArgs e)
      {
         if (!this.ItemLookup())
         {
            this.BeepOnce();
            return;
         }

         TreeNode selected_node;
         SearchCriteria dlg;

         DialogResult r = this.ShowSearchEditor(AppPaths.SearchSource.AmazonSearch, 
                                                     out selected_node, out dlg);
         if (r == DialogResult.OK)
         {
            Search s = (Search) new AmazonSearch(dlg.GetSearchText(), dlg.GetAmazonAssociateId(),
               dlg.GetAmazonAccessKey(), dlg.GetAmazonLocale(), dlg.GetAmazonSearchIndex(),
               dlg.GetAmazonSort(), dlg.GetAmazonKeywords(), dlg.GetAmazonBrowseNode(),
               dlg.GetAmazonMerchant(), dlg.GetMinimumPrice(), dlg.GetMaximumPrice(),
               dlg.GetSortOrder(), dlg.GetThumbnails(), dlg.GetMemo(), true);
            searchTree.AddSearchNode(selected_node, s);
            if (selected_node.Tag is SearchPage)
               this.RefreshNodeState(selected_node);
            searchTree.Focus();
         }
         if (dlg != null)
            dlg.Dispose();
      }

      #endregion

      /// <summary>
      /// The caller owns the returned dialog and must dispose it. The node returned is the page or
      /// group that the new search goes under.
      /// </summary>
      private DialogResult ShowSearchEditor(AppPaths.SearchSource search_type, out TreeNode node, out SearchCriteria dlg)
      {
         // Cleared first so callers can test dlg for null after every early return.
         node = null;
         dlg = null;

         TreeNode selected_node = searchTree.SelectedNode;

         bool is_valid_instance = (selected_node != null && !this.IsUpdating());

         if (!is_valid_instance)
         {
            this.BeepOnce();
            return DialogResult.None;
         }

         TreeNode sel_node_p = searchTree.SelectedNode;
         SearchFilter p = (SearchFilter)sel_node_p.Tag;

         // A selected search is not a container, so its parent receives the new search as a
         // sibling.
         if ((p is SearchPage) || (p is SearchGroup))
            node = sel_node_p;
         else
            node = sel_node_p.Parent;

         CategoryCatalog catalog = CategoryCatalog.GetInstance();
         DialogResult r = DialogResult.None;

         try
         {
            // The catalog lock is held for the whole modal dialog. It is released in finally, even
            // when construction or the dialog throws.
            CategoryCatalog.AcquireLock();

            dlg = new SearchCriteria(search_type, catalog, browser.SelectedUrl(),
                                                        searchTree, node);
            r = dlg.ShowDialog();
         }
         finally
         {
            CategoryCatalog.ReleaseLock();
         }
         
         return r;
      }

      private void SetViewMode(object sender, System.EventArgs e)
      {
         MenuItem item = sender as MenuItem;
         // Choosing the mode already checked does nothing, which avoids a needless reload.
         if ((item == null) || (((item.Checked)))) return;

         bool bIsList = (item == menuItem040);
         bool bIsReport = (item == menuItem042);
         bool bIsTile = (item == menuItem041);

         // The three items act as radio buttons: only the chosen one stays checked.
         menuItem040.Checked = bIsList;
         menuItem041.Checked = bIsTile;
         menuItem042.Checked = bIsReport;

         Formatters.ItemState view_mode;

         // Any item other than menuItem040 and menuItem042 means Tile.
         if (bIsList)
            view_mode = Formatters.ItemState.List;
         else if (bIsReport)
            view_mode = Formatters.ItemState.Report;
         else
            view_mode = Formatters.ItemState.Tile;

         // The mode is set before the pages are marked and the tab reloaded, so the reload uses
         // the new mode.
         Formatters.SetMode(view_mode);
         
         this.RefreshAllPages();

         browser.ReloadSelected();
         browser.FocusSelected();
      }

      private void RefreshAllPages()
      {
         SearchPage sp;
         foreach(TreeNode p in searchTree.Nodes)
         {
            // Every root node must hold a SearchPage. Callers reload the selected tab only after
            // this flag is set on each one.
            sp = (SearchPage) p.Tag;
            sp.SetForceSubtractive(true);
         }
      }

      private void SetSmallThumbnails(object sender, System.EventArgs e)
      {
         this.ApplyThumbnailSize(ProspectorSettings.eThumbnailSize.Small);
      }

      private void SetMediumThumbnails(object sender, System.EventArgs e)
      {
         this.ApplyThumbnailSize(ProspectorSettings.eThumbnailSize.Medium);
      }

      private void SetLargeThumbnails(object sender, System.EventArgs e)
      {
         this.ApplyThumbnailSize(ProspectorSettings.eThumbnailSize.Large);
      }

      private void ApplyThumbnailSize(ProspectorSettings.eThumbnailSize new_size)
      {
         // Picking the current size changes nothing and skips the reload.
         if (settings.ThumbnailSize != new_size)
         {
            settings.ThumbnailSize = new_size;
            
            this.RefreshAllPages();

            browser.ReloadSelected();
            browser.FocusSelected();
         }
      }

      private void ToggleSearchBar(object sender, System.EventArgs e)
      {
         bool bIsVisible = bar03.Visible;
         bar03.Visible = !bIsVisible;
      }

      private void ToggleBookmarkBar(object sender, System.EventArgs e)
      {
         bool bIsVisible = bar04.Visible;
         bar04.Visible = !bIsVisible;
      }

      private void ToggleGroupBar(object sender, System.EventArgs e)
      {
         bool bIsVisible = bar05.Visible;
         bar05.Visible = !bIsVisible;
      }

      private void ToggleStatusBar(object sender, System.EventArgs e)
      {
         bool bIsVisible = bar06.Visible;
         bar06.Visible = !bIsVisible;
      }

      private void ToggleFilterBar(object sender, System.EventArgs e)
      {
         bool bIsVisible = bar07.Visible;
         bar07.Visible = !bIsVisible;
      }

      private void ToggleHidePanel(object sender, System.EventArgs e)
      {
         bool bIsVisible = statusBar.Visible;
         // If a hidden bar has AutoHide on, AutoHide is turned off first, so showing the bar
         // leaves it shown.
         if (!bIsVisible && statusBar.AutoHide)
            statusBar.AutoHide = false;
         statusBar.Visible = !bIsVisible;
      }

      private void ToggleTipBar(object sender, System.EventArgs e)
      {
         extraBar.Visible = !(extraBar.Visible);
      }

      private void ToggleSidePanel(object sender, System.EventArgs e)
      {
         bar08.Visible = !(bar08.Visible);
      }

      private void ToggleWatchPanel(object sender, System.EventArgs e)
      {
         bar09.Visible = !(bar09.Visible);
      }

      private void ToggleLockToolbars(object sender, System.EventArgs e)
      {
         // Reads the old locked flag before flipping it. Unlocked toolbars get
         // SetToolbarsDockable(true), then the flag becomes true, so the bars and the setting
         // agree.
         this.SetToolbarsDockable(!settings.ToolbarsLocked);
         settings.ToolbarsLocked = !settings.ToolbarsLocked;
      }

      private void SetToolbarsDockable(bool bIsLocked)
      {
         // Locked means no undocking and no grab handle; unlocked restores the double handle.
         bar01.CanUndock = bar02.CanUndock = 
         bar04.CanUndock = bar05.CanUndock =
         bar06.CanUndock = bar07.CanUndock =
         bar03.CanUndock = !bIsLocked;

         bar01.GrabHandleStyle = bar02.GrabHandleStyle = 
         bar04.GrabHandleStyle = bar05.GrabHandleStyle = 
         bar06.GrabHandleStyle = bar07.GrabHandleStyle =
         bar03.GrabHandleStyle = bIsLocked ? 
         DevComponents.DotNetBar.eGrabHandleStyle.None :
         DevComponents.DotNetBar.eGrabHandleStyle.Double;
      }

      private void UpdateMenuState(object sender, System.EventArgs e)
      {
         // currentItemId must not be null. An empty id disables and unchecks every item-specific
         // entry.
         bool bTextIsCorrectFormat = (currentItemId.Length > 0);
         menuItem054.Enabled = hideMenuItem.Enabled = 
            editMenuItem.Enabled = deleteMenuItem.Enabled =
            itemDetailsMenuItem.Enabled = copyMenuItem.Enabled = bTextIsCorrectFormat;

         if (bTextIsCorrectFormat)
         {
            // The cache may return null, which leaves both entries below disabled.
            eBayItem item = ItemCache.GetItem(currentItemId, 1);
            itemMenuItem.Enabled = item != null && (item.IsAuction() || item.CanBuyNow());
            // Overrides the enable set above: once an id is present, details follow the feedback
            // check.
            itemDetailsMenuItem.Enabled = item != null && item.TryLeaveFeedback(false);
         }
         else
            itemMenuItem.Enabled = true;

         // Disabled for as long as an update runs.
         menuItem062.Enabled = !this.IsUpdating();

         if (bTextIsCorrectFormat)
         {
            hideMenuItem.Checked = hideList.IsHidden(currentItemId);
            menuItem054.Checked = watchList.ContainsItem(currentItemId);
         }
         else
         {
            menuItem054.Checked = hideMenuItem.Checked = false;
         }
      }

      private void ToggleShowTitles(object sender, System.EventArgs e)
      {
         // Setting Checked raises CheckedChanged, so handlers run just as for a user click.
         includeEndedCheck.Checked = !includeEndedCheck.Checked;
      }

      private void ToggleShowPrices(object sender, System.EventArgs e)
      {
         hideCheck.Checked = !hideCheck.Checked;
      }

      private void OnSearchRefresh(object sender, System.EventArgs e)
      {
         this.OnNoteRequested(sender, e);
      }

      private int LoadItems(ItemTypeCollection items, bool addBids)
      {
         return this.LoadItemsWithOptions(items, addBids, ItemCache.ItemLoadOptions.None);
      }

      private int LoadItemsWithOptions(ItemTypeCollection items, bool addBids, ItemCache.ItemLoadOptions options)
      {
         ArrayList loaded = new ArrayList();
         // Only items the cache put into loaded reach the watch list and the returned count.
         ItemCache.AddItems(items, loaded, options);
         watchList.UpdateItems(loaded);

         if (addBids)
         {
            // Bids are recorded for every input item, not only for those loaded above.
            foreach (ItemType item in items)
            {
               string item_id = item.ItemID;
               double amount = 0d;

               // Auction types record the maximum bid and fixed-price types the current price; any
               // other listing type records 0.
               switch (item.ListingType)
               {
                  case ListingTypeCodeType.Chinese:
                  case ListingTypeCodeType.Dutch:
                  case ListingTypeCodeType.Live:
                  case ListingTypeCodeType.Auction:
                     amount = ItemValues.GetMaxBid(item);
                     break;
                  case ListingTypeCodeType.StoresFixedPrice:
                  case ListingTypeCodeType.PersonalOffer:
                  case ListingTypeCodeType.FixedPriceItem:
                     amount = ItemValues.GetCurrentPrice(item);
                     break;
               }

               Bid bid = new Bid(Bid.eBidType.Bid, item_id, eBayUser.GetUserId(), eBayUser.GetToken(),
                  item.Title, ItemValues.GetSellerId(item), ItemValues.GetEndTime(item), amount,
                  ItemValues.GetBidQuantity(item), 0, StringDecoder.Decode(""), false);
               bidLedger.SetBid((object)item_id, (object)bid);
            }
         }

         return loaded.Count;
      }

      private int ImportFavoriteSearches(MyeBayFavoriteSearchTypeCollection searches)
      {
         int nImported = 0;

         // A null or empty collection imports nothing and returns 0.
         if (searches != null && searches.Count > 0)
         {
            foreach (MyeBayFavoriteSearchType search in searches)
            {
               string name = search.SearchName;
               string query = search.SearchQuery;
               BookmarkPage bp = new BookmarkPage(name, query);
               TabPage page;

               TreeNode existing = searchTree.FindRootNode(name);
               if (existing != null)
               {
                  // No skips this entry, Cancel stops the whole import, and Yes replaces the old
                  // page.
                  DialogResult r = this.AskReplaceBookmark(name);
                  if (r == DialogResult.No)
                     continue;
                  if (r == DialogResult.Cancel)
                     break;

                  SearchPage old_page = existing.Tag as SearchPage;
                  searchTree.DeleteNode(existing);
                  // The old tab is found through the page's tag, so it is removed along with the
                  // tree node.
                  page = ((SearchFilter)old_page).Tag as TabPage;
                  browser.RemoveTab(page);
               }

               searchTree.AddPageNode((SearchPage)bp);
               page = browser.AddTab(name, query);
               ((SearchFilter)bp).SetTag(page);
               searchTree.Focus();
               // Counts only pages actually added; skipped entries are not counted.
               nImported++;
            }
         }

         return nImported;
      }

      private int ImportFavoriteSellers(MyeBayFavoriteSellerTypeCollection sellers)
      {
         int nImported = 0;

         if (sellers != null && sellers.Count > 0)
         {
            // The sellers page is created only when at least one seller is to be imported.
            TreeNode sellers_node = this.GetOrCreateSellersPage();

            foreach (MyeBayFavoriteSellerType seller in sellers)
            {
               string user_id = seller.UserID;
               SellerSearch s = new SellerSearch(user_id, user_id);

               // Duplicates are matched by user id among that page's children only.
               TreeNode existing = searchTree.FindChildNode(sellers_node, user_id);
               if (existing != null)
               {
                  DialogResult r = this.AskReplaceSeller(user_id);
                  if (r == DialogResult.No)
                     continue;
                  if (r == DialogResult.Cancel)
                     break;

                  searchTree.DeleteNode(existing);
               }

               searchTree.AddSearchNode(sellers_node, (Search) s);
               nImported++;
            }
         }

         return nImported;
      }

      private TreeNode GetOrCreateSellersPage()
      {
         // The same fixed caption is used for the lookup, the page and its tab, so later calls
         // find the page made here.
         TreeNode node = searchTree.FindRootNode(StringDecoder.Decode("ᒶᓢᒉᓎᒫᓊᓢ"));

         if (node == null)
         {
            SearchPage sp = new SearchPage(StringDecoder.Decode("ᒶᓢᒉᓎᒫᓊᓢ"), SearchPage.eIconChoice.UseDef,
                                           StringDecoder.Decode(""), StringDecoder.Decode(""), true);
            node = searchTree.AddPageNode(sp);
            TabPage page = browser.AddTab(StringDecoder.Decode("ᒶᓢᒉᓎᒫᓊᓢ"), StringDecoder.Decode(""));
            ((SearchFilter)sp).SetTag(page);
         }

         return node;
      }

      /// <summary>
      /// Callers treat No as skip, Cancel as stop and Yes as replace.
      /// </summary>
      private DialogResult AskReplaceSeller(string name)
      {
         return MessageBox.Show(this,
            StringDecoder.Decode("ᒪᒉᓜᓎᓊᓛᓌᓑᒉᓗᓊᓖᓎᓍᒉᒋ") + name + StringDecoder.Decode("ᒋᑳᓊᓕᓛᓎᓊᓍᓢᒉᓎᓡᓒᓜᓝᓜᒗᒉᒻᓎᓙᓕᓊᓌᓎᒉᓒᓝᒨ"),
            StringDecoder.Decode("ᒸᓟᓎᓛᓠᓛᓒᓝᓎᒉᓎᓡᓒᓜᓝᓒᓗᓐᒉᓜᓎᓊᓛᓌᓑᒨ"),
            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      }

      private DialogResult AskReplaceBookmark(string name)
      {
         return MessageBox.Show(this,
            StringDecoder.Decode("ᒪᒉᓙᓊᓐᓎᒉᓗᓊᓖᓎᓍᒉᒋ") + name + StringDecoder.Decode("ᒋᑳᓊᓕᓛᓎᓊᓍᓢᒉᓎᓡᓒᓜᓝᓜᒗᒉᒻᓎᓙᓕᓊᓌᓎᒉᓒᓝᒨ"),
            StringDecoder.Decode("ᒸᓟᓎᓛᓠᓛᓒᓝᓎᒉᓎᓡᓒᓜᓝᓒᓗᓐᒉᓙᓊᓐᓎᒨ"),
            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      }

      /// <summary>
      /// Writes the label, a fixed separator, the value and a fixed terminator.
      /// </summary>
      private void AppendField(StringBuilder msg, string label, int value)
      {
         msg.Append(label);
         msg.Append(StringDecoder.Decode("ᒣᒉ"));
         msg.Append(value);
         msg.Append(StringDecoder.Decode("ᑳ"));
      }

   }

}
