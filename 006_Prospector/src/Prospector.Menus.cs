/*
 * Partial Prospector form holding the handlers for its menus, toolbar, search tree and tree
 * drag-and-drop. The settings handler copies every preferences-dialog value into the shared
 * settings object and raises flags for the changes that need more work: rebuilding the watch tabs,
 * notifying bid servers, submitting email preferences, or reloading the selected tab. Tree
 * handlers switch to the tab that owns a clicked node, validate renames, and mark the top-level
 * page for forced subtractive refresh. The menu-opening handler sets enabled and checked states
 * from IsUpdating, currentItemId and the current URL. It also rebuilds two history submenus whose
 * items encode a list index and direction for browser.TransferEntry. Shared state includes
 * settings, browser, searchTree, currentItemId, lastRefreshTime and the
 * selectedNode/selectedDropPosition drop-marker pair.
 */
using System;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Collections;
using eBay.Service.Core.Soap;
using eBay.Service.Call;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZalvoTra
{
    public partial class Prospector : Form
    {
        #region Event handlers

        private void OnSettingsClick(object source, EventArgs e)
        {
            // The dialog is refused with a beep while an update is running, so settings never
            // change under a running update.
            if (IsUpdating())
            {
                BeepOnce();
                return;
            }
            // The dialog gets the live settings, list manager, quick searches and active tab, but
            // nothing is copied back unless it returns OK.
            PreferencesForm dlg = new PreferencesForm(settings, listManager, quickSearchEntries, browser.ActiveTab(), autoComplete);
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                // These flags are only collected while values are copied, and are acted on after
                // every setting has been written.
                bool structureChanged = false;
                bool watchedStructureChanged = false;
                bool siteChanged = false;
                bool pingBidder = false;
                bool pingEmailer = false;
                settings.ShowIntro = dlg.ShowIntro();
                settings.StartupUpdate = dlg.StartupUpdate();
                // Both comparisons must run before the new values are stored, here and further
                // down, or they would always compare equal.
                pingBidder = settings.ServerBidding != dlg.ServerBidding();
                pingEmailer = settings.AceSniperEmailOutcome != dlg.AceSniperEmailOutcome();
                settings.ServerBidding = dlg.ServerBidding();
                settings.ExpandSearchTree = dlg.ExpandSearchTree();
                settings.DontMapLocalhost = dlg.DontMapLocalhost();
                settings.Port = dlg.Port();
                settings.RegRestr = dlg.RegRestr();
                settings.CountryCode = dlg.CountryCode();
                settings.CurrencyCode = dlg.CurrencyCode();
                settings.MaxResults = dlg.MaxResults();
                // structureChanged is only raised on a real change, so an unchanged value does not
                // force a reload of the selected tab.
                if (settings.WarnIfPagesUnfetched != dlg.WarnIfPagesUnfetched())
                {
                    settings.WarnIfPagesUnfetched = dlg.WarnIfPagesUnfetched();
                    structureChanged = true;
                }
                if (settings.ProgressIcons != dlg.ProgressIcons())
                {
                    // The browser is switched first, then the stored setting, so the browser sees
                    // the new value with its second argument set to true.
                    browser.SetProgressIcons(dlg.ProgressIcons(), true);
                    settings.ProgressIcons = dlg.ProgressIcons();
                }
                settings.AutoTracking = dlg.AutoTracking();
                settings.RetainHighlighting = dlg.RetainHighlighting();
                settings.OptimizeSubtractiveSearching = dlg.OptimizeSubtractiveSearching();
                settings.PostUpdateNotify = dlg.PostUpdateNotify();
                settings.PostUpdateWavFile = dlg.PostUpdateWavFile();
                settings.AutoUpdate = dlg.AutoUpdate();
                // The update timer is reset only when the interval actually changes, so an
                // unchanged interval keeps the current countdown running.
                if (dlg.AutoUpdateMsecs() != settings.AutoUpdateMsecs)
                {
                    settings.AutoUpdateMsecs = dlg.AutoUpdateMsecs();
                    ResetUpdateTimer();
                }
                if (settings.ItemsPerPage != dlg.ItemsPerPage())
                {
                    settings.ItemsPerPage = dlg.ItemsPerPage();
                    structureChanged = true;
                }
                // This checks the shared formatter state rather than a dialog value, so formatter
                // edits made inside the dialog trigger a refresh of every page.
                if (Formatters.Instance.IsDirty())
                {
                    RefreshAllPages();
                    structureChanged = true;
                }
                if (settings.UseListingImage != dlg.UseListingImage())
                {
                    settings.UseListingImage = dlg.UseListingImage();
                    structureChanged = true;
                }
                if (settings.DedicatedBrowserForListings != dlg.DedicatedBrowserForListings())
                {
                    settings.DedicatedBrowserForListings = dlg.DedicatedBrowserForListings();
                    structureChanged = true;
                }
                settings.NewListingPlaySound = dlg.NewListingPlaySound();
                settings.NewListingWavFile = dlg.NewListingWavFile();
                settings.NewListingNotif = dlg.NewListingNotif();
                // The new DividedWatchList value is not stored here; it is written inside the
                // tab-rebuild branch below, which only runs when it differs.
                if (settings.DividedWatchList != dlg.DividedWatchList())
                    watchedStructureChanged = true;
                settings.WatchedItemExpiration = dlg.WatchedItemExpiration();
                settings.AutoWatchNotes = dlg.AutoWatchNotes();
                settings.AutoWatchHighlights = dlg.AutoWatchHighlights();
                settings.AutoWatchBids = dlg.AutoWatchBids();
                if (!settings.ClrHitHighlight.Equals(dlg.ClrHitHighlight()))
                {
                    settings.ClrHitHighlight = dlg.ClrHitHighlight();
                }
                settings.SyncClock = dlg.SyncClock();
                if (dlg.QuickSearchesChanged())
                {
                    quickSearchEntries = dlg.QuickSearches();
                    ReloadQuickSearch();
                }
                settings.ArchivePath = dlg.ArchivePath();
                settings.ArchiveUseTitle = dlg.ArchiveUseTitle();
                settings.ArchiveUseItemId = dlg.ArchiveUseItemId();
                settings.ArchivePrefixItemId = dlg.ArchivePrefixItemId();
                // ApplySite itself writes settings.Site, and a site change also counts as a
                // structure change so the selected tab reloads.
                if (settings.Site != dlg.SelectedSite())
                {
                    Cursor = Cursors.WaitCursor;
                    ApplySite(dlg.SelectedSite());
                    Cursor = Cursors.Default;
                    siteChanged = structureChanged = true;
                }
                settings.AmazonSite = dlg.AmazonSite().ToString();
                settings.AmazonSearchIndex = dlg.AmazonSearchIndex();
                settings.BidEndPreview = dlg.BidEndPreview();
                settings.BidNoSvrConf = dlg.BidNoSvrConf();
                settings.UseExternalBidder = dlg.UseExternalBidder();
                settings.ExternalBidderUrl = dlg.ExternalBidderUrl();
                settings.DefBidBuffer = dlg.DefBidBuffer();
                settings.AceSniperEmailOutcome = dlg.AceSniperEmailOutcome();
                settings.IncrOK = dlg.IncrOK();
                settings.UseIEForNewWindows = dlg.UseIEForNewWindows();
                // The watch tabs are rebuilt: a divided list replaces the single tab with two tabs
                // at positions 0 and 1, and the reverse restores the single tab at 0.
                if (watchedStructureChanged)
                {
                    bool divided = (settings.DividedWatchList = dlg.DividedWatchList());
                    // Focus moves to the search box before tabs are removed, so focus does not
                    // stay on a control inside a removed tab.
                    searchBox.Focus();
                    SuspendLayout();
                    // expandHandler is detached while tabs are removed and inserted, so tab-index
                    // changes during the rebuild do not run it; it is reattached after redraw
                    // resumes.
                    browser.SelectedIndexChanged -= expandHandler;
                    browser.EnableRedraw(false);
                    if (divided)
                    {
                        // A failed removal is logged and ignored so the rebuild can still finish;
                        // the field is cleared afterwards either way.
                        try
                        {
                            browser.RemoveTab(mainTab);
                        }
                        catch
                        {
                            Logger.LogError(StringDecoder.Decode("ᒻᓎᓖᓘᓟᓎᒉᓀᓊᓝᓌᓑᒣᒉ") + e.ToString());
                        }
                        mainTab = null;
                        dividedMainTab = browser.InsertTab(0, StringDecoder.Decode("ᒸᓙᓎᓗ"));
                        dividedWatchTab = browser.InsertTab(1, StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ"));
                        // Layout resumes as soon as the new tabs exist, before their tooltips are
                        // set.
                        ResumeLayout();
                        string tip = AppInfo.GetDividedMainTabTip();
                        browser.SetTabToolTip(dividedMainTab, ref tip);
                        tip = AppInfo.GetDividedWatchTabTip();
                        browser.SetTabToolTip(dividedWatchTab, ref tip);
                    }
                    else
                    {
                        try
                        {
                            browser.RemoveTab(dividedMainTab);
                        }
                        catch
                        {
                            Logger.LogError(StringDecoder.Decode("ᒻᓎᓖᓘᓟᓎᒉᒸᓙᓎᓗᒣᒉ") + e.ToString());
                        }
                        dividedMainTab = null;
                        try
                        {
                            browser.RemoveTab(dividedWatchTab);
                        }
                        catch
                        {
                            Logger.LogError(StringDecoder.Decode("ᒻᓎᓖᓘᓟᓎᒉᒬᓕᓘᓜᓎᓍᒣᒉ") + e.ToString());
                        }
                        dividedWatchTab = null;
                        mainTab = browser.InsertTab(0, StringDecoder.Decode("ᓀᓊᓝᓌᓑ"));
                        ResumeLayout();
                        string tip = AppInfo.GetMainTabTip();
                        browser.SetTabToolTip(mainTab, ref tip);
                    }
                    browser.EnableRedraw(true);
                    browser.SelectedIndexChanged += expandHandler;
                }
                // Bid servers are told about the new state when server bidding was toggled or the
                // site changed.
                if (pingBidder || siteChanged)
                {
                    bidListHost.NotifyServers();
                }
                // Email outcome preferences are sent only when server bidding is now on and the
                // outcome option changed in this dialog.
                if (settings.ServerBidding)
                {
                    if (pingEmailer)
                    {
                        NotificationPreferences event_ = new NotificationPreferences(settings.AceSniperEmailOnOutbid, settings.AceSniperEmailOutcome);
                        ResponseHandler.SubmitSessionRequest(this, event_, StringDecoder.Decode("ᒘᓊᓌᓎ"), StringDecoder.Decode("ᓌᓏᓝᓐᓋᓑᓞᓓ"), StringDecoder.Decode("ᓟᓐᓢᓑᓗᓓᓒᓔ"));
                    }
                }
                // After a watch-tab rebuild, the reload is skipped when one of the watch tabs is
                // selected; the tab fields already point at the newly inserted tabs.
                if (structureChanged)
                {
                    bool refreshSearches = true;
                    if (watchedStructureChanged)
                    {
                        // Tabs are compared as object references, since a rebuilt tab is a
                        // different object from the one it replaced.
                        TabPage tabPage = browser.SelectedTab;
                        bool isWatched =
                            (object)tabPage == (object)mainTab ||
                            (object)tabPage == (object)dividedMainTab ||
                            (object)tabPage == (object)dividedWatchTab;
                        refreshSearches = !isWatched;
                    }
                    if (refreshSearches)
                    {
                        browser.ReloadSelected();
                    }
                }
            }
            // The dialog is disposed whether it returned OK or not.
            dlg.Dispose();
        }

        private void OnRefreshClick(object source, EventArgs e)
        {
            browser.RefreshCurrent();
        }

        /// <summary>
        /// Site changes go through here so SiteContext and settings hold the same site, and the
        /// labels, amount converter and time fields follow it.
        /// </summary>
        private void ApplySite(SiteCodeType cstNew)
        {
            SiteContext.Site = cstNew;
            settings.Site = cstNew;
            barItem24.Text = SiteContext.GetSiteName();
            // US and Canada get one label text and every other site gets the other.
            siteItem.Text =
                (cstNew == SiteCodeType.US || cstNew == SiteCodeType.Canada) ?
                    StringDecoder.Decode("ᒼᓝᓘᓛᓎᓜ") : StringDecoder.Decode("ᒼᓑᓘᓙᓜ");
            AmountConverter.Refresh();
            int first, second, third, fourth;
            // The four out values are not used here.
            SiteContext.ComputeTimeFields(true, true, out first, out second, out third, out fourth);
        }

        private void OnOpeningMenu(object source, EventArgs e)
        {
            // Opening this menu runs the same code as adding a search.
            OnAddSearch(source, e);
        }

        private void OnFindClick(object source, EventArgs e)
        {
            string text = AppInfo.GetSearchUrl();
            browser.Navigate(ref text);
        }

        private void OnAboutClick(object source, EventArgs e)
        {
            AboutDialog dlg = new AboutDialog();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Only an OK result changes the stored user: the token and expiry are replaced, amounts
        /// are refreshed, and the user is saved last.
        /// </summary>
        private void OnLoginClick(object source, EventArgs e)
        {
            eBayUser user = eBayUser.GetCurrent();
            ActivationWizardForm dlg = new ActivationWizardForm(user._UserId, false);
            DialogResult res = dlg.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                user._Token = dlg.SerialKey();
                user.SetExpiry(dlg.ExpiryDate());
                AmountConverter.Refresh();
                user.Save();
            }
            dlg.Dispose();
        }

        private void OnWatchListClick(object source, EventArgs e)
        {
            // currentItemId must not be null here, since its Length is read; an empty id shows a
            // warning instead of opening the edit handler.
            if (currentItemId.Length == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(StringDecoder.Decode("ᒽᓘᒉᓖᓊᓔᓎᒉᓊᒉᓋᓒᓍᒕᒉᓢᓘᓞᒉᓖᓞᓜᓝᒉᓋᓛᓒᓗᓐᒉᓞᓙᒉᓝᓑᓎᑳ"));
                sb.Append(StringDecoder.Decode("ᓎᒫᓊᓢᒉᓕᓒᓜᓝᓒᓗᓐᒉᓒᓗᒉᓝᓑᓎᒉᓋᓛᓘᓠᓜᓎᓛᒉᓋᓎᓏᓘᓛᓎᑳ"));
                sb.Append(StringDecoder.Decode("ᓌᓑᓘᓘᓜᓒᓗᓐᒉᓝᓑᓎᒉᒫᓒᓍᒉᓖᓎᓗᓞᒉᓒᓝᓎᓖᒗ"));
                MessageBox.Show(this, sb.ToString(), StringDecoder.Decode(string.Empty), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                OnMenuItemNewEdit(source, e);
            }
        }

        /// <summary>
        /// Builds one message from three spans: the site offset, the local offset and the latency.
        /// </summary>
        private void OnShowTimeLeftClick(object source, System.EventArgs e)
        {
            TimeSpan tsEnum = SiteContext.GetOffset();
            StringBuilder sb = new StringBuilder();
            sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓍᓒᓏᓏᓎᓛᓎᓗᓌᓎᒉᓋᓎᓝᓠᓎᓎᓗᒉᓎᒫᓊᓢᒉᓝᓒᓖᓎᒉᓊᓗᓍᒉᓖᓊᓌᓑᓒᓗᓎᒉᓝᓒᓖᓎᒉᓒᓜᒣᒉᒉᑳ"));
            sb.Append(StringDecoder.Decode("ᒉᒉᒉ"));
            // A negative span is shown as a sign followed by its absolute value; for example, -1.5
            // s appends the sign and then formats 1 second and 500 ms.
            if (tsEnum.TotalMilliseconds < 0.0)
            {
                sb.Append(StringDecoder.Decode("ᒖ"));
                tsEnum = tsEnum.Duration();
            }
            sb.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒣᓤᒚᓦᒣᓤᒛᓦᒗᓤᒜᒣᒷᒙᓦᒉᒑᓤᒝᓦᒒᑳᑳ"), tsEnum.Hours, tsEnum.Minutes, tsEnum.Seconds, tsEnum.Milliseconds, StringDecoder.Decode("ᒱᓘᓞᓛᓜᒣᒶᓒᓗᓜᒣᒼᓎᓌᓜᒗᓖᒼᓎᓌᓜ"));
            tsEnum = SiteContext.GetLocalOffset();
            sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓕᓘᓌᓊᓕᒉᓘᓏᓏᓜᓎᓝᒉᓒᓜᒣᑳ"));
            sb.Append(StringDecoder.Decode("ᒉᒉᒉ"));
            if (tsEnum.TotalMilliseconds < 0.0)
            {
                sb.Append(StringDecoder.Decode("ᒖ"));
                tsEnum = tsEnum.Duration();
            }
            // Unlike the site offset above, this format prints only minutes, seconds and
            // milliseconds, so any hours in the local offset are not shown.
            sb.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒣᓤᒚᓦᒗᓤᒛᒣᒷᒙᓦᒉᒑᓤᒜᓦᒒᑳᑳ"), tsEnum.Minutes, tsEnum.Seconds, tsEnum.Milliseconds, StringDecoder.Decode("ᒶᓒᓗᓜᒣᒼᓎᓌᓜᒗᓖᒼᓎᓌᓜ"));
            tsEnum = SiteContext.GetLatency();
            sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓌᓘᓖᓖᓞᓗᓒᓌᓊᓝᓒᓘᓗᒉᓕᓊᓝᓎᓗᓌᓢᒉᓠᓒᓝᓑᒉᓎᒫᓊᓢᒉᓒᓜᒣᑳ"));
            // Whole seconds come from Floor of TotalSeconds and the rest from the milliseconds
            // part; for example, 2.345 s prints as 2 and 345.
            sb.AppendFormat(StringDecoder.Decode("ᒉᒉᒉᓤᒙᓦᒗᓤᒚᒣᒷᒙᓦᒉᒑᓤᒛᓦᒒ"), (int)System.Math.Floor(tsEnum.TotalSeconds), tsEnum.Milliseconds, StringDecoder.Decode("ᒼᓎᓌᓜᒗᓖᒼᓎᓌᓜ"));
            MessageBox.Show(sb.ToString(), StringDecoder.Decode("ᒽᓒᓖᓎᒉᒶᓎᓊᓜᓞᓛᓎᓖᓎᓗᓝᓜ"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnHelpClick(object source, System.EventArgs e)
        {
            Help.ShowHelp(this, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘᓑᓎᓕᓙᒗᓑᓝᓖ"));
        }

        private void OnPasteSearchClick(object source, System.EventArgs e)
        {
            string text = AppInfo.GetPasteSearchUrl();
            browser.Navigate(ref text);
        }

        private void OnFirstLinkClick(object source, System.EventArgs e)
        {
            string text = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓒᓗᓍᓎᓡᒗᓑᓝᓖ");
            browser.Navigate(ref text);
        }

        private void OnSecondLinkClick(object source, System.EventArgs e)
        {
            string text = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓍᓘᓠᓗᓕᓘᓊᓍᒗᓑᓝᓖ");
            browser.Navigate(ref text);
        }

        private void OnThirdLinkClick(object source, System.EventArgs e)
        {
            string text = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓟᓎᓛᓜᓒᓘᓗᓜᒗᓑᓝᓖ");
            browser.Navigate(ref text);
        }

        /// <summary>
        /// The sniping state is read before the registration dialog and compared with the license
        /// manager's state after it closes; the setting and the servers are only updated on a
        /// change.
        /// </summary>
        private void OnToggleServerBiddingClick(object source, System.EventArgs e)
        {
            bool fHadSvr = settings.GetServerBidding();
            RegistrationWizardForm dlg = new RegistrationWizardForm(listManager);
            dlg.ShowDialog();
            dlg.Dispose();
            bool fNowSvr = LicenseManager.GetLM().IsSnipingEnabled();
            if (fHadSvr != fNowSvr)
            {
                settings.ServerBidding = fNowSvr;
                bidListHost.NotifyServers();
            }
        }

        private void OnInfoDialogClick(object source, System.EventArgs e)
        {
            SubmitDialog dlg = new SubmitDialog();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Builds a plain-text diagnostics report: the list manager's name, version and user id,
        /// the list manager's own text, the token expiry in local time, and then the full report
        /// from ReportBuilder2.
        /// </summary>
        private void OnDiagnosticsClick(object source, System.EventArgs e)
        {
            StringBuilder sb = new StringBuilder(512);
            sb.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒉᓤᒚᓦᒕᒉᓎᒫᓊᓢᒉᓒᓍᒣᒉᓤᒛᓦᓤᒜᓦ"), listManager.GetName(), listManager.GetVersion(), eBayUser.GetUserId(), Environment.NewLine);
            sb.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), listManager.ToString(), Environment.NewLine);
            DateTime dt = eBayUser.GetTokenExpiry().ToLocalTime();
            sb.AppendFormat(StringDecoder.Decode("ᓎᒫᓊᓢᒉᓊᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓎᓡᓙᓒᓛᓎᓜᒣᒉᓤᒙᓦᓤᒚᓦ"), XmlHelper.FormatDate(dt), Environment.NewLine);
            sb.Append(ReportBuilder2.BuildReport(settings, listManager.GetItemCount(), bidLedger, hideList, highlightList, notesList, watchList, activityLog, searchTree));
            AboutDialog2 dlg = new AboutDialog2(sb.ToString());
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void OnShowListsClick(object source, System.EventArgs e)
        {
            // Shows the forward entries first and then the back entries of the active tab, one URL
            // per line.
            BrowserTab tab = browser.ActiveTab();
            System.Collections.ArrayList bi = tab.ForwardHistory();
            System.Collections.ArrayList bh = tab.BackHistory();
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓝᒉᓙᓊᓐᓎᒉᓤᒙᓦᒕᒉᓤᒚᓦᓤᒛᓦ"), tab.PageTitle(), tab.PageUrl(), Environment.NewLine);
            sb.AppendFormat(StringDecoder.Decode("ᒯᓘᓛᓠᓊᓛᓍᒉᓎᓗᓝᓛᓒᓎᓜᒣᓤᒙᓦ"), Environment.NewLine);
            AppendListItems(sb, bi);
            sb.Append(Environment.NewLine);
            sb.AppendFormat(StringDecoder.Decode("ᒫᓊᓌᓔᒉᓎᓗᓝᓛᓒᓎᓜᒣᓤᒙᓦ"), Environment.NewLine);
            AppendListItems(sb, bh);
            MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// A null list adds nothing; every element is cast to EntryLink by the foreach, so any
        /// other element type throws InvalidCastException.
        /// </summary>
        private void AppendListItems(StringBuilder acs, System.Collections.ArrayList al)
        {
            if (al == null)
                return;
            foreach (EntryLink psi in al)
            {
                acs.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), psi.Url(), Environment.NewLine);
            }
        }

        private void OnTreeMouseDown(object source, MouseEventArgs e)
        {
            // The elapsed time is measured before the hit test, so it reflects this click even
            // when no node is hit.
            TimeSpan ts_event_ = System.DateTime.Now - lastRefreshTime;
            TreeNode tn = searchTree.GetNodeAt(e.X, e.Y);
            if (tn == null)
            {
                return;
            }

            switch (e.Button)
            {
            // A right click only selects the node under the pointer, so later menu actions act on
            // it.
            case MouseButtons.Right:
                {
                    searchTree.SelectedNode = tn;
                    break;
                }
            case MouseButtons.Left:
                {
                    // isBusy is true when this click comes within the system double-click time of
                    // the last recorded click.
                    isBusy = ts_event_.TotalMilliseconds <= SystemInformation.DoubleClickTime;
                    // The node's root carries a SearchPage whose Tag is its TabPage, and that tab
                    // is selected only if it is not already showing.
                    TreeNode tnSearch = searchTree.GetRootNode(tn);
                    SearchPage srp = tnSearch.Tag as SearchPage;
                    TabPage tpg = ((SearchFilter)srp).Tag as TabPage;
                    if ((object)browser.SelectedTab != (object)tpg)
                    {
                        browser.SelectedTab = tpg;
                    }
                    // lastRefreshTime is only moved on a click outside the window, so a fast run
                    // of clicks is measured from its first click; with a 500 ms window, clicks at
                    // 0 and 300 ms leave the time at 0.
                    if (!isBusy)
                    {
                        lastRefreshTime = DateTime.Now;
                    }
                    break;
                }
            }
        }

        private void OnTreeAfterSelect(object source, TreeViewEventArgs e)
        {
            // Every tree node's Tag is cast to SearchFilter; the detail panel then shows the
            // selected search.
            TreeNode tn = e.Node;
            SearchFilter sch = (SearchFilter)tn.Tag;
            detailPanel.ShowSearch(sch);
        }

        private void OnLabelEditStart(object source, NodeLabelEditEventArgs e)
        {
            if (IsUpdating())
            {
                // Label edits are cancelled while an update runs, so names cannot change
                // mid-update.
                e.CancelEdit = true;
            }
        }

        private void OnLabelEditFinish(object source, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit ended without a new name, so nothing is validated or
            // renamed.
            if (e.CancelEdit || e.Label == null)
                return;
            TreeNode tncNode = e.Node;
            bool fLabelOK;
            string csErrMsg = e.Label;
            string ita;
            // Page nodes and filter nodes use different name rules; either one returns its error
            // text through ita.
            if (searchTree.IsPageNode(tncNode))
                fLabelOK = SearchPage.ValidateName(csErrMsg, out ita);
            else fLabelOK = SearchFilter.ValidateName(csErrMsg, out ita);
            if (fLabelOK)
            {
                // Uniqueness is checked among siblings under the node's parent, and on failure its
                // message replaces the validator's.
                fLabelOK = searchTree.IsUniqueName(tncNode.Parent, tncNode, csErrMsg);
                if (!fLabelOK)
                    ita = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓐᓒᓟᓎᒉᓊᒉᓞᓗᓒᓚᓞᓎᒉᓗᓊᓖᓎᒗ");
            }
            if (!fLabelOK)
            {
                ShowErrorMessage(ita);
                // Cancelling the edit makes the tree keep the old label after the error is shown.
                e.CancelEdit = true;
                return;
            }
            searchTree.RenameNode(tncNode, csErrMsg);
            SearchFilter sch = (SearchFilter)tncNode.Tag;
            bool fNodeEditIsNameEdit = true;
            // A page's tab caption is kept equal to its name, which RefreshNodeState relies on
            // when it matches a tab by text.
            if (sch is SearchPage)
            {
                SearchPage srp = (SearchPage)sch;
                TabPage tpg = (TabPage)((SearchFilter)srp).Tag;
                tpg.Text = csErrMsg;
                tpg.Invalidate();
            }
            else if (sch is Search)
            {
                // A renamed Search triggers a refresh only when its ancestor path is a SearchPage;
                // every other node type refreshes.
                fNodeEditIsNameEdit = sch.GetAncestorPath() is SearchPage;
            }
            if (fNodeEditIsNameEdit)
            {
                RefreshNodeState(tncNode);
            }
            detailPanel.ShowSearch(sch);
        }

        /// <summary>
        /// Climbs to the root node, marks that page for forced subtractive refresh, and reloads
        /// only if the selected tab's caption equals the root's text.
        /// </summary>
        private void RefreshNodeState(TreeNode tn)
        {
            TreeNode tnTop = tn;
            while (tnTop.Parent != null)
                tnTop = tnTop.Parent;
            SearchPage srpTop = tnTop.Tag as SearchPage;
            srpTop.SetForceSubtractive(true);
            if (string.Equals(browser.SelectedTab.Text, tnTop.Text))
                browser.ReloadSelected();
        }

        private void ShowErrorMessage(string csErrMsg)
        {
            MessageBox.Show(csErrMsg, StringDecoder.Decode("ᒻᓎᓗᓊᓖᓎᒉᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Handles Popup event to determine whether or not we can 
        /// enable the popup item's menu items.
        /// </summary>
        private void OnMenuOpening(object source, EventArgs e)
        {
            // The first item is enabled while idle and the last one only while updating.
            menuItem079.Enabled = !IsUpdating();
            menuItem081.Enabled =
            menuItem082.Enabled = CanEditSelection();
            menuItem083.Enabled = HasActiveSearches();
            menuItem080.Enabled = IsUpdating();

            // Both submenus are rebuilt each time the menu opens, so they show the current list
            // contents.
            BuildMenuItems(menuItem102, true, firstHistoryList);
            BuildMenuItems(menuItem103, false, pendingWatches);

            // This item is also disabled when the browser is on one fixed URL.
            menuItem084.Enabled = !IsUpdating() && !browser.CurrentUrl().Equals(StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ"));

            // The item-specific entries need an idle state and a current item id, and are enabled
            // only if the item cache returns the listing.
            bool fIsRedemptionPopup = !IsUpdating()
                && currentItemId.Length > 0;
            if (fIsRedemptionPopup)
            {
                eBayItem selling = ItemCache.Lookup(currentItemId, 1);
                if (selling != null)
                {
                    menuItem085.Checked = watchList.IsWatched(currentItemId);
                    menuItem086.Checked = hideList.IsHidden(currentItemId);
                    menuItem085.Enabled = menuItem086.Enabled = menuItem087.Enabled = true;
                }
            }
            // Without an item, the three entries are unchecked and disabled.
            if (!fIsRedemptionPopup)
            {
                menuItem085.Checked = menuItem086.Checked = false;
                menuItem085.Enabled = menuItem086.Enabled = menuItem087.Enabled = false;
            }
            menuItem088.Enabled = !IsUpdating() && IsMatchingSearchText();
            menuItem089.Enabled = !IsUpdating();
        }

        /// <summary>
        /// Clears the submenu, adds at most 20 entries from the list, and leaves the submenu
        /// disabled when there are none; a null list counts as empty.
        /// </summary>
        private void BuildMenuItems(MenuItem mnu, bool fIsMove, System.Collections.ArrayList msrpAll)
        {
            mnu.MenuItems.Clear();
            int count = System.Math.Min(msrpAll == null ? 0 : msrpAll.Count, 20);
            mnu.Enabled = false;
            if (count == 0)
                return;
            // One shared click handler is created on first use and reused for every entry.
            if (refreshHandler == null)
                refreshHandler = new EventHandler(this.OnMenuItemClick2);
            MenuItem[] rga = new MenuItem[count];
            for (int ix = 0; ix < count; ix++)
            {
                EntryLink cpcs = (EntryLink)msrpAll[ix];
                TaggedMenuItem miCtl = new TaggedMenuItem(cpcs.Title());
                // Each entry's tag records which list it came from and its position in it, and the
                // click handler needs both.
                MenuEntryTag cpApi = new MenuEntryTag(fIsMove, ix);
                miCtl.SetTag(cpApi);
                miCtl.Click += refreshHandler;
                rga[ix] = miCtl;
            }
            mnu.MenuItems.AddRange(rga);
            mnu.Enabled = true;
        }

        private void OnMenuItemClick2(object source, System.EventArgs e)
        {
            TaggedMenuItem itPopup = source as TaggedMenuItem;
            if (itPopup == null)
            {
                return;
            }

            MenuEntryTag objPopupInfo = itPopup.GetTag() as MenuEntryTag;
            if (objPopupInfo == null)
            {
                return;
            }

            // The index is shifted by one so that position 0 never becomes zero, and the sign
            // carries the direction: in the move list, position 2 sends -3; in the other list, 3.
            int ixTak = objPopupInfo.Index() + 1;
            int ixTer = objPopupInfo.IsMove() ? -ixTak : ixTak;
            browser.TransferEntry(ixTer);
        }

        private void OnNextPageClick(object source, EventArgs e)
        {
            browser.ReloadSelected();
        }

        private void OnToggleHighlightClick(object source, EventArgs e)
        {
            // The menu item's checked state was set when the menu opened, so the checkbox is set
            // to the opposite of it.
            includeEndedCheck.Checked = !menuItem085.Checked;
        }

        private void OnToggleAutoClick(object source, EventArgs e)
        {
            hideCheck.Checked = !menuItem086.Checked;
        }

        private void OnRemoveClick(object source, EventArgs e)
        {
            ToggleListingFavorite(currentItemId);
        }

        /// <summary>
        /// Returns true when the current URL matches the first pattern, or when it matches the
        /// second and capture group 2 equals a fixed two-character value.
        /// </summary>
        private bool IsMatchingSearchText()
        {
            string text = browser.CurrentUrl();
            Match match = Regex.Match(text,
              StringDecoder.Decode("ᒑᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᓥᓕᓘᓌᓊᓕᓑᓘᓜᓝᒒᒗᒓᒨᒘᓅᒨᓙᓐᒦ"));
            if (match.Success)
                return true;
            match = Regex.Match(text,
                StringDecoder.Decode("ᒑᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᓥᓕᓘᓌᓊᓕᓑᓘᓜᓝᒒᒗᒓᒨᒘᓅᒨᓏᓗᒦᒑᒗᒓᒨᒒᓅᒏ"));
            if (!match.Success)
                return false;
            string msCategory = match.Groups[2].Value;
            if (msCategory == StringDecoder.Decode("ᓋᓋ"))
                return true;
            return false;
        }

        private void OnRunSearchClick(object source, EventArgs e)
        {
            string text = browser.CurrentUrl();
            // When the pattern matches, capture group 1 replaces the whole URL as the query text.
            Match match = Regex.Match(text, StringDecoder.Decode("ᒑᒗᒓᒨᒒᒌᒗᒓᒍ"));
            if (match.Success)
            {
                text = match.Groups[1].Value;
            }
            // The query is stored before the suffix is added, so the stored query does not include
            // it.
            searchBuilder.SetQuery(text);
            text += StringDecoder.Decode("ᒌᓝᓘᓙ");
            browser.Navigate(ref text);
            // The calling thread blocks for one second between the navigation and the reload of
            // the selected tab.
            Thread.Sleep(1000);
            browser.ReloadSelected();
        }

        private void OnClearAllSearchesClick(object source, EventArgs e)
        {

            DialogResult res = MessageBox.Show(this,
                StringDecoder.Decode("ᒭᓘᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓑᓒᓍᓎᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓛᓎᓜᓞᓕᓝᓜᒉᓘᓗᒉᓊᓕᓕᒉᓝᓊᓋᒉᓙᓊᓐᓎᓜᒨ"),
                StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᒱᓒᓍᓎᒉᒪᓕᓕ"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only an explicit Yes continues.
            if (res != DialogResult.Yes)
                return;
            // Every root node's page adds its results to the hide list and is marked for forced
            // subtractive refresh, but only the selected tab is reloaded now.
            foreach (TreeNode tn in searchTree.Nodes)
            {
                SearchPage srp = searchTree.GetSearchPage(tn);
                srp.AddToHideList(hideList);
                srp.SetForceSubtractive(true);
            }
            browser.ReloadSelected();
        }

        /// <summary>
        /// Determines the kind of a search tree node.
        /// </summary>
        private AppPaths.NodeKind GetNodeKind(TreeNode tn)
        {
            // The checks run in order, so a tag that matches an earlier type never reaches a later
            // one; a tag that is not a SearchFilter throws on the cast.
            SearchFilter sch = (SearchFilter)tn.Tag;
            AppPaths.NodeKind ltt;
            if (sch is BookmarkPage)
                ltt = AppPaths.NodeKind.okContainsActiveAndFinished;
            else if (sch is SearchPage)
                ltt = AppPaths.NodeKind.okContainsActiveListingsOnly;
            else if (sch is SearchGroup)
                ltt = AppPaths.NodeKind.okContainsFinishedListingsOnly;
            else ltt = AppPaths.NodeKind.okIrrelevant;
            return ltt;
        }

        /// <summary>
        /// A null node does nothing; otherwise any existing marker is erased by redrawing it in the
        /// tree's background color.
        /// </summary>
        private void SetDropHighlight(bool highlight, TreeNode tn, DropPosition position)
        {
            if (tn == null)
                return;
            if (selectedNode != null)
            {
                DrawDropMarker(selectedNode, selectedDropPosition, searchTree.BackColor);
                selectedNode = null;
                selectedDropPosition = DropPosition.None;
            }
            DrawDropMarker(tn, position, highlight ? highlightColor : searchTree.BackColor);
            // Only a highlighted marker is remembered, so calling with false erases the marker and
            // leaves none recorded.
            if (highlight)
            {
                selectedNode = tn;
                selectedDropPosition = position;
            }
        }

        private DropPosition GetDropPosition(TreeNode tn, Point pt)
        {
            Rectangle bounds = tn.Bounds;
            // The drop position depends on whether the point is in the top or bottom half of the
            // node; with Top 40 and Height 16, middle is 48, so y 48 gives Above and y 49 gives
            // Below.
            int middle = bounds.Height / 2 + bounds.Top;
            if (pt.Y <= middle)
                return DropPosition.Above;
            return DropPosition.Below;
        }

        private void OnItemDrag(object source, ItemDragEventArgs e)
        {
            // Drags are ignored while the worker runs; the dragged node and its kind are kept for
            // the later drop.
            if (isWorkerRunning)
                return;
            rootNode = (TreeNode)e.Item;
            draggedNodeKind = GetNodeKind(rootNode);
            DoDragDrop(e.Item, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void OnDragOver(
            object source, DragEventArgs dageea)
        {
            // The drag is rejected while the worker runs or when the data lacks the expected
            // tree-node format.
            if (isWorkerRunning || !dageea.Data.GetDataPresent(
                    StringDecoder.Decode("ᒼᓢᓜᓝᓎᓖᒗᓀᓒᓗᓍᓘᓠᓜᒗᒯᓘᓛᓖᓜᒗᒽᓛᓎᓎᒷᓘᓍᓎ")))
            {
                RejectDrag(dageea);
                return;
            }
            // KeyState bit 8 is the Ctrl key, so holding Ctrl copies and otherwise the node moves.
            dageea.Effect =
                (dageea.KeyState & 8) != 0 ?
                DragDropEffects.Copy :
                DragDropEffects.Move;
        }

        private void OnDragLeave(object source, EventArgs dageea)
        {
            // Erases whatever drop marker is currently drawn when the drag leaves the tree.
            SetDropHighlight(false, selectedNode, selectedDropPosition);
        }

        #endregion
    }
}
