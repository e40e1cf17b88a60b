/*
 * Subscribes the form's handlers to the Click and Select events of its menu items, to the form's
 * MenuStart and MenuComplete events, and to the mouse, selection, label-edit, drag-and-drop and
 * expand/collapse events of searchTree. The three Wire methods only attach handlers and run no
 * action themselves. Each should run once per form, because every `+=` adds another subscription
 * and a second call would make each handler run twice per event. OnMenuStart and OnMenuComplete
 * work as a pair: the first captures the active item's text into lastSearch when a menu opens, and
 * the second writes that text back to the status bar when the menu closes.
 */
using System;
using System.Windows.Forms;
using eBay.Service.Core.Soap;
using System.Management;


using ZalvoTra;

namespace ZalvoTra
{
	public partial class Prospector : System.Windows.Forms.Form
	{
        /// <summary>
        /// Binds each menu item's Click to its action. Handlers are matched by the item field, not
        /// by the handler's name. Some pairs share one handler: 024 and 079, 026 and 080, 027 and
        /// 082, 028 and 083, and 029 and 081. A change to any of those handlers changes both menu
        /// entries.
        /// </summary>
        private void WireMenuClicks()
        {
            #region Menus

            // Items 006, 007, 001, 002, 003, 008, 004 and 005 each get their own
            // OnMenuItemNNNClick handler. The listing order is not numeric, but the order of
            // subscription has no effect because each item has only one Click handler here.
            menuItem006.Click += new System.EventHandler(this.OnMenuItem006Click);
            menuItem007.Click += new System.EventHandler(this.OnMenuItem007Click);
            menuItem001.Click += new System.EventHandler(this.OnMenuItem001Click);
            menuItem002.Click += new System.EventHandler(this.OnMenuItem002Click);
            menuItem003.Click += new System.EventHandler(this.OnMenuItem003Click);
            menuItem008.Click += new System.EventHandler(this.OnMenuItem008Click);
            menuItem004.Click += new System.EventHandler(this.OnMenuItem004Click);
            menuItem005.Click += new System.EventHandler(this.OnMenuItem005Click);
            // Items 010 to 023 open the different kinds of new search, plus bookmark and edit.
            // Item 013 gets no Click handler here, and neither do 009 and 036; they are wired only
            // for Select further down.
            menuItem010.Click += new System.EventHandler(this.AddSearch);
            menuItem011.Click += new System.EventHandler(this.AddBookmark);
            menuItem012.Click += new System.EventHandler(this.EditSearch);
            menuItem014.Click += new System.EventHandler(this.AddItemSearch);
            menuItem015.Click += new System.EventHandler(this.AddStoresSearch);
            menuItem016.Click += new System.EventHandler(this.AddProductIdSearch);
            menuItem017.Click += new System.EventHandler(this.AddSellerSearch);
            menuItem018.Click += new System.EventHandler(this.AddBidderSearch);
            menuItem019.Click += new System.EventHandler(this.AddCategorySearch);
            menuItem020.Click += new System.EventHandler(this.AddCapturedSearch);
            menuItem022.Click += new System.EventHandler(this.AddHalfSearch);
            menuItem023.Click += new System.EventHandler(this.AddRssSearch);
            menuItem021.Click += new System.EventHandler(this.AddAmazonSearch);
            menuItem025.Click += new System.EventHandler(this.OnMenuItem025Click);
            // Each handler below is attached to two menu items, so both entries run the same code.
            // The `this.` prefix makes no difference to which field is used.
            this.menuItem024.Click += new System.EventHandler(this.OnMenuItem024Click);
            this.menuItem079.Click += new System.EventHandler(this.OnMenuItem024Click);
            this.menuItem026.Click += new System.EventHandler(this.StopMonitorThread);
            this.menuItem080.Click += new System.EventHandler(this.StopMonitorThread);
            this.menuItem027.Click += new System.EventHandler(this.OpenTabInBrowser);
            this.menuItem082.Click += new System.EventHandler(this.OpenTabInBrowser);
            this.menuItem028.Click += new System.EventHandler(this.NavigateHome);
            this.menuItem083.Click += new System.EventHandler(this.NavigateHome);
            this.menuItem029.Click += new System.EventHandler(this.OnMenuItem029Click);
            this.menuItem081.Click += new System.EventHandler(this.OnMenuItem029Click);
            menuItem030.Click += new System.EventHandler(this.OnMenuItem030Click);
            this.menuItem031.Click += new System.EventHandler(this.OnMenuItem031Click);
            this.menuItem032.Click += new System.EventHandler(this.OnMenuItem032Click);
            menuItem033.Click += new System.EventHandler(this.OnMenuItem033Click);
            this.menuItem034.Click += new System.EventHandler(this.OnMenuItem034Click);
            this.menuItem035.Click += new System.EventHandler(this.OnMenuItem035Click);
            this.menuItem037.Click += new System.EventHandler(this.OnMenuItem037Click);
            this.menuItem038.Click += new System.EventHandler(this.OnMenuItem038Click);
            this.menuItem039.Click += new System.EventHandler(this.OnMenuItem039Click);
            this.menuItem092.Click += new System.EventHandler(this.SetSmallThumbnails);
            this.menuItem093.Click += new System.EventHandler(this.SetMediumThumbnails);
            this.menuItem094.Click += new System.EventHandler(this.SetLargeThumbnails);
            // All three view-mode items share SetViewMode. Whatever differs between the three
            // choices has to be worked out inside that handler, for example from the sender
            // argument.
            this.menuItem040.Click += new System.EventHandler(this.SetViewMode);
            this.menuItem041.Click += new System.EventHandler(this.SetViewMode);
            this.menuItem042.Click += new System.EventHandler(this.SetViewMode);
            menuItem044.Click += new System.EventHandler(this.ToggleSearchBar);
            menuItem045.Click += new System.EventHandler(this.ToggleBookmarkBar);
            menuItem046.Click += new System.EventHandler(this.ToggleGroupBar);
            menuItem047.Click += new System.EventHandler(this.ToggleStatusBar);
            menuItem048.Click += new System.EventHandler(this.ToggleFilterBar);
            menuItem053.Click += new System.EventHandler(this.ToggleLockToolbars);
            menuItem049.Click += new System.EventHandler(this.ToggleHidePanel);
            menuItem050.Click += new System.EventHandler(this.ToggleTipBar);
            menuItem051.Click += new System.EventHandler(this.ToggleSidePanel);
            menuItem052.Click += new System.EventHandler(this.ToggleWatchPanel);
            menuItem054.Click += new System.EventHandler(this.ToggleShowTitles);
            // From here the handler names do not follow the field names: hideMenuItem toggles
            // prices, editMenuItem refreshes the search, deleteMenuItem runs OnOpeningMenu, and
            // copyMenuItem runs FileDialogs. Check the handler before changing behaviour based on
            // an item's name.
            hideMenuItem.Click += new System.EventHandler(this.ToggleShowPrices);
            editMenuItem.Click += new System.EventHandler(this.OnSearchRefresh);
            deleteMenuItem.Click += new System.EventHandler(this.OnOpeningMenu);
            itemMenuItem.Click += new System.EventHandler(this.OnWatchListClick);
            itemDetailsMenuItem.Click += new System.EventHandler(this.OnItemDetailsClick);
            copyMenuItem.Click += new System.EventHandler(this.FileDialogs);
            menuItem061.Click += new System.EventHandler(this.OnFindClick);
            menuItem062.Click += new System.EventHandler(this.OnSettingsClick);
            // Items 061 to 078 use descriptively named handlers. Items 070, 071 and 072 have no
            // Click subscription in this method.
            menuItem063.Click += new System.EventHandler(this.OnRefreshClick);
            menuItem064.Click += new System.EventHandler(this.OnAboutClick);
            menuItem065.Click += new System.EventHandler(this.OnLoginClick);
            menuItem066.Click += new System.EventHandler(this.OnMenuItem066Click);
            menuItem067.Click += new System.EventHandler(this.OnShowTimeLeftClick);
            menuItem068.Click += new System.EventHandler(this.OnHelpClick);
            menuItem069.Click += new System.EventHandler(this.OnPasteSearchClick);
            menuItem073.Click += new System.EventHandler(this.OnFirstLinkClick);
            menuItem074.Click += new System.EventHandler(this.OnSecondLinkClick);
            menuItem075.Click += new System.EventHandler(this.OnThirdLinkClick);
            menuItem076.Click += new System.EventHandler(this.OnToggleServerBiddingClick);
            menuItem077.Click += new System.EventHandler(this.OnInfoDialogClick);
            menuItem078.Click += new System.EventHandler(this.OnDiagnosticsClick);
            // Items 090 and 084 to 089 get Click handlers but no Select handler in
            // WireMenuSelects. Highlighting them therefore does not reach OnMenuItemClick, and
            // neither does highlighting 079 to 083.
            menuItem090.Click += new System.EventHandler(this.OnShowListsClick);
            menuItem084.Click += new System.EventHandler(this.OnNextPageClick);
            menuItem085.Click += new System.EventHandler(this.OnToggleHighlightClick);
            menuItem086.Click += new System.EventHandler(this.OnToggleAutoClick);
            menuItem087.Click += new System.EventHandler(this.OnRemoveClick);
            menuItem088.Click += new System.EventHandler(this.OnRunSearchClick);
            menuItem089.Click += new System.EventHandler(this.OnClearAllSearchesClick);
            #endregion
        }

        /// <summary>
        /// Hooks highlight tracking. Every item listed here sends its Select event, which fires
        /// while the item is highlighted and before any click, to the same OnMenuItemClick handler.
        /// The form-level MenuStart and MenuComplete events bracket the whole menu session.
        /// </summary>
        private void WireMenuSelects()
        {
            #region Menu Select

            // MenuStart runs OnMenuStart, which saves the active item's text before any Select
            // handler runs. MenuComplete then restores that saved text to the status bar, so both
            // subscriptions are needed together.
            MenuStart += new System.EventHandler(this.OnMenuStart);
            MenuComplete += new System.EventHandler(this.OnMenuComplete);

            // One shared handler serves every item, so anything it shows has to be derived from
            // the sender it receives. This list includes items with no Click wiring (009, 013,
            // 036, 043, 070, 071, 072, 091) but leaves out 079 to 090.
            menuItem006.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem007.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem001.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem002.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem003.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem008.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem004.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem005.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem009.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem010.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem011.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem012.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem013.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem014.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem015.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem016.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem017.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem018.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem019.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem020.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem022.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem023.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem021.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem030.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem031.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem032.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem033.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem034.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem035.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem036.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem037.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem038.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem039.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem025.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem024.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem026.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem029.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem027.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem028.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem040.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem041.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem042.Select += new System.EventHandler(this.OnMenuItemClick);
            // Item 091 is only wired for Select, while 092 to 094 also have thumbnail-size Click
            // handlers above.
            menuItem091.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem092.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem093.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem094.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem043.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem047.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem044.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem045.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem046.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem048.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem049.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem050.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem051.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem052.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem053.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem054.Select += new System.EventHandler(this.OnMenuItemClick);
            // The named items (hide, edit, copy, delete, item, itemDetails) get the same Select
            // handling as the numbered ones, even though their Click handlers differ widely.
            hideMenuItem.Select += new System.EventHandler(this.OnMenuItemClick);
            editMenuItem.Select += new System.EventHandler(this.OnMenuItemClick);
            copyMenuItem.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem066.Select += new System.EventHandler(this.OnMenuItemClick);
            deleteMenuItem.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem061.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem064.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem065.Select += new System.EventHandler(this.OnMenuItemClick);
            itemMenuItem.Select += new System.EventHandler(this.OnMenuItemClick);
            itemDetailsMenuItem.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem067.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem062.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem063.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem068.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem069.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem070.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem071.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem073.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem072.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem074.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem075.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem076.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem077.Select += new System.EventHandler(this.OnMenuItemClick);
            menuItem078.Select += new System.EventHandler(this.OnMenuItemClick);
            #endregion
        }

        /// <summary>
        /// Connects searchTree's interaction events. These are mouse-down, selection, inline
        /// renaming, dragging nodes within the tree, expand/collapse vetoes and double-click.
        /// </summary>
        private void WireTreeEvents()
        {
            #region TreeView
            searchTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseDown);

            // The AfterSelect delegate is kept in the afterSelectHandler field rather than created
            // inline. This lets the exact same delegate instance be removed with `-=` and added
            // again later, which an inline `new` delegate would not allow.
            afterSelectHandler = new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);

            searchTree.AfterSelect += afterSelectHandler;

            // BeforeLabelEdit receives a cancelable NodeLabelEditEventArgs, so OnLabelEditStart
            // can refuse an edit. AfterLabelEdit delivers the new label, which is null if the user
            // made no change. Both events fire only when the tree's LabelEdit property is true.
            searchTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnLabelEditStart);
                    searchTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnLabelEditFinish);

            // Without AllowDrop set to true, Windows Forms does not raise DragEnter, DragOver or
            // DragDrop on the tree, so the drop handlers below would never run.
            searchTree.AllowDrop = true;
                    // ItemDrag fires when the user starts dragging a node. The drag operation it
                    // starts is what later produces DragEnter, DragOver and DragDrop on this or
                    // another control.
                    searchTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
                    searchTree.DragOver += new System.Windows.Forms.DragEventHandler(this.OnTreeDragOver);
                    // The handler names are crossed: DragEnter goes to OnDragOver, while DragOver
                    // goes to OnTreeDragOver. The drop itself is handled by HandleDrop, and
                    // DragLeave clears whatever state the drag set up.
                    searchTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
                    searchTree.DragLeave += new System.EventHandler(this.OnDragLeave);
                    searchTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDrop);

                    // Both events pass TreeViewCancelEventArgs, so the handlers can set Cancel to
                    // stop a node from expanding or collapsing.
                    searchTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeExpand);
                    searchTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeCollapse);

                    searchTree.DoubleClick += new System.EventHandler(this.OnTreeDoubleClick);
            #endregion
        }
        /// <summary>
        /// Runs when any menu of the form opens. It copies the active item's text into lastSearch
        /// so that OnMenuComplete can put it back in the status bar after the menu closes.
        /// </summary>
        private void OnMenuStart(object a,System.EventArgs b)
        {
            try
            {
                // instanceMutex is reached through the class name, so it is a static member shared
                // by every Prospector instance. The read of activeItem and the write to lastSearch
                // happen while it is held.
                ZalvoTra.Prospector.instanceMutex.WaitOne();
                // If activeItem is null, this line throws. The finally block still releases the
                // mutex, and lastSearch keeps its previous value.
                lastSearch = activeItem.Text;
            }
            finally
            {
                // A Mutex must be released by the thread that acquired it. That holds here because
                // WaitOne and ReleaseMutex run in the same handler call on the same thread.
                ZalvoTra.Prospector.instanceMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Runs when the menu session ends. It writes back the text captured at MenuStart,
        /// replacing any status text shown while the menu was open.
        /// </summary>
        private void OnMenuComplete(object a, System.EventArgs b)
        {
            SetStatusText(lastSearch);
        }
    }
}
