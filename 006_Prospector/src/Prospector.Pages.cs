/*
 * Partial form code that joins search results, listing notifications, shutdown and cross-thread UI
 * calls. New listings from enabled result pages are grouped by ancestor path, then passed to the
 * sound player and the notifier, and they also build cached summary and detail pages. A
 * maintenance timer and the closing handler write dirty stores to disk, and closing stops the
 * monitor thread before anything is saved. Static helpers reach the form through ActiveInstance
 * and marshal onto the UI thread with Invoke or BeginInvoke when called from a worker thread.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ZalvoTra
{
	public partial class Prospector : Form
	{
		#region Running state

		/// <summary>
		/// Event data that carries one flag, fixed at construction and read back through Updated().
		/// </summary>
		private class RunningStateArgs : EventArgs
		{
			public RunningStateArgs(bool bUpdated)
			{
				updated = bUpdated;
			}

			public bool Updated()
			{
				return updated;
			}

			bool updated;
		}
		#endregion

		#region Regexp

		private static bool PrimaryFlag = true;
		private static bool SecondaryFlag = true;
		private static bool TertiaryFlag = false;

		/// <summary>
		/// Static regexes and the evaluator are built once, when the type is first used, from
		/// decoded patterns.
		/// </summary>
		private static MatchEvaluator matchEvaluator = new MatchEvaluator(ReplaceMatchEvaluate);

		private static string itemPattern = StringDecoder.Decode("ᓅᒨᓙᓐᒦᒑᓅᒼᒔᒨᒒᒑᓅᒏᓥᒍᒒ");

		private static Regex itemRegex = new Regex(itemPattern);

		private static string sellerPattern = StringDecoder.Decode("ᓅᒨᓏᓗᒦᓋᓋ");
		private static Regex sellerRegex = new Regex(sellerPattern);

		private static Regex urlRegex = new Regex(
				StringDecoder.Decode("ᒑᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᓥᓕᓘᓌᓊᓕᓑᓘᓜᓝᒒᒗᒓᒨᒘᓅᒨᓙᓐᒦᒑᒗᒓᒨᒒᒑᓅᒏᓥᒍᒒ"));

		/// <summary>
		/// Unnamed mutexes created without an owner. monitorMutex makes ShowUpdateNoticeOnce run
		/// one caller at a time.
		/// </summary>
		private static Mutex instanceMutex = new Mutex();

		private static Mutex monitorMutex = new Mutex();
		#endregion

		#region Delegates

		/// <summary>
		/// Delegate types whose signatures match the methods passed to Invoke and BeginInvoke, so
		/// those calls can rerun on the UI thread.
		/// </summary>
		private delegate void ScanCallback();

		internal delegate bool ItemIdPredicate(string sItemId);

		internal delegate bool ItemClickPredicate(int clientX, int clientY, eBayItem item);

		internal delegate bool ItemIdFilter(string sItemId);

		private delegate void ItemAction(eBayItem item);
		private delegate void MessageDisplayCallback(string url);
		private delegate void ClearDisplayCallback();
		private delegate void StatusTextCallback(string sText);
		private delegate void CursorCallback();
		private delegate void ColumnState(object sender, RunningStateArgs e);
		private delegate void BusyChangedHandler(object sender, bool bBusy);
		private delegate void BusyAction(bool busy);
		private delegate void JobStartHandler(Job job, ArrayList tasks, ArrayList args, UpdateStats stats, bool bIgnoreEnabled, SearchFilter.SubtractFilterLevel level);
		private delegate void ProgressHandler(ProgressTracker prog, UpdateStats stats, bool bHaveNewListings, bool bMultPages);
		private delegate DialogResult MessageBoxInvoker(string sMsg, MessageBoxButtons btns, MessageBoxIcon icon);
		private delegate DialogResult ShowDialogInvoker(Form dlg);
		private delegate void VoidInvoker();
		internal delegate void UsageNoticeInvoker();

		#endregion

		#region New listings

		/// <summary>
		/// Walks from the page up the Owner chain and returns false as soon as any node, the page
		/// included, is disabled. A null page returns true.
		/// </summary>
		private bool IsSearchNodeEnabled(ResultPage rp)
		{
			for (SearchFilter sp = rp;
						sp != null;
						sp = sp.Owner)
			{
				if (!sp.Enabled)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Each enabled page with at least one new listing adds its list under its alternate
		/// ancestor path. The tree's dirty flag is then set from the result, so a pass that adds
		/// nothing passes false. The sound and the notifications happen only when something was
		/// added.
		/// </summary>
		private bool NotifyNewListings(ArrayList rps)
		{
			KeyedListCollection block = new KeyedListCollection();

			bool bAddedNewListings = false;

			foreach(ResultPage rp in rps)
			{
				if (IsSearchNodeEnabled(rp))
				{
					if (rp.NewListings.Count > 0)
					{
						block.Add(((SearchFilter)rp).GetAncestorPathAlt(), rp.NewListings);
						bAddedNewListings = true;
					}
				}
			}

			searchTree.IsDirty(bAddedNewListings);

			if (bAddedNewListings)
			{
				if (settings.NewListingPlaySound)
				{
					SoundPlayer.Play(settings.NewListingWavFile);
				}

				NewListingNotifier.SendNotifications(block);
			}

			return bAddedNewListings;
		}

		#endregion

		#region Search pages

		/// <summary>
		/// Looks up the root node named in the bookmark and returns null if there is no name or no
		/// node. If the page is already cached and bReset is true, the cached page is returned.
		/// Otherwise a new page is built from the children whose UpdatedFlag is set, and it
		/// replaces the cache entry.
		/// </summary>
		internal SearchPage BuildSearchPage(ListDictionary bookmark, bool bReset)
		{
			string sSearchName = (string)bookmark[StringDecoder.Decode("ᓒᓍ")];

			if (sSearchName == null || sSearchName.Length == 0)
				return null;

			TreeNode node = searchTree.FindRootNode(sSearchName);

			if (node == null)
				return null;

			SearchPage parent = (SearchPage)node.Tag;

			string sCmpName = sSearchName + StringDecoder.Decode("ᒣᒉᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜ");

			if (columnSortList.Contains(sCmpName))
			{
				if (bReset)
					return (SearchPage)columnSortList[sCmpName];
			}

			SearchPage cmp = new SearchPage(sCmpName,
					SearchPage.eIconChoice.UseDef, "", "", true);

			bool bAdded = false;

			foreach (ResultPage item in parent.Children)
			{
				if (item.UpdatedFlag)
				{
					AddSearchGroup(cmp, item);
					bAdded = true;
				}
			}

			cmp.SetNeedsRefresh(true);
			// The page is marked selected only if at least one child was added; children without
			// new listings are skipped by AddSearchGroup.
			cmp.SetIsSelected(bAdded);

			columnSortList[sCmpName] = cmp;

			return cmp;
		}

		/// <summary>
		/// Works like BuildSearchPage but gathers updated children from every root node under one
		/// fixed cache name. The bookmark is not read.
		/// </summary>
		internal SearchPage BuildRootSearchPage(ListDictionary bookmark, bool bReset)
		{
			string sCmpName	= StringDecoder.Decode("ᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜᒉᓏᓛᓘᓖᒉᓊᓕᓕᒉᒼᓎᓊᓛᓌᓑᓎᓜ");

			if (columnSortList.Contains(sCmpName))
			{
				if (bReset)
					return (SearchPage)columnSortList[sCmpName];
			}

			SearchPage cmp = new SearchPage(sCmpName,
				SearchPage.eIconChoice.UseDef, "", "", true);

			bool bAdded = false;

			foreach(TreeNode node in searchTree.Nodes)
			{
				SearchPage parent = (SearchPage)node.Tag;
				foreach (ResultPage item in parent.Children)
				{
					if (item.UpdatedFlag)
					{
						AddSearchGroup(cmp, item);
						bAdded = true;
					}
				}
			}

			cmp.SetNeedsRefresh(true);
			cmp.SetIsSelected(bAdded);

			columnSortList[sCmpName] = cmp;

			return cmp;
		}

		/// <summary>
		/// Pages with no new listings add nothing. Otherwise the group's NewListings and ItemList
		/// are both assigned the page's one NewListings list.
		/// </summary>
		private void AddSearchGroup(SearchPage parent, ResultPage sp)
		{
			if (sp.NewListings.Count > 0)
			{
				SearchGroup sg = new SearchGroup(((SearchFilter)sp).GetAncestorPath(),
					ResultPage.eThumbnails.Show,
					ResultPage.SortEnum.None,
					true);
				ArrayList items = sp.NewListings;
				sg.NewListings = items;
				sg.ItemList = items;
				parent.AddChild(sg);
			}
		}

		/// <summary>
		/// Resolves the bookmark's path to a result page and returns null if the path, node or tag
		/// is missing. The cache key comes from the path after one separator is swapped for
		/// another, so a path with the separator and one already written with the replacement give
		/// the same key.
		/// </summary>
		internal SearchPage BuildDetailPage(ListDictionary bookmark, bool bReset)
		{
			string sSearchName = (string)bookmark[StringDecoder.Decode("ᓒᓍ")];

			if (sSearchName == null || sSearchName.Length == 0)
				return null;

			TreeNode node = searchTree.FindNodeByPath(sSearchName);

			if (node == null)
				return null;

			ResultPage rp = (ResultPage)node.Tag;

			if (rp == null)
				return null;

			sSearchName = sSearchName.Replace(StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"), StringDecoder.Decode("ᒉᒘᒉ"));

			string sCmpName = sSearchName + StringDecoder.Decode("ᒣᒉᒼᓎᓊᓛᓌᓑᒉᒻᓎᓜᓞᓕᓝᓜ");

			if (detailPageCache.Contains(sCmpName))
			{
				if (bReset)
					return (SearchPage)detailPageCache[sCmpName];
			}

			SearchPage cmp = new SearchPage(sCmpName,
				SearchPage.eIconChoice.UseDef, "", "", true);

			StringBuilder memo = new StringBuilder();

			// The page's own memo comes first. For a group, each member search with a memo
			// follows, and a newline goes in only when text already exists, so there is no leading
			// blank line.
			if	(rp.Memo.Length > 0)
				memo.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒣᒉᓤᒚᓦ"),
					rp.Name, rp.Memo);

			if (rp is SearchGroup)
			{
				SearchGroup sg = rp as SearchGroup;
				foreach (Search item in sg.Searches)
				{
					if (item.Memo.Length > 0)
					{
						if (memo.Length > 0)
						{
							memo.AppendFormat(Environment.NewLine);
						}

						memo.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒣᒉᓤᒚᓦ"),
							item.Name, item.Memo);
					}
				}
			}

			cmp.Memo = memo.ToString();
			// Only one mirrored group is added, through CopySearchGroup, and the selected state
			// follows the source page's UpdatedFlag.
			cmp.SetIsUpdating(true);

			CopySearchGroup(cmp, rp);

			cmp.SetIsSelected(rp.UpdatedFlag);

			detailPageCache[sCmpName] = cmp;

			return cmp;
		}

		/// <summary>
		/// Builds one group that mirrors sp: same new listings, thumbnails, initial primary and
		/// subtractive settings, tagged with sp's alternate ancestor path. UpdatedFlag is first set
		/// to true, then set again through the ResultPage member from sp.
		/// </summary>
		private void CopySearchGroup(SearchPage parent, ResultPage sp)
		{
			SearchGroup gp = new SearchGroup(((SearchFilter)sp).GetAncestorPath(),
				ResultPage.eThumbnails.Show,
				ResultPage.SortEnum.None,
				true);
			gp.UpdatedFlag = true;
			((ResultPage)gp).SetTag(sp.GetAncestorPathAlt());
			gp.NewListings = sp.NewListings;
			gp.Thumbnails = sp.Thumbnails;
			gp.InitialPrimary = sp.InitialPrimary;
			((ResultPage)gp).UpdatedFlag = sp.UpdatedFlag;
			gp.Subtractive = sp.Subtractive;
			parent.AddChild(gp);
		}

		#endregion

		#region Form events

		/// <summary>
		/// Does nothing unless an update is running. Join comes after Abort so the method returns
		/// only once the monitor thread has ended.
		/// </summary>
		private void StopMonitorThread(object sender, EventArgs e)
		{
			if (!IsUpdating())
				return;

			SetStatusText(StringDecoder.Decode("ᒼᓝᓘᓙᓙᓒᓗᓐᒉᓞᓙᓍᓊᓝᓎᒗᒗᒗ"));
			monitorThread.Abort();
			monitorThread.Join();
			SetStatusText(StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᓜᓝᓘᓙᓙᓎᓍᒗ"));
		}

		private void OnMaintenanceTick(object sender, EventArgs e)
		{
			// The saves below run only after refreshInterval has passed since lastRefreshAt. The
			// timestamp is reset at the end, so ticks in between do nothing.
			if (
				(DateTime.Now - lastRefreshAt) >
				refreshInterval
			)
			{
				if (watchList.Dirty)
				{
					Logger.LogDebug(StringDecoder.Decode("ᒯᓕᓞᓜᓑᓒᓗᓐᒉᓠᓊᓝᓌᓑᒉᓕᓒᓜᓝ"));
					watchList.Save();
				}

				if (searchTree.IsDirty())
				{
					SearchTree sTree = searchTree.BuildSearchTree();

					if (sTree != null)
						sTree.Save();

					searchTree.IsDirty(false);
				}

				if (bidLedger.IsDirty)
				{
					Logger.LogDebug(StringDecoder.Decode("ᒯᓕᓞᓜᓑᓒᓗᓐᒉᓋᓒᓍᒉᓕᓒᓜᓝ"));
					bidLedger.SaveBids();
				}

				if (hideList.IsDirty())
				{
					Logger.LogDebug(StringDecoder.Decode("ᒯᓕᓞᓜᓑᓒᓗᓐᒉᓑᓒᓍᓎᒉᓕᓒᓜᓝ"));
					hideList.PurgeExpired();
				}

				// The cache purge and forced collection run once for each time isInitialized is
				// set, because the flag is cleared here.
				if (isInitialized)
				{
					ItemCache.PurgeUnwatched();
					GC.Collect();
					isInitialized = false;
				}
				
				lastRefreshAt = DateTime.Now;
			}
		}

		private void OnFormClosing(object sender, CancelEventArgs e)
		{
			// The monitor thread is stopped before anything is saved, so it cannot change the
			// stores while they are written.
			StopMonitorThread(sender, e);

			bool bClosing = true;

			try
			{
				// ReleaseTimers can clear bClosing through the ref argument to cancel the close.
				// If it throws, the exception is swallowed and bClosing stays true, so closing
				// goes on.
				bidLedger.ReleaseTimers(sender, settings, ref bClosing);
			}
			catch{}

			if (!bClosing)
			{
				e.Cancel = true;
				return;
			}

			bidLedger.SetEarliestDate(DateTime.Now);

			Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒹ"));
			try
			{
				ListView lv = bidListHost.BidList();

				ArrayList alSubitemTexts = settings.ListViewBidsColWidths;
				// The settings' list is cleared and refilled with the width of each column in
				// order, so it always matches the current column count.
				alSubitemTexts.Clear();

				for (int i=0; i<lv.Columns.Count; ++i)
				{
					alSubitemTexts.Add(lv.Columns[i].Width);
				}

				settings.Maximized = this.WindowState ==
													FormWindowState.Maximized;

				settings.ClientSize = this.ClientSize;
				settings.Left = this.Left;
				settings.Top = this.Top;
				settings.ResultFormat = Formatters.GetResultFormat();
				// The status bar's auto-hide and visible state are copied into settings before it
				// is forced visible for the layout save, so the saved settings keep the user's
				// choice.
				settings.BidStatusAutoHidden = statusBar.AutoHide;
				settings.BidStatusHidden = !statusBar.Visible;

				statusBar.AutoHide = false;
				statusBar.Visible = true;

				try
				{
					barManager.SaveLayout(string.Concat(
						AppPaths.DataDirectory, StringDecoder.Decode("ᓋᓊᓛᓜᒗᓌᓏᓐ")));

					// HaveBarState records whether the layout file was written, so a failed save
					// is marked false.
					settings.HaveBarState = true;
				}
				catch(Exception bse)
				{
					Logger.LogError(StringDecoder.Decode("ᒭᒷᒫᒉᒼᓊᓟᓎᒵᓊᓢᓘᓞᓝᒣᒉ") +
										bse.ToString());
					settings.HaveBarState = false;
				}

				settings.SaveSettings();
				bar07.Hide();
			}
			catch{}

			Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒾ"));

			// Each store is saved in its own try block, so one failure does not skip the saves
			// after it.
			try
			{
				eBayUser.GetActive().SaveProfile();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒻᓎᓜᒯᓖᓝ"));
				Formatters.RegisterConfigs();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒼᒽ"));
				SearchTree sTree = searchTree.BuildSearchTree();
				sTree.Save();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᓀᒵ"));
				watchList.Save();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒱᒵ"));
				hideList.PurgeExpired();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒷᒵ"));
				notesList.Save();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒱᒵ"));
				highlightList.Save(watchList);
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒫᒵ"));
				bidLedger.SaveBids();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒵᒶ"));
				listManager.SaveState();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒮᒼ"));
				excludedSellers.Save();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒺᒼ"));
				quickSearchEntries.Save();
			}
			catch{}

			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒺᒼᒶᓛᓞ"));

				quickSearchMru.SaveMru();
			}
			catch{}

			try
			{
				DurationFormatter.Flush();
			}
			catch{}
		}

		private void OnBarActivatedSetDefault(object sender, EventArgs e)
		{
			// Only toolbar Bar senders are handled. The cast of the bar's Parent throws
			// InvalidCastException if that parent is not a Form.
			if (!(sender is DevComponents.DotNetBar.Bar))
				return;

			Form form = (Form)((Control)sender).Parent;

			form.AcceptButton = defaultButton;
		}

		private void OnBarActivatedSetSecondary(object sender, EventArgs e)
		{
			if (!(sender is DevComponents.DotNetBar.Bar))
				return;

			Form form = (Form)((Control)sender).Parent;

			form.AcceptButton = browseButton;
		}

		private void OnActivatedSetSecondary(object sender, EventArgs e)
		{
			this.AcceptButton = browseButton;
		}

		private void OnDeactivatedSetDefault(object sender, EventArgs e)
		{
			this.AcceptButton = defaultButton;
		}

		/// <summary>
		/// The checkbox is always unchecked, and enabled with the link text only when sNewLinkURI
		/// is non-empty. A null link throws here, and the exception is caught and logged along with
		/// any missing bar item.
		/// </summary>
		private void SetStatusText(string title, string sNewLinkURI)
		{
			try
			{
				DevComponents.DotNetBar.BaseItem item = barManager.GetItem(StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓎᓊᓛᓌᓑ"));

				item.Text = StringDecoder.Decode("ᒉᒉ") + title + StringDecoder.Decode("ᒉ");

				autoLoadCheckBox.Checked = false;
				if (sNewLinkURI.Length > 0)
				{
					autoLoadCheckBox.Enabled = true;
					autoLoadCheckBox.Text = sNewLinkURI;
				}
				else
				{
					autoLoadCheckBox.Enabled = false;
					autoLoadCheckBox.Text = StringDecoder.Decode("ᓗᓘᒉᓜᓎᓊᓛᓌᓑᒉᓘᓙᓝᓒᓘᓗᓜ");
				}
			}
			catch(Exception e)
			{
				Logger.LogError(StringDecoder.Decode("ᒼᓎᓝᒼᓎᓊᓛᓌᓑᒾᒲᒣᒉ") + e.ToString());
			}

		}

		private void SelectSearchBox(object sender, EventArgs e)
		{
			autoCompleteCombo.SelectAll();
		}

		/// <summary>
		/// The entry list stays locked while it is read, and the finally block unlocks it even when
		/// the index is out of range or navigation throws. GET entries navigate to a built URL, and
		/// other entries post the query string as UTF-8 bytes.
		/// </summary>
		private void RunQuickSearch(int indBook, string sData)
		{
			try
			{
				quickSearchEntries.Lock();

				QSEntry qse = (QSEntry)quickSearchEntries.Entries[indBook];

				if (qse.Method == QSEntry.eMethod.Get)
				{
					StringBuilder sbURL = new StringBuilder();
					sbURL.Append(qse.BuildGetUrl(sData));


					string sURL = sbURL.ToString();

					browser.NavigateCurrent(ref sURL);
				}
				else
				{
					string sPostData = qse.GetQueryString(sData);
					// The buffer is sized by UTF-8 byte count, not character count, so non-ASCII
					// characters that need several bytes still fit.
					int  nPostDataSize = Encoding.UTF8.GetByteCount(sPostData);
					byte [] btPostData = new byte[nPostDataSize];
					System.Text.Encoding.UTF8.GetBytes(sPostData,
						0, sPostData.Length, btPostData, 0);

					// The browser's Navigate takes its optional arguments as ref objects, so each
					// value is boxed into a local first.
					object flags = null;
					object targetFrame = qse.TargetFrame;
					object postData = btPostData;
					object headers = qse.Headers;

					browser.SelectedBrowser().Navigate(qse.Uri, ref flags, ref targetFrame, ref postData, ref headers);
				}
			}
			finally
			{
				quickSearchEntries.Unlock();
			}
		}

		private void OnRefreshClicked(object sender, EventArgs e)
		{
			BeginRefreshSelected();
		}
		
		private void BeepOnce()
		{
			MessageBeep(0);
		}

		/// <summary>
		/// On a worker thread, Invoke runs this same method on the UI thread, where InvokeRequired
		/// is false, and blocks until the box closes, so the caller still gets the DialogResult.
		/// </summary>
		internal static DialogResult ShowMessage(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			if (!ActiveInstance.InvokeRequired)
			{
				return MessageBox.Show(ActiveInstance, message, "", buttons, icon);
			}

			object [] argsMessageBox = new object[3];

			argsMessageBox[0] = message;
			argsMessageBox[1] = buttons;
			argsMessageBox[2] = icon;

			return (DialogResult)ActiveInstance.Invoke(new MessageBoxInvoker(ShowMessage), argsMessageBox);
		}

		internal static DialogResult ShowInfo(string msg)
		{
			return ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Uses the same OK-only box as ShowInfo, but with the error icon.
		/// </summary>
		internal static DialogResult ShowWarning(string msg)
		{
			return ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		internal static void OpenUrl(ref string url)
		{
			ActiveInstance.browser.NavigateCurrent(ref url);
		}

		#endregion

		#region Thread helpers
		
		/// <summary>
		/// 
		/// helper functions to make it easier to write multithreaded
		/// code
		/// 
		/// </summary>

		internal static ProspectorSettings GetSettings()
		{
			return ActiveInstance.settings;
		}

		internal static DialogResult ShowDialogOnUi(Form form)
		{
			if (!ActiveInstance.InvokeRequired)
				return form.ShowDialog(ActiveInstance);
			
			return (DialogResult)ActiveInstance.Invoke(
				new ShowDialogInvoker(ShowDialogOnUi), new object[] {form});
		}

		/// <summary>
		/// Runs the closing handler directly so state is saved, then ends the process without going
		/// through the form's normal close. From another thread the call is posted with BeginInvoke
		/// and returns at once.
		/// </summary>
		internal static void ForceExit()
		{
			if (!ActiveInstance.InvokeRequired)
			{
				ActiveInstance.OnFormClosing(ActiveInstance, new CancelEventArgs());

				Environment.Exit(0);
				return;
			}

			ActiveInstance.BeginInvoke(new VoidInvoker(ForceExit));
		}

		/// <summary>
		/// Environment.Exit ends the process right away, and no closing handler runs.
		/// </summary>
		internal static void ExitProcess()
		{
			if (!ActiveInstance.InvokeRequired)
			{
				Environment.Exit(0);
				return;
			}

			ActiveInstance.BeginInvoke(new VoidInvoker(ExitProcess));
		}

		/// <summary>
		/// Application.Exit closes the forms and message loops, so form closing events fire, unlike
		/// ExitProcess.
		/// </summary>
		internal static void QuitApplication()
		{
			if (!ActiveInstance.InvokeRequired)
			{
				Application.Exit();
				return;
			}

			ActiveInstance.BeginInvoke(new VoidInvoker(QuitApplication));
		}

		/// <summary>
		/// The mutex makes concurrent callers wait. The first caller shows the notice, blocking on
		/// the UI thread, and then sets isShuttingDown, so later callers return early. The finally
		/// block releases the mutex on that early return too.
		/// </summary>
		internal static void ShowUpdateNoticeOnce()
		{
			try
			{
				monitorMutex.WaitOne();
				if (isShuttingDown)
					return;

				ActiveInstance.Invoke(new UsageNoticeInvoker(ActiveInstance.ShowUsageNotice));

				isShuttingDown = true;
			}
			finally
			{
				monitorMutex.ReleaseMutex();
			}
		}

		private void ShowUsageNotice()
		{
			StringBuilder sbMessage = new StringBuilder();

			sbMessage.Append(StringDecoder.Decode("ᓎᒫᓊᓢᒉᓑᓊᓜᒉᓛᓎᓙᓘᓛᓝᓎᓍᒉᓝᓑᓊᓝᒉᓢᓘᓞᓛᒉᓞᓜᓎᓛᒉᓒᓍᒉᓘᓛᒉᓙᓊᓜᓜᓠᓘᓛᓍᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗᑳ"));

			sbMessage.Append(StringDecoder.Decode("ᓂᓘᓞᒉᓖᓞᓜᓝᒉᓌᓘᓛᓛᓎᓌᓝᒉᓝᓑᓒᓜᒉᓝᓑᓛᓘᓞᓐᓑᒉᓝᓑᓎᒉᒽᓘᓘᓕᓜᒉᓖᓎᓗᓞᒉᒘᒉᓎᒫᓊᓢᒉᒵᓘᓐᓒᓗᑳ"));

			sbMessage.Append(StringDecoder.Decode("ᓍᓒᓊᓕᓘᓐᒗᒉᓎᒫᓊᓢᒉᓠᓒᓕᓕᒉᓗᓘᓝᒉᓛᓎᓝᓞᓛᓗᒉᓛᓎᓜᓞᓕᓝᓜᒉᓞᓗᓕᓎᓜᓜᒉᓢᓘᓞᓛᒉᓎᒫᓊᓢᒉᓒᓍᓎᓗᓝᓒᓝᓢᒉᒉᑳ"));

			sbMessage.Append(StringDecoder.Decode("ᓒᓜᒉᓟᓎᓛᓒᓏᓒᓎᓍᒗᑳᑳ"));

			sbMessage.Append(StringDecoder.Decode("ᒲᓏᒉᓢᓘᓞᒉᓑᓊᓟᓎᒉᓊᓗᓢᒉᓚᓞᓎᓜᓝᓒᓘᓗᓜᒉᓊᓋᓘᓞᓝᒉᓝᓑᓒᓜᒕᒉᓙᓕᓎᓊᓜᓎᒉᓎᓖᓊᓒᓕᑳ"));

			sbMessage.Append(StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᒩᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒗ"));

			MessageBox.Show(this, sbMessage.ToString(),
					StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓞᓜᓎᓛᒉᓒᓍᒉᓘᓛᒉᓙᓊᓜᓜᓠᓘᓛᓍ"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
		}

		internal static bool IsStarted()
		{
			// Reads the same isShuttingDown flag that ShowUpdateNoticeOnce sets. SetStarted(false)
			// lets the notice be shown again.
			return isShuttingDown;
		}

		internal static void SetStarted(bool started)
		{
			isShuttingDown = started;
		}

		internal BrowserTab GetBrowserContext()
		{
			return browser.SelectedTabWrapper();
		}

		/// <summary>
		/// Pumps UI messages in a busy loop until the deadline passes, so the window stays
		/// responsive while this thread keeps running. Zero or negative values return almost at
		/// once.
		/// </summary>
		internal static void WaitSeconds(double sec)
		{
			DateTime start = DateTime.Now + TimeSpan.FromSeconds(sec);
			while (DateTime.Now < start)
				Application.DoEvents();
		}

		#endregion

		#region Native methods


		#endregion
	}

}
