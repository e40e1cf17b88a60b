/*
 * Routes the main form's toolbar and menu clicks to their handlers, builds and reads the drop-down
 * panels that some toolbar buttons open, and sets up the browser tabs and menu wiring. A single
 * click handler maps the clicked item's Name to a number through a dictionary built on first use
 * and kept in a static table, then switches on that number to run a browser command or a form
 * handler. Popup buttons get a color picker or a list placed in their container when opened. The
 * close and apply handlers find that container again through the control's Tag or as its first
 * child. BuildTabs creates one tab per top-level search tree node and attaches the form's handlers
 * to browser events.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SQLite;
using DevComponents.DotNetBar;
using eBay.Service.Core.Soap;
using SHDocVw;
using mshtml;

namespace ZalvoTra
{
    public partial class Prospector : Form
    {


        /// <summary>
        /// Shared click handler for toolbar and menu items. It ignores the click when the sender is
        /// not a BaseItem, when its Name is null, or when the name is missing from the lookup
        /// table.
        /// </summary>
        private void OnToolbarItemClick(object sender, System.EventArgs e)
        {
            BaseItem item = sender as BaseItem;
            if (item == null)
            {
                return;
            }
            string name = item.Name;
            if (name == null)
            {
                return;
            }
            // Builds the name-to-index table on the first click only and stores it in
            // LookupTables.GroupIndexes, so later clicks do just one lookup. Dictionary.Add throws
            // on a duplicate key, so every decoded name below must be distinct. The values 0 to 66
            // must stay in step with the case labels of the switch further down.
            if (LookupTables.GroupIndexes == null)
            {
                Dictionary<string, int> indexes;
                // A capacity of 67 matches the number of entries added, indexes 0 through 66.
                indexes = new Dictionary<string, int>(67);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒫᓊᓌᓔ"), 0);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒯᓠᓍ"), 1);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓘᓙ"), 2);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒻᓎᓏᓛᓎᓜᓑ"), 3);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒱᓘᓖᓎ"), 4);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒰᓘ"), 5);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢ"), 6);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒫᓛᓘᓠᓜᓎ"), 7);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒼᓎᓊᓛᓌᓑ"), 8);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒶᓢᒮᓋᓊᓢ"), 9);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒷᓎᓠᓜᒰᓎᓗᓎᓛᓊᓕ"), 10);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒷᓎᓠᓜᒼᓢᓜᓝᓎᓖ"), 11);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒷᓎᓠᓜᓕᓎᓝᓝᓎᓛ"), 12);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒬᓘᓖᓖᓞᓗᓒᓝᓢ"), 13);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒼᓒᓝᓎᒶᓊᓙ"), 14);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢᒱᓎᓕᓙ"), 15);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒹᓊᓢᒹᓊᓕ"), 16);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒼᓑᓘᓠᓀᓊᓝᓌᓑ"), 17);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒾᓙᓍᓊᓝᓎᒪᓕᓕ"), 18);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒾᓙᓍᓊᓝᓎᒹᓊᓐᓎ"), 19);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒼᓑᓘᓠᒪᓕᓕᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ"), 20);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒷᓘᓝᓎᓜ"), 21);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍᓍᓎᓛᓜᒫᓒᓍᓜ"), 22);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍ"), 23);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒵᓎᓊᓟᓎᒯᓎᓎᓍᓋᓊᓌᓔ"), 24);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒼᓊᓟᓎᒵᓒᓜᓝᓒᓗᓐ"), 25);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍᒵᓒᓜᓝ"), 26);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛ"), 27);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒿᓒᓎᓠᒼᓊᓟᓎᓍᒵᓒᓜᓝᓒᓗᓐᓜ"), 28);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒪᓞᓝᓘᒽᓛᓊᓌᓔᓒᓗᓐ"), 29);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒬᓞᓜᓝᓘᓖᓒᓣᓎ"), 30);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒱᓎᓕᓙ"), 31);
                indexes.Add(StringDecoder.Decode("ᓋᓝᓗᒼᓎᓊᓛᓌᓑ"), 32);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒽᓊᓋᒹᓊᓐᓎ"), 33);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎ"), 34);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙ"), 35);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑ"), 36);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒼᓝᓘᓛᓎᓜᒼᓎᓊᓛᓌᓑ"), 37);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒹᓛᓘᓍᓞᓌᓝᒲᓍᒼᓎᓊᓛᓌᓑ"), 38);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒼᓎᓕᓕᓎᓛᒼᓎᓊᓛᓌᓑ"), 39);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒫᓒᓍᓍᓎᓛᒼᓎᓊᓛᓌᓑ"), 40);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒬᓊᓝᓎᓐᓘᓛᓢᒼᓎᓊᓛᓌᓑ"), 41);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒬᓊᓙᓝᓞᓛᓎᓍᒼᓎᓊᓛᓌᓑ"), 42);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑ"), 43);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒻᓜᓜᒼᓎᓊᓛᓌᓑ"), 44);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑ"), 45);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎ"), 46);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎᒪᓕᓕ"), 47);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎᒰᓛᓘᓞᓙ"), 48);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎᒼᓎᓊᓛᓌᓑ"), 49);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒻᓎᓙᓕᓊᓢᒸᓗᒮᓋᓊᓢ"), 50);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓝᓘᓙᒾᓙᓍᓊᓝᓎ"), 51);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ"), 52);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠᒪᓕᓕᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ"), 53);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠᒻᓎᓜᓞᓕᓝᓜ"), 54);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒮᓍᓒᓝᒮᓍᓒᓝ"), 55);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒭᓎᓕᓎᓝᓎ"), 56);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒻᓎᓗᓊᓖᓎ"), 57);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒮᓗᓊᓋᓕᓎ"), 58);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒬᓞᓝ"), 59);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒬᓘᓙᓢ"), 60);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎᒲᓗ"), 61);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎᒫᓎᓏᓘᓛᓎ"), 62);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎᒪᓏᓝᓎᓛ"), 63);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒮᓡᓙᓊᓗᓍᒪᓕᓕ"), 64);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒬᓘᓕᓕᓊᓙᓜᓎᒪᓕᓕ"), 65);
                indexes.Add(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒱᓎᓕᓙ"), 66);
                LookupTables.GroupIndexes = indexes;
            }
            // TryGetValue returns false for names that are not in the table, so unknown items do
            // nothing instead of throwing.
            int index;
            if (!LookupTables.GroupIndexes.TryGetValue(name, out index))
            {
                return;
            }
            // Several indexes reach the same handler. 18 and 47 both run OnUpdateAllClick, 19 and
            // 46 both run OnUpdateClick, and 20 and 53 both run NavigateHome. Changing one of
            // these routes does not change its twin.
            switch (index)
            {
                // Back and forward act on the selected tab only when its history allows it. A
                // click at either end of the history is a no-op.
                case 0:
                    if (browser.SelectedCanGoBack())
                    {
                        browser.GoBackSelected();
                    }
                    break;
                case 1:
                    if (browser.SelectedCanGoForward())
                    {
                        browser.GoForwardSelected();
                    }
                    break;
                // Stop, reload and home go straight to the selected tab, with no check of its
                // state first.
                case 2:
                    browser.StopSelected();
                    break;
                case 3:
                    browser.ReloadSelected();
                    break;
                case 4:
                    browser.GoHomeSelected();
                    break;
                case 5:
                    ApplyCurrentSearch(sender, e);
                    break;
                // Indexes 6 through 16 map in order onto the eleven quick filter handlers. Index 6
                // runs filter 1, and index 16 runs filter 11.
                case 6:
                    OnQuickFilter1Click(sender, e);
                    break;
                case 7:
                    OnQuickFilter2Click(sender, e);
                    break;
                case 8:
                    OnQuickFilter3Click(sender, e);
                    break;
                case 9:
                    OnQuickFilter4Click(sender, e);
                    break;
                case 10:
                    OnQuickFilter5Click(sender, e);
                    break;
                case 11:
                    OnQuickFilter6Click(sender, e);
                    break;
                case 12:
                    OnQuickFilter7Click(sender, e);
                    break;
                case 13:
                    OnQuickFilter8Click(sender, e);
                    break;
                case 14:
                    OnQuickFilter9Click(sender, e);
                    break;
                case 15:
                    OnQuickFilter10Click(sender, e);
                    break;
                case 16:
                    OnQuickFilter11Click(sender, e);
                    break;
                case 17:
                    ReloadWatchListPage(sender, e);
                    break;
                case 18:
                    OnUpdateAllClick(sender, e);
                    break;
                case 19:
                    OnUpdateClick(sender, e);
                    break;
                case 20:
                    NavigateHome(sender, e);
                    break;
                case 21:
                    OnNoteRequested(sender, e);
                    break;
                case 22:
                    OnBiddersBidsClick(sender, e);
                    break;
                case 23:
                    OnBidClick(sender, e);
                    break;
                case 24:
                    OnLeaveFeedbackClick(sender, e);
                    break;
                case 25:
                    FileDialogs(sender, e);
                    break;
                case 26:
                    ToggleHidePanel(sender, e);
                    break;
                case 27:
                    OnSellerBlockerClick(sender, e);
                    break;
                case 28:
                    OnViewSavedListingsClick(sender, e);
                    break;
                case 29:
                    OnFindClick(sender, e);
                    break;
                case 30:
                    OnSettingsClick(sender, e);
                    break;
                case 31:
                    OnHelpClick(sender, e);
                    break;
                // Index 32 has a table entry but no action, so its item is accepted and then
                // ignored.
                case 32:
                    break;
                // Indexes 33 to 45 each add or edit a kind of search entry through its own
                // handler.
                case 33:
                    AddSearch(sender, e);
                    break;
                case 34:
                    AddBookmark(sender, e);
                    break;
                case 35:
                    EditSearch(sender, e);
                    break;
                case 36:
                    AddItemSearch(sender, e);
                    break;
                case 37:
                    AddStoresSearch(sender, e);
                    break;
                case 38:
                    AddProductIdSearch(sender, e);
                    break;
                case 39:
                    AddSellerSearch(sender, e);
                    break;
                case 40:
                    AddBidderSearch(sender, e);
                    break;
                case 41:
                    AddCategorySearch(sender, e);
                    break;
                case 42:
                    AddCapturedSearch(sender, e);
                    break;
                case 43:
                    AddHalfSearch(sender, e);
                    break;
                case 44:
                    AddRssSearch(sender, e);
                    break;
                case 45:
                    AddAmazonSearch(sender, e);
                    break;
                case 46:
                    OnUpdateClick(sender, e);
                    break;
                case 47:
                    OnUpdateAllClick(sender, e);
                    break;
                case 48:
                    OnUpdateGroupClick(sender, e);
                    break;
                case 49:
                    OnUpdateSearchClick(sender, e);
                    break;
                case 50:
                    OnReplayOnEbayClick(sender, e);
                    break;
                case 51:
                    StopMonitorThread(sender, e);
                    break;
                case 52:
                    OpenTabInBrowser(sender, e);
                    break;
                case 53:
                    NavigateHome(sender, e);
                    break;
                case 54:
                    OnShowResultsClick(sender, e);
                    break;
                case 55:
                    OnEditClick(sender, e);
                    break;
                case 56:
                    OnDeleteClick(sender, e);
                    break;
                case 57:
                    OnRenameClick(sender, e);
                    break;
                case 58:
                    OnEnableClick(sender, e);
                    break;
                case 59:
                    OnCutClick(sender, e);
                    break;
                case 60:
                    OnCopyClick(sender, e);
                    break;
                case 61:
                    OnPasteInClick(sender, e);
                    break;
                case 62:
                    OnPasteBeforeClick(sender, e);
                    break;
                case 63:
                    OnPasteAfterClick(sender, e);
                    break;
                // Expand and collapse act on the whole search tree directly rather than through a
                // separate handler.
                case 64:
                    searchTree.ExpandAll();
                    break;
                case 65:
                    searchTree.CollapseAll();
                    break;
                // Opens the help target given by the decoded string, using this form as the parent
                // and HelpNavigator.Topic with no topic given.
                case 66:
                    Help.ShowHelp(this, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘᓋᓞᓒᓕᓍᓒᓗᓐᓝᓑᓎᓜᓎᓊᓛᓌᓑᓝᓛᓎᓎᒗᓑᓝᓖ"), HelpNavigator.Topic);
                    break;
            }
        }

        /// <summary>
        /// Runs when a popup button opens and places one control in its PopupContainerControl. The
        /// color button gets a ColorPicker, and two list buttons get a PopupItemList. The container
        /// is sized to fit the control, and the control's Tag holds the container so that the close
        /// handlers can collapse it. Senders that are not ButtonItems, buttons without a container
        /// and other button names get nothing.
        /// </summary>
        private void OnPopupOpening(object sender, System.EventArgs e)
        {
            ButtonItem bi = sender as ButtonItem;
            PopupContainerControl pcc;
            if (bi == null)
            {
                return;
            }
            pcc = bi.PopupContainerControl;
            if (pcc == null)
            {
                return;
            }
            if (bi.Name == StringDecoder.Decode("ᓋᓝᓗᒱᓒᓐᓑᓕᓒᓐᓑᓝ"))
            {
                ColorPicker cp;
                cp = new ColorPicker();
                pcc.Controls.Add(cp);
                // Placing the control at the client origin and sizing the client area to it makes
                // the popup fit the control exactly.
                cp.Location = pcc.ClientRectangle.Location;
                pcc.ClientSize = cp.Size;
                cp.Tag = pcc;
                // Picking a color collapses the popup through OnFilterPanelClosed.
                cp.AddSelectionHandler(new ColorPicker.ColorSelectedHandler(this.OnFilterPanelClosed));
                return;
            }
            ArrayList colors;
            PopupItemList hm;
            // These two names are the same decoded strings as table entries 0 and 1, which the
            // click handler sends to back and forward. The popup shows firstHistoryList for the
            // first name and pendingWatches for the second.
            if (bi.Name == StringDecoder.Decode("ᓋᓝᓗᒫᓊᓌᓔ"))
            {
                colors = firstHistoryList;
            }
            else if (bi.Name == StringDecoder.Decode("ᓋᓝᓗᒯᓠᓍ"))
            {
                colors = pendingWatches;
            }
            else
            {
                return;
            }
            hm = new PopupItemList(colors);
            pcc.Controls.Add(hm);
            hm.Location = pcc.ClientRectangle.Location;
            pcc.ClientSize = hm.Size;
            hm.Tag = pcc;
            // Changing the selection in the list collapses the popup through OnListPanelClosed.
            hm.AddSelectionChanged(new PopupItemList.SelectionChangedHandler(this.OnListPanelClosed));
        }

        /// <summary>
        /// Collapses the color popup by clearing Expanded on the container's ParentItem. It reaches
        /// the container through the Tag set in OnPopupOpening and returns quietly if the sender or
        /// Tag is not of the expected type.
        /// </summary>
        private void OnFilterPanelClosed(object sender, System.EventArgs e)
        {
            ColorPicker cp = sender as ColorPicker;
            if (cp == null)
            {
                return;
            }
            PopupContainerControl pcc = cp.Tag as PopupContainerControl;
            if (pcc == null)
            {
                return;
            }
            pcc.ParentItem.Expanded = false;
        }

        /// <summary>
        /// Does for the list popup what OnFilterPanelClosed does for the color popup. Here the Tag
        /// is cast directly, so it must hold a PopupContainerControl or be null.
        /// </summary>
        private void OnListPanelClosed(object sender, EventArgs e)
        {
            PopupItemList hl = sender as PopupItemList;
            if (hl == null)
            {
                return;
            }
            PopupContainerControl pcc = (PopupContainerControl)hl.Tag;
            if (pcc == null)
            {
                return;
            }
            pcc.ParentItem.Expanded = false;
        }

        /// <summary>
        /// Applies the current selection of the control that OnPopupOpening placed in the button's
        /// container. It reads that control back as the container's first child, Controls[0], so
        /// the popup must have been opened once before.
        /// </summary>
        private void OnPopupItemApply(object sender, EventArgs e)
        {
            ButtonItem bi = sender as ButtonItem;
            if (bi == null)
            {
                return;
            }
            PopupContainerControl pcc = bi.PopupContainerControl;
            if (pcc == null)
            {
                return;
            }
            if (bi.Name == StringDecoder.Decode("ᓋᓝᓗᒱᓒᓐᓑᓕᓒᓐᓑᓝ"))
            {
                ColorPicker cp = pcc.Controls[0] as ColorPicker;
                // When a color is selected, the toolbar icon is redrawn in that color and the
                // current page's item is marked with it.
                if (cp.HasSelection())
                {
                    this.UpdateHighlightIcon(cp.SelectedColor());
                    this.HighlightItem(cp.SelectedColor());
                }
            }
            else if (bi.Name == StringDecoder.Decode("ᓋᓝᓗᒫᓊᓌᓔ") || bi.Name == StringDecoder.Decode("ᓋᓝᓗᒯᓠᓍ"))
            {
                bool id;
                PopupItemList hl;
                // id is true for the button whose list comes from firstHistoryList.
                id = (bi.Name == StringDecoder.Decode("ᓋᓝᓗᒫᓊᓌᓔ"));
                hl = pcc.Controls[0] as PopupItemList;
                // An index of -1 means no row is selected, so nothing happens.
                if (hl.GetSelectedIndex() != -1)
                {
                    int index, real;
                    index = hl.GetSelectedIndex();
                    // The zero-based row is made one-based and given a sign by list: negative for
                    // the first list and positive for the second, so zero never occurs. For
                    // example, the third row (index 2) gives -3 from the first list and 3 from the
                    // second.
                    real = (id) ? -(index + 1) : (index + 1);
                    browser.IsCommandEnabled(real);
                }
            }
        }

        /// <summary>
        /// Redraws the highlight button's image. For Color.Empty the image starts from an embedded
        /// resource; otherwise it starts from a new 18x18 ARGB bitmap. In both cases a 16x16 square
        /// of the color is filled at offset 1,1 and a frame is drawn around the full 18x18 area.
        /// </summary>
        private void UpdateHighlightIcon(Color color)
        {
            Image image;
            if (color == Color.Empty)
            {
                Assembly assem;
                Stream imStream;
                assem = Assembly.GetAssembly(typeof(ZalvoTra.Prospector));
                // The resource is looked up by its decoded manifest name in the assembly that
                // defines Prospector.
                imStream = assem.GetManifestResourceStream(StringDecoder.Decode("ᒫᓊᓢᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᒷᓘᒱᓒᓐᓑᓕᓒᓐᓑᓝᒗᓙᓗᓐ"));
                image = Image.FromStream(imStream);
            }
            else
            {
                // A new Format32bppArgb bitmap starts fully transparent, so only the filled square
                // and the frame show.
                image = new Bitmap(18, 18, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            Graphics gfx;
            gfx = Graphics.FromImage(image);
            {
                SolidBrush brush;
                brush = new SolidBrush(color);
                // Color.Empty has an alpha of zero, so in that case the fill leaves the resource
                // image unchanged under the frame.
                gfx.FillRectangle(brush, 1, 1, 16, 16);
            }
            // A rectangle of width and height 17 starting at 0 covers pixels 0 to 17, the full
            // 18-pixel edge.
            gfx.DrawRectangle(SystemPens.ControlText, 0, 0, 17, 17);
            gfx.Dispose();
            // The new image replaces barItem12's image; the Graphics object was disposed above,
            // but the image itself stays in use.
            this.barItem12.Image = image;
        }

        /// <summary>
        /// Marks or unmarks the selected page's item in highlightList, keyed by uid. The key comes
        /// from ResolveItemPage. If ItemCache has no item under that key, the item is built from
        /// the page through LinkItem, which also overwrites uid. Pages that IsBlankSearch accepts
        /// return with no change.
        /// </summary>
        private void HighlightItem(Color color)
        {
            string id;
            string uid;
            eBayItem item;

            id = browser.SelectedUrl();
            uid = this.ResolveItemPage(id);
            item = ItemCache.Find(uid, 0);
            if (item == null)
            {
                if (this.IsBlankSearch(id))
                {
                    return;
                }
                LinkItem link = new LinkItem(id, browser.SelectedDocument(), out uid);
                item = ItemCache.FromItemRefreshing(link);
            }
            // Color.Empty means remove the mark rather than add one.
            if (color == Color.Empty)
            {
                highlightList.Remove(uid);
            }
            else
            {
                int rgb;
                // The alpha byte is masked off so that only the 24-bit RGB value is stored. For
                // example, opaque red 0xFFFF0000 becomes 0xFF0000, which is then formatted with
                // the decoded format string.
                rgb = color.ToArgb() & 0xffffff;
                highlightList.Add(uid,
                        rgb.ToString(StringDecoder.Decode("ᓁᒟ")),
                        item.AmazonTag());
                // With AutoWatchHighlights on, a newly highlighted item is also updated in the
                // watch list. includeEndedCheck is then set to checked through SetCheckedSilently,
                // which is passed hideCheckedHandler.
                if (settings.AutoWatchHighlights)
                {
                    watchList.UpdateItem(item);
                    this.SetCheckedSilently(includeEndedCheck, true, hideCheckedHandler);
                }
            }
        }

        /// <summary>
        /// Returns true when id equals one fixed decoded string, or when it contains a match of a
        /// decoded pattern, ignoring case. Regex.Match throws on a null input, so id must not be
        /// null when the equality test fails.
        /// </summary>
        private bool IsBlankSearch(string id)
        {
            return String.Equals(id, StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ")) || Regex.Match(id, StringDecoder.Decode("ᓛᓘᓟᓎᓛ"), RegexOptions.IgnoreCase).Success;
        }

        /// <summary>
        /// Chooses the item key for the current page in this order: currentItemId when it is
        /// non-empty, then the first match that SiteContext extracts from id, and otherwise id
        /// passed through XmlHelper.NormalizeKey.
        /// </summary>
        private string ResolveItemPage(string id)
        {
            string uid;
            if (!String.IsNullOrEmpty(this.currentItemId))
            {
                uid = this.currentItemId;
            }
            else if (!SiteContext.TryExtractFirstMatch(id, out uid))
            {
                uid = XmlHelper.NormalizeKey(id);
            }
            return uid;
        }

        /// <summary>
        /// Creates the browser tabs and attaches the form's handlers to browser events. Fixed tabs
        /// come first: two when DividedWatchList is set, one otherwise. Then comes one tab per
        /// top-level node of the search tree, in tree order. Each node's SearchPage keeps its tab
        /// through SetTag. The first tab is selected when any tab exists.
        /// </summary>
        private void BuildTabs()
        {
            IEnumerator enm;
            enm = searchTree.Nodes.GetEnumerator();
            if (settings.DividedWatchList)
            {
                // In divided mode the two fixed tabs are stored in dividedMainTab and
                // dividedWatchTab, and mainTab is not assigned here. In the other mode the reverse
                // holds.
                dividedMainTab = browser.AddTab(StringDecoder.Decode("ᒸᓙᓎᓗ"), StringDecoder.Decode(""));
                dividedWatchTab = browser.AddTab(StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ"), StringDecoder.Decode(""));
            }
            else
            {
                mainTab = browser.AddTab(StringDecoder.Decode("ᓀᓊᓝᓌᓑ"), StringDecoder.Decode(""));
            }
            while (enm.MoveNext())
            {
                TreeNode node;
                SearchPage page;
                node = (TreeNode)enm.Current;
                // Only root nodes are enumerated, and the cast throws if a root node's Tag is not
                // a SearchPage.
                page = (SearchPage)node.Tag;
                {
                    TabPage tab;
                    tab = browser.AddTab(page.Name, page.StartPage);
                    page.SetTag(tab);
                }
            }
            // With no tabs at all, the selection is left unchanged instead of indexing an empty
            // TabPages.
            if (browser.TabCount > 0)
            {
                browser.SelectedTab = browser.TabPages[0];
            }
            // Handlers are attached only after all tabs exist and the first one is selected.
            browser.AddProgressHandler(new BrowserTabControl.ProgressHandler(this.HandleProgressUpdated));
            browser.AddTabDeselectedHandler(new EventHandler(this.OnProgressFinished));
            browser.AddTabSelectedHandler(new EventHandler(this.OnProgressStarted));
            browser.AddNavigationHandler(new BrowserTabControl.NavigationHandler(this.HandleBrowserNavigated));
            // The delegate is stored in expandHandler before it is subscribed, so the field holds
            // the exact instance attached to SelectedIndexChanged.
            expandHandler = new EventHandler(this.UpdateControlStates);
            browser.SelectedIndexChanged += expandHandler;
            browser.AddCommandEnabledHandler(new BrowserTabControl.CommandEnabledHandler(this.HandleNoOp));
            browser.AddCommandStateHandler(new BrowserTabControl.CommandStateHandler(this.HandleCommandStateChanged));
            browser.AddSecurityLevelHandler(new BrowserTabControl.SecurityLevelHandler(this.SetThresholdEnabled));
        }

        /// <summary>
        /// Replaces quickSearchEntries with the saved list first, because ReloadQuickSearch runs
        /// after it and rebuilds the quick search from that list.
        /// </summary>
        private void LoadQuickSearches()
        {
            quickSearchEntries = QSEntryList.Load();
            this.ReloadQuickSearch();
        }

        /// <summary>
        /// Replaces quickSearchMru with the list returned by QSMruList.LoadMru.
        /// </summary>
        private void LoadMruList()
        {
            quickSearchMru = QSMruList.LoadMru();
        }

        /// <summary>
        /// Runs the three wiring steps in a fixed order: menu events first, then click handlers,
        /// then select handlers.
        /// </summary>
        private void InitMenus()
        {
            this.WireMenuEvents();
            this.WireMenuClicks();
            this.WireMenuSelects();
        }

        /// <summary>
        /// Attaches Select handlers to single menu items and a Popup handler to the context menu.
        /// Each call adds another set of delegates, so running it twice makes every handler fire
        /// twice.
        /// </summary>
        private void WireMenuEvents()
        {
            menuItem01.Select += new EventHandler(this.onQuickSearchSelect);
            filterMenuItem.Select += new EventHandler(this.onDeleteSearchSelect);
            menuItem13.Select += new EventHandler(this.onRefillSearchSelect);
            exportMenuItem.Select += new EventHandler(this.onSetIDSelect);
            helpMenuItem.Select += new EventHandler(this.UpdateMenuState);
            contextMenu.Popup += new EventHandler(this.OnMenuOpening);
        }
    }
}
