/*
 * Runs the main form's item and search-tree commands: editing notes on cached items, bidding
 * through a dialog or an external bidder page, leaving feedback, saving the shown page to an
 * archive folder under a cleaned file name, driving the embedded browser's save, print and
 * properties commands, and enabling, deleting, cutting, copying and adding search-tree nodes.
 * Handlers read shared form state: currentItemId (empty when no item is selected),
 * searchTree.SelectedNode and IsUpdating(). Many of them stop with BeepOnce or an early return
 * when that state rules the action out. Items are looked up through ItemCache.SelectItemId, and
 * the browser overview or display is refreshed after changes. Menu-opening handlers set Enabled
 * flags from the same checks the click handlers make later.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AxSHDocVw;
using SHDocVw;

namespace ZalvoTra
{
	public partial class Prospector : Form
	{
		/// <summary>
		/// Static, so it is shared by every form instance; ReplaceMatchEvaluate fills it on its
		/// first call and reuses it afterwards.
		/// </summary>
		private static string[] mReservedFileChars;

		/// <summary>
		/// Returns true only when the user confirms the note dialog with text that differs from the
		/// stored note. An id missing from the cache shows help and returns false. The display is
		/// refreshed in every case.
		/// </summary>
		internal bool EditItemNote(string sItemId)
		{
			bool bResult = false;

			eBayItem Item = ItemCache.SelectItemId(sItemId, 0);

			if ( Item != null )
			{
				String noteOld = notesList.GetNote(Item.ItemID);
				NoteDialog dlg = new NoteDialog(StringDecoder.Decode("ᒷᓘᓝᓎᓜᒉᓏᓘᓛᒉ") + Item.Title, noteOld);

				if ( dlg.ShowDialog() == DialogResult.OK )
				{
					String noteNew = dlg.GetNotes().Trim();
					// The new text is trimmed before the comparison. Example: with stored note
					// "abc", an entry of "abc  " trims to "abc", compares equal, and nothing is
					// updated.
					bResult = (noteNew != noteOld);
					if(bResult)
					{
						notesList.UpdateNote(Item.ItemID, noteNew, Item.AmazonTag());

						// A cleared note (empty after trimming) is still written to the note list,
						// but the item is not queued for auto-watch.
						if((noteNew.Length > 0) && settings.AutoWatchNotes)
						{
							watchList.AddToAutoWatchQueue(Item);
							// The include-ended check box is set only while an item is selected;
							// SetCheckedSilently receives hideCheckedHandler along with the box.
							if(currentItemId.Length > 0)
							{
								this.SetCheckedSilently(includeEndedCheck, true, hideCheckedHandler);
							}
						}
						// With no item selected, the overview is rebuilt so the changed note shows
						// there.
						if ( currentItemId.Length == 0 )
						{
							browser.UpdateOverview();
						}
					}
				}
				dlg.Dispose();
			}
			else
			{
				this.ShowHelp();
			}
			browser.RefreshDisplay();
			return(bResult);
		}

		/// <summary>
		/// Builds the bid window through BidWindow.Bid. If the window is not already closed, it
		/// gets a control box, a truncated caption made from title and id, and a hidden bid
		/// history. The window is moved up so its bottom edge fits the working area, shown modally,
		/// and BidPlaced() is returned.
		/// </summary>
		internal bool BidItem(int row, int searchpage, eBayItem Item)
		{
			BidWindow dlg = BidWindow.Bid( browser,  row, searchpage, Item, this, settings, bidLedger, watchList, hideList);
			if ( !dlg.IsClosed() )
			{
				dlg.ControlBox = true;
				dlg.Text = XmlHelper.TruncateCaption( String.Format(StringDecoder.Decode("ᓤᒙᓦᒉᒑᓤᒚᓦᒒ"), Item.Title, Item.ItemID));
				dlg.BidHistoryVisible(false);
			}
			int y;
			// Example: working-area height 1000, window top 700 and height 400 give y = 1099 >
			// 999, so shift = 100 and the top moves to 600, putting the last row at 999.
			y = dlg.Location.Y + dlg.Height - 1;
			Rectangle desktop;
			desktop = Screen.GetWorkingArea(dlg.Location);
			if (y > desktop.Height - 1)
			{
				int shift;
				shift = y - desktop.Height + 1;
				dlg.Location = new Point(dlg.Location.X, dlg.Location.Y - shift);
			}
			dlg.ShowDialog(this);
			bool bResult = dlg.BidPlaced();
			dlg.Dispose();

			return(bResult);
		}

		/// <summary>
		/// Does nothing without a selected item. The result of BidItem is not checked, so with
		/// AutoWatchBids on, the check box is set even when no bid was placed.
		/// </summary>
		private void OnBidClick(object sender, EventArgs e)
		{
			if ( currentItemId.Length == 0 )
			{
				return;
			}
			this.BidItem(currentItemId);
			if ( settings.AutoWatchBids )
			{
				this.SetCheckedSilently(includeEndedCheck, true, hideCheckedHandler);
			}
		}

		/// <summary>
		/// Returns true only when the bid dialog closes with OK or Abort. Ended items, pay-only
		/// items, the external-bidder path, Cancel and ids missing from the cache all return false.
		/// </summary>
		internal bool BidItem(string sItemId)
		{
			eBayItem Item = ItemCache.SelectItemId(sItemId, 2);
			Item = ItemCache.SelectItemId(sItemId, 5);
			if ( Item != null )
			{
				// An ended item gets an error box and an overview refresh instead of a bid dialog.
				if (Item.HasEnded())
				{
					MessageBox.Show(StringDecoder.Decode("ᒽᓑᓒᓜᒉᓊᓞᓌᓝᓒᓘᓗᒉᓑᓊᓜᒉᓊᓕᓛᓎᓊᓍᓢᒉᓎᓗᓍᓎᓍᒗ"), StringDecoder.Decode("ᒫᓒᓍᒉᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					browser.UpdateOverview();
					return(false);
				}
				// A non-auction item with AutoPay and an effective price of exactly 0.0 gets the
				// pay-only notice instead of a bid.
				if ( !Item.IsAuction() && Item.AutoPay && (Item.EffectivePrice() == 0.0) )
				{
					DisplayPayOnly();
					return(false);
				}
				// Fixed-price items always use the built-in dialog, even when the external bidder
				// is turned on.
				bool useExternalBidder = settings.UseExternalBidder && !Item.IsFixedPrice();
				if (useExternalBidder)
				{
					string sUrl = settings.ExternalBidderUrl;
					// A decoded token in the configured URL is replaced with the item id before
					// the external bidder dialog opens.
					sUrl = sUrl.Replace(StringDecoder.Decode("ᒎᓒ"), Item.ItemID);
					DlgExternalBidder wbWideLoad = new DlgExternalBidder( sUrl, Item, bidLedger);
					wbWideLoad.ShowDialog();
					Item = ItemCache.SelectItemId(Item.ItemID, 7);
					browser.UpdateOverview();
					// This path returns false whether or not a bid went through on the external
					// page.
					return(false);
				}
				DialogResult result;
				
				BidDialog2 dlg = new BidDialog2( settings, Item, bidLedger);
				result = dlg.ShowDialog();
				dlg.Dispose();

				bool special = false;
				// On OK, the item is fetched again. If it is still cached, a Bid is constructed
				// from the dialog's type, amount and quantity, and the item is queued for
				// auto-watch.
				if ( result == DialogResult.OK )
				{
					Item = ItemCache.SelectItemId(Item.ItemID, 1);
					if ( Item != null )
					{
						new Bid( dlg.LastBidType, Item.ItemID, eBayUser.Name(), eBayUser.IdEntered(), Item.Title, Item.SellerUserId(), Item.EndTime, dlg.BidAmount, dlg.Quantity, 0, StringDecoder.Decode(""), false );
						watchList.AddToAutoWatchQueue(Item);
						string sError = browser.GetPageRawText();
						// special is true when the decoded pattern does not match the browser's
						// raw page text, which triggers the overview refresh below.
						special =  !Regex.Match(sError, StringDecoder.Decode("ᓘᓏᓏᓎᓛᒗᓎᓋᓊᓢ"), RegexOptions.IgnoreCase).Success;
					}
				}
				else if ( result == DialogResult.Abort )
				{
					// Abort always refreshes the overview and, further down, removes the item from
					// the bid ledger's imported queue.
					special = true;
				}
				if ( result == DialogResult.OK )
				{
					// With AutoWatchBids on, an OK result queues the item a second time, after the
					// queueing above.
					if ( settings.AutoWatchBids )
					{
						watchList.AddToAutoWatchQueue(Item);
					}
				}
				else if ( result == DialogResult.Abort )
				{
					bidLedger.RemoveFromImportedQueue(Item.ItemID);
				}
				if ( special )
				{
					browser.UpdateOverview();
				}
				return (result == DialogResult.OK || result == DialogResult.Abort);
			}
			else
			{
				this.ShowHelp();
			}
			return(false);
		}
		/// <summary>
		/// Static, so code without a form instance can show the same pay-only exclamation box.
		/// </summary>
		internal static void DisplayPayOnly()
		{
			MessageBox.Show(StringDecoder.Decode("ᒽᓑᓒᓜᒉᓕᓒᓜᓝᓒᓗᓐᒉᓛᓎᓚᓞᓒᓛᓎᓜᒉᓒᓖᓖᓎᓍᓒᓊᓝᓎᒉᓙᓊᓢᓖᓎᓗᓝᒗᑳᒹᓕᓎᓊᓜᓎᒉᓋᓞᓢᒉᓊᓗᓍᒉᓙᓊᓢᒉᓏᓘᓛᒉᓝᓑᓒᓜᒉᓒᓝᓎᓖᒉᓝᓑᓛᓘᓞᓐᓑᒉᓎᒫᓊᓢᒗ"),
				StringDecoder.Decode("ᒵᓒᓜᓝᓒᓗᓐᒉᒻᓎᓜᓝᓛᓒᓌᓝᓒᓘᓗ"),
				MessageBoxButtons.OK, 
				MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Does nothing without a selection. Otherwise it navigates to AppInfo.ItemUrl() followed
		/// by the selected id.
		/// </summary>
		private void ReviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if ( currentItemId.Length > 0 )
			{
				string sUrl = AppInfo.ItemUrl() + currentItemId;
				browser.NavigateTo2(ref sUrl);
				browser.RefreshDisplay();
			}
		}

		/// <summary>
		/// Requires a selected item that is in the cache. While TryLeaveFeedback(true) runs the
		/// cursor shows wait. On failure a message box appears; on success ItemDetailsDialog opens
		/// with feedbackItems and the current price.
		/// </summary>
		private void OnLeaveFeedbackClick(object sender, EventArgs e)
		{
			if  ( currentItemId.Length == 0 )
			{
				return;
			}
			eBayItem Item = ItemCache.SelectItemId(currentItemId, 4);
			if ( null == Item )
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			bool result = Item.TryLeaveFeedback( true);
			this.Cursor = Cursors.Default;
			if (!result)
			{
				Preview_Disabled(Item);
				return;
			}
			ItemDetailsDialog dlg = new ItemDetailsDialog( Item, feedbackItems, Item.CurrentPriceAmount());

			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void Preview_Disabled(eBayItem Item)
		{
			MessageBox.Show(this, StringDecoder.Decode("ᓂᓘᓞᒉᓑᓊᓟᓎᒉᓊᓕᓛᓎᓊᓍᓢᒉᓕᓎᓏᓝᒉᓏᓎᓎᓍᓋᓊᓌᓔᑳᓏᓘᓛᒉᓝᓑᓒᓜᒉᓝᓛᓊᓗᓜᓊᓌᓝᓒᓘᓗᒗ"),
				StringDecoder.Decode(""), 
				MessageBoxButtons.OK, 
				MessageBoxIcon.Hand);
		}

		private void OnSellerBlockerClick(object sender, EventArgs e)
		{
			DlgExcludedSellers dlg = new DlgExcludedSellers( settings, excludedSellers);
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// A selected item names the saved file from item data through CaptureWork. With no
		/// selection, the active document's title is used through UiCaptureHtml.
		/// </summary>
		private void FileDialogs(object sender, EventArgs e)
		{
			if  ( currentItemId.Length > 0 )
			{
				CaptureWork();
				return;
			}
			UiCaptureHtml();

		}
		private void UiCaptureHtml()
		{
			String pageData = browser.GetPageRawText();
			// Pages that IsBlankSearch accepts are not offered for saving.
			if(IsBlankSearch(pageData))
			{
				return;
			}
			mshtml.HTMLDocument doc = browser.GetActiveDocument();
			string safeTitle = MakeSafeFileName((doc.title).ToString());
			CaptureWorkComplete(safeTitle);
		}

		/// <summary>
		/// Builds the file name from the archive settings. Example: with ArchiveUseItemId,
		/// ArchivePrefixItemId and ArchiveUseTitle all set, it gives id + separator + title; with
		/// the prefix off it gives title + separator + id. With both id and title off, the name is
		/// empty. If the item is not cached, it falls back to the document title.
		/// </summary>
		private void CaptureWork()
		{
			eBayItem Item = ItemCache.SelectItemId(currentItemId, 1);
			if(null == Item)
			{
				UiCaptureHtml();
				return;
			}
			StringBuilder sb = new StringBuilder();

			if(settings.ArchiveUseItemId && settings.ArchivePrefixItemId)
			{
				sb.Append(currentItemId);
				if ( settings.ArchiveUseTitle )
				{
					sb.Append(StringDecoder.Decode("ᒕᒉ"));
				}
			}

			string safeTitle;
			if(settings.ArchiveUseTitle)
			{
				safeTitle = MakeSafeFileName(Item.Title);
				sb.Append(safeTitle);
			}
				
			if(settings.ArchiveUseItemId && ! settings.ArchivePrefixItemId)
			{
				if ( settings.ArchiveUseTitle )
				{
					sb.Append(StringDecoder.Decode("ᒕᒉ"));
				}
				sb.Append(currentItemId);
			}

			string safeTitle2 = sb.ToString();

			CaptureWorkComplete(safeTitle2);
		}

		/// <summary>
		/// Runs two regex passes with decoded patterns: the first sends each match to
		/// matchEvaluator, the second replaces each match with a fixed decoded string. The result
		/// is then trimmed at both ends.
		/// </summary>
		private string MakeSafeFileName( string title)
		{
			title = Regex.Replace( title, StringDecoder.Decode("ᒑᓅᒼᒒ"), matchEvaluator);
			title = Regex.Replace(title, StringDecoder.Decode("ᓅᓜᒔ"), StringDecoder.Decode("ᒉ"));
			title = title.Trim();
			return(title);
		}

		/// <summary>
		/// Swaps group 1's text for the decoded substitute only when it exactly equals one of the
		/// reserved entries. Any other text is returned unchanged, so a match is rewritten only for
		/// listed entries.
		/// </summary>
		private static string ReplaceMatchEvaluate(Match m)
		{
			string sWhat = m.Groups[1].Value;
			if ( sWhat != null )
			{
				if ( mReservedFileChars == null )
				{
					mReservedFileChars = new string[]
					{
						StringDecoder.Decode("ᓥ"),
						StringDecoder.Decode("ᓅ"),
						StringDecoder.Decode("ᒨ"),
						StringDecoder.Decode("ᒓ"),
						StringDecoder.Decode("ᒥ"),
						StringDecoder.Decode("ᒋ"),
						StringDecoder.Decode("ᒣ"),
						StringDecoder.Decode("ᒧ"),
						StringDecoder.Decode("ᒔ"),
						StringDecoder.Decode("ᓄ"),
						StringDecoder.Decode("ᓆ"),
						StringDecoder.Decode("ᒘ"),
						StringDecoder.Decode("ᒦ"),
						StringDecoder.Decode("ᒤ"),
						StringDecoder.Decode("ᒊ")
					};
				}
				// Array.IndexOf uses string equality, so the match is exact and case-sensitive.
				if ( Array.IndexOf(mReservedFileChars, sWhat) >= 0 )
				{
					return(StringDecoder.Decode("ᒉ"));
				}
			}
			return(sWhat);
		}

		/// <summary>
		/// Makes sure the archive folder exists, ignoring errors so the save prompt can handle a
		/// bad path. It then asks SaveFileHelper.CaptureFile for a name and location, starting from
		/// safeTitle in that folder. On OK, ArchiveDialog stores the browser's current URL under
		/// the chosen name. ArchiveDialog failures are only logged. Any other exception is logged
		/// and the prompt is shown again with an empty suggested name. A pass with no outer
		/// exception ends the loop, Cancel included.
		/// </summary>
		private void CaptureWorkComplete( string safeTitle)
		{
			while(true)
			{
				try
				{
					String sFolder = settings.ArchivePath;
					try
					{
						if(!System.IO.Directory.Exists(sFolder))
						{
							System.IO.Directory.CreateDirectory(sFolder);
						}
					}
					catch
					{}
					// safeTitle is passed by ref, so after OK it holds the name the user picked,
					// and that name is what ArchiveDialog receives.
					DialogResult result = SaveFileHelper.CaptureFile(StringDecoder.Decode("ᒬᓑᓘᓘᓜᓎᒉᓝᓑᓎᒉᓗᓊᓖᓎᒉᓊᓗᓍᒉᓕᓘᓌᓊᓝᓒᓘᓗᒉᓏᓘᓛᒉᓝᓑᓎᒉᓜᓊᓟᓎᓍᒉᓕᓒᓜᓝᓒᓗᓐ"), 
						StringDecoder.Decode("ᓖᓑᓝ"), 
						StringDecoder.Decode("ᒪᓛᓌᓑᓒᓟᓎᒉᒯᓒᓕᓎᓜᒉᒑᒓᒗᓖᓑᓝᒒᓥᒓᒗᓖᓑᓝ"),
						sFolder, ref safeTitle);
					if(result == DialogResult.OK)
					{
						AxWebBrowser wb = browser.GetWebBrowser();
						string sNavigateWhere = wb.LocationURL;
						try
						{
							ArchiveDialog dlg = new ArchiveDialog( sNavigateWhere, safeTitle);
							dlg.ShowDialog();
						}
						catch (Exception ex)
						{
							Logger.LogError(StringDecoder.Decode("ᒼᓊᓟᓎᒵᓒᓜᓝᓒᓗᓐᒣᒉ") + ex.Message);
						}
					}
				}
				catch(Exception Exc)
				{
					Logger.LogError(StringDecoder.Decode("ᒼᓊᓟᓎᒵᓒᓜᓝᓒᓗᓐᒣᒉ") + Exc.ToString());
					safeTitle = StringDecoder.Decode("");
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Creates the archive folder if it is missing, then shows it in the embedded browser by
		/// navigating to the folder path.
		/// </summary>
		private void OnViewSavedListingsClick(object sender, EventArgs e)
		{
			String sFolder = settings.ArchivePath;
			if(!System.IO.Directory.Exists(sFolder))
			{
				System.IO.Directory.CreateDirectory(sFolder);
			}
			browser.NavigateTo2(ref sFolder);
		}

		/// <summary>
		/// Each of the five items is enabled only when QueryStatusWB returns exactly ENABLED plus
		/// SUPPORTED. Equals compares the whole flag value, so SUPPORTED alone, or those two with
		/// any extra flag, leaves the item disabled. With no browser all five are disabled.
		/// </summary>
		private void onQuickSearchSelect(object sender, EventArgs e)
		{
			AxWebBrowser wb = browser.GetWebBrowser();
			if  ( wb == null )
			{
				menuItem007.Enabled =
					menuItem001.Enabled =
					menuItem002.Enabled =
					menuItem003.Enabled =
					menuItem004.Enabled = false;
				return;
			}
			OLECMDF Supported = OLECMDF.OLECMDF_ENABLED | OLECMDF.OLECMDF_SUPPORTED;
			OLECMDF Current = wb.QueryStatusWB(OLECMDID.OLECMDID_SAVEAS);
			menuItem007.Enabled = Supported.Equals(Current);

			Current = wb.QueryStatusWB(OLECMDID.OLECMDID_PAGESETUP);
			menuItem001.Enabled = Supported.Equals(Current);
			
			Current = wb.QueryStatusWB(OLECMDID.OLECMDID_PRINT);
			menuItem002.Enabled = Supported.Equals(Current);
			
			Current = wb.QueryStatusWB(OLECMDID.OLECMDID_PRINTPREVIEW);
			menuItem003.Enabled = Supported.Equals(Current);

			Current = wb.QueryStatusWB(OLECMDID.OLECMDID_PROPERTIES);
			menuItem004.Enabled = Supported.Equals(Current);
		}

		/// <summary>
		/// Navigates to the path picked in DlgCaptureConfig only on OK; the dialog is disposed
		/// either way.
		/// </summary>
		private void OnMenuItem006Click(object sender, EventArgs e)
		{
			DlgCaptureConfig Config = new DlgCaptureConfig();
			if(Config.ShowDialog() == DialogResult.OK)
			{
				string sOpenThis = Config.PathSelected();
				
				browser.NavigateTo2( ref  sOpenThis );
			}
			Config.Dispose();
		}

		/// <summary>
		/// Before the save-as prompt, sets the browser's registration flags and makes it silent
		/// once isStartupComplete is true. Debug entries are logged before and after the call, and
		/// errors are logged.
		/// </summary>
		private void OnMenuItem007Click(object sender, EventArgs e)
		{
			AxWebBrowser wb = browser.GetWebBrowser();
			if  ( wb != null )
			{
				try
				{
					browser.RefreshDisplay();
					wb.RegisterAsBrowser = true;
					wb.RegisterAsDropTarget = true;
					wb.Silent = isStartupComplete;
					Logger.LogDebug(StringDecoder.Decode("ᒫᓎᓐᓒᓗᒉᒼᓊᓟᓎᒪᓜ"));
					object o = null;
					wb.ExecWB(OLECMDID.OLECMDID_SAVEAS, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o,ref o);
					Logger.LogDebug(StringDecoder.Decode("ᒮᓗᓍᒉᒼᓊᓟᓎᒪᓜ"));
				}
				catch (Exception ex)
				{
					Logger.LogError(StringDecoder.Decode("ᒼᓊᓟᓎᒪᓜᒉᓎᓛᓛᓘᓛᒣᒉ") + ex.ToString());
				}
			}	
		}

		/// <summary>
		/// Page-setup prompt; unlike save-as, failures are swallowed without logging.
		/// </summary>
		private void OnMenuItem001Click(object sender, EventArgs e)
		{
			AxWebBrowser wb = browser.GetWebBrowser();
			if  ( wb != null )
			{
				try
				{
					object o = null;
					wb.ExecWB(OLECMDID.OLECMDID_PAGESETUP, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o, ref o);
				}
				catch 
				{ }
			}	
		}

		/// <summary>
		/// Print prompt; failures are swallowed without logging.
		/// </summary>
		private void OnMenuItem002Click(object sender, EventArgs e)
		{
			AxWebBrowser wb = browser.GetWebBrowser();
			if  ( wb != null )
			{
				try
				{
					object o = null;
					wb.ExecWB(OLECMDID.OLECMDID_PRINT, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o, ref o);
				}
				catch 
				{ }
			}	
		}

		/// <summary>
		/// Print-preview prompt; failures are swallowed without logging.
		/// </summary>
		private void OnMenuItem003Click(object sender, EventArgs e)
		{
			AxWebBrowser wb = browser.GetWebBrowser();
			if  ( wb != null )
			{
				try
				{
					object o = null;
					wb.ExecWB(OLECMDID.OLECMDID_PRINTPREVIEW, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o, ref o);
				}
				catch 
				{ }
			}	
		}

		/// <summary>
		/// Properties prompt; failures are swallowed without logging.
		/// </summary>
		private void OnMenuItem004Click(object sender, EventArgs e)
		{
			AxWebBrowser wb = browser.GetWebBrowser();
			if  ( wb != null )
			{
				try
				{
					object o = null;
					wb.ExecWB(OLECMDID.OLECMDID_PROPERTIES, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o, ref o);
				}
				catch 
				{ }
			}	
		}

		private void OnMenuItem005Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Editing items need a selected node and no update running. The toggle item's text shows
		/// one decoded label when the node's filter is enabled and another when it is not, or when
		/// nothing is selected. Each of the three add items follows PromotableNode for one context,
		/// and menuItem036 is enabled when any of them is.
		/// </summary>
		private void onDeleteSearchSelect(object sender, EventArgs e)
		{
			TreeNode sn = searchTree.SelectedNode;
			bool bEdit = (sn != null) && !IsUpdating();

			string sHighlightMenuItemText;
			if ( !bEdit)
			{
				sHighlightMenuItemText = StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎ");
			}
			else
			{
				// Every node Tag must be a SearchFilter; the direct cast throws otherwise.
				SearchFilter searchBehavior = (SearchFilter)sn.Tag;
				sHighlightMenuItemText = searchBehavior.Enabled ? StringDecoder.Decode("ᒭᓒᓜᓊᓋᓕᓎ") : StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎ");
			}
			menuItem033.Text = sHighlightMenuItemText;
			menuItem030.Enabled = menuItem031.Enabled = menuItem032.Enabled = menuItem033.Enabled =  bEdit;
			menuItem034.Enabled = searchTree.CanDeleteNode(sn);
			menuItem035.Enabled = searchTree.IsNodeActionable(sn);

			bool p = searchTree.PromotableNode( SearchTreeView.SearchContext.Group, sn);
			bool b = searchTree.PromotableNode( SearchTreeView.SearchContext.Search, sn);
			bool d = searchTree.PromotableNode( SearchTreeView.SearchContext.Bookmark, sn);

			bool c = p || b || d;
			menuItem036.Enabled = c;
			menuItem037.Enabled = p;
			menuItem038.Enabled = b;
			menuItem039.Enabled = d;
		}

		private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// While isBusy, only events whose Action is Expand (or Collapse, below) are cancelled.
			if ( ( this.isBusy ) && (e != null) && (e.Action == TreeViewAction.Expand ))
			{
				e.Cancel = true; ;
			}
		}

		private void OnBeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			if ( ( this.isBusy ) && (e != null) && (e.Action == TreeViewAction.Collapse ))
			{
				e.Cancel = true; ;
			}
		}

		/// <summary>
		/// Returns false while updating or with no selection. Otherwise it returns
		/// IsCapturedItemOff applied to the current page's raw text.
		/// </summary>
		private bool SearchTreeForEditing()
		{
			if ( IsUpdating() )
			{
				return false;
			}
			TreeNode tn = searchTree.SelectedNode;
			if(tn == null)
			{
				return false;
			}
			String pageText = browser.GetPageRawText();

			return(IsCapturedItemOff(pageText));
		}

		/// <summary>
		/// Tries two decoded patterns case-insensitively, the second only when the first fails, and
		/// returns false if neither matches. Otherwise group 1 is lowercased, and the method
		/// returns true if it contains any of five decoded substrings.
		/// </summary>
		internal static bool IsCapturedItemOff(string sAddress)
		{
			Match m = Regex.Match( sAddress, StringDecoder.Decode("ᒘᒘᒑᒗᒓᒨᒒᓅᒗᓎᓋᓊᓢᓅᒗᒗᒓᒨᒘ"), RegexOptions.IgnoreCase);
			if ( !m.Success )
			{
				m = Regex.Match( sAddress, StringDecoder.Decode("ᒘᒘᒑᒗᒓᒨᒒᓅᒗᓎᓋᓊᓢᓖᓘᓝᓘᓛᓜᓅᒗᓌᓘᓖᒗᒓᒨᒘ"), RegexOptions.IgnoreCase);
				if ( !m.Success )
				{
					return false;
				}
			}
			string s = m.Groups[1].Value.ToLower();
			bool bRet;
			bRet = s.IndexOf(StringDecoder.Decode("ᓕᓒᓜᓝᓒᓗᓐᓜ")) != -1
				|| s.IndexOf(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑ")) != -1
				|| s.IndexOf(StringDecoder.Decode("ᓜᓑᓘᓙ")) != -1
				|| s.IndexOf(StringDecoder.Decode("ᓜᓝᓘᓛᓎᓜ")) != -1
				|| !(s.IndexOf(StringDecoder.Decode("ᓌᓐᓒᒟ")) == -1);

			return bRet;
		}

		/// <summary>
		/// Beeps without a selection or during an update. A SearchPage node refreshes the selected
		/// page; any other filter refreshes items instead.
		/// </summary>
		private void OnUpdateSearchClick(object sender, System.EventArgs e)
		{
			TreeNode sn = searchTree.SelectedNode;
			if ((sn == null) || (IsUpdating()))
			{
				BeepOnce();
				return;
			}
			SearchFilter sb= (SearchFilter)sn.Tag;
			if(sb is SearchPage)
			{
				BeginRefreshSelected();
				return;
			}
			BeginItemRefresh();

		}

		/// <summary>
		/// String fields are compared with string.Equals, which is ordinal and treats null and
		/// empty as different, so a null field against an empty dialog value counts as a change.
		/// </summary>
		private bool SearchPageEditChanged( Search search, SearchCriteria dlg)
		{
			return (search.MinPrice != dlg.MinPrice()
				|| search.MaxPrice != dlg.MaxPrice()
				|| search.MinimumBids != dlg.MinimumBids()
				|| search.MaximumBids != dlg.MaximumBids()
				|| search.PictureRestr != dlg.PictureRestrictions()
				|| search.NewOnly != dlg.NewOnly()
				|| !(string.Equals(search.Include, dlg.IncludeRegex()))
				|| !(string.Equals(search.Exclude, dlg.ExcludeRegex()))
				|| !(string.Equals(search.MustMatch, dlg.MustMatchRegex()))
				|| !(string.Equals(search.MustNotMatch, dlg.MustNotMatchRegex()))
				|| search.Ending != dlg.EndingTimeInMinutes()
				|| !(search.Subtractive == dlg.GetSubtractive()));
		}
		/// <summary>
		/// Adds the display fields (thumbnails, primary value, highlight color and mode, memo) to
		/// the criteria compared above.
		/// </summary>
		private bool SearchPageEditChanged2(Search search, SearchCriteria dlg)
		{
			return (SearchPageEditChanged( search, dlg) 
				|| search.Thumbnails != dlg.Thumbnails()
				|| search.InitialPrimary != dlg.InitialPrimaryValue()
				|| !(string.Equals(search.Highlight, dlg.HighlightColor()))
				|| search.ReplaceExistingHighlighting != dlg.ReplaceExistingHighlighting()
				|| !(string.Equals(search.Memo, dlg.MemoText())));
		}

		/// <summary>
		/// Copies each field that the two comparisons above check, so a later comparison against
		/// the same dialog finds no change.
		/// </summary>
		private void SearchPageEditCopyValues(Search search, SearchCriteria dlg)
		{
			search.MinPrice = dlg.MinPrice();
			search.MaxPrice = dlg.MaxPrice();
			search.MinimumBids = dlg.MinimumBids();
			search.MaximumBids = dlg.MaximumBids();
			search.PictureRestr = dlg.PictureRestrictions();
			search.NewOnly = dlg.NewOnly();
			search.Include = dlg.IncludeRegex();
			search.Exclude = dlg.ExcludeRegex();
			search.MustMatch = dlg.MustMatchRegex();
			search.MustNotMatch = dlg.MustNotMatchRegex();
			search.Thumbnails = dlg.Thumbnails();
			search.InitialPrimary = dlg.InitialPrimaryValue();
			search.Highlight = dlg.HighlightColor();
			search.ReplaceExistingHighlighting = dlg.ReplaceExistingHighlighting();
			search.Ending = dlg.EndingTimeInMinutes();
			search.Memo = dlg.MemoText();
			search.Subtractive = dlg.GetSubtractive();
		}

		private void OnDeleteClick(object sender, System.EventArgs e)
		{
			TreeNode tn = searchTree.SelectedNode;
			bool bState;
			bState = (tn != null) && !IsUpdating();

			if ( !bState )
			{
				BeepOnce();
				return;
			}

			searchTree.GetRootNode(tn);
			tn.EnsureVisible();
			SearchFilter ssb = (SearchFilter)tn.Tag;
			string s = StringDecoder.Decode("ᒭᓎᓕᓎᓝᓎᒉᓝᓑᓎᒉ");
			// The BookmarkPage test comes first, so a node matching both it and the SearchPage
			// test gets the bookmark wording.
			if (ssb is BookmarkPage)
			{
				s += StringDecoder.Decode("ᓋᓘᓘᓔᓖᓊᓛᓔᒉᓙᓊᓐᓎ");
			}
			else if (ssb is SearchPage)
			{
				s += StringDecoder.Decode("ᓙᓊᓐᓎ");
			}
			else if ( ssb is SearchGroup )
			{
				s += StringDecoder.Decode("ᓐᓛᓘᓞᓙ");
			}
			else
			{
				s += StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑ");
			}

			s = s + StringDecoder.Decode("ᒉᓗᓊᓖᓎᓍᒉᒋ") + tn.Text + StringDecoder.Decode("ᒋᒨ");
			DialogResult res = MessageBox.Show( s, StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᒭᓎᓕᓎᓝᓎ"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			// Only on OK is the node deleted. A search page's tab, stored in the page's Tag, is
			// reset through SetTextToAddOrEmpty, and the tree is marked dirty. Focus goes back to
			// the tree either way.
			if ( res == DialogResult.OK )
			{
				searchTree.DeleteNode(tn);
				if ( ssb is SearchPage )
				{
					SearchPage spg = (SearchPage)ssb;
					TabPage tp =(TabPage)spg.Tag;
					browser.SetTextToAddOrEmpty(tp);
				}
				searchTree.IsDirty( true);
			}
			searchTree.Focus();
		}

		private void OnRenameClick(object sender, System.EventArgs e)
		{
			TreeNode tn = searchTree.SelectedNode;
			bool bState;
			bState = (tn != null) && !IsUpdating();

			if ( !bState )
			{
				BeepOnce();
				return;
			}
			tn.EnsureVisible();
			tn.BeginEdit();
		}

		private void OnEnableClick(object sender, System.EventArgs e)
		{
			TreeNode tn = searchTree.SelectedNode;
			bool bState;
			bState = (tn != null) && !IsUpdating();
			if( !bState )
			{
				BeepOnce();
				return;
			}
			SearchFilter sb = (SearchFilter)tn.Tag;
			// After the flip, the node image, the detail panel, the dirty flag and the node state
			// are all refreshed to show the new Enabled value.
			sb.Enabled = !sb.Enabled;
			searchTree.UpdateNodeImage( tn);
			searchTree.Invalidate();
			detailPanel.SetSearchEnabled(sb);
			searchTree.IsDirty(true);
			this.RefreshNodeState(tn);
			searchTree.Focus();
		}

		private void OnCutClick(object sender, System.EventArgs e)
		{
			TreeNode tn = searchTree.SelectedNode;
			if ( !searchTree.CanDeleteNode( tn ) )
			{
				BeepOnce();
				return;
			}
			// The root is looked up before RemoveNodeWithUndo, while tn is still in the tree; its
			// state is refreshed afterwards for anything other than a search page.
			TreeNode parentNode = searchTree.GetRootNode(tn);
			searchTree.RemoveNodeWithUndo(tn);

			if ( ( tn.Tag is SearchPage) )
			{
				SearchPage sp = (SearchPage)tn.Tag;
				TabPage tp = (TabPage)sp.Tag;
				browser.SetTextToAddOrEmpty(tp);
			}
			else
			{
				this.RefreshNodeState(parentNode);
			}
			searchTree.Focus();
		}

		private void OnCopyClick(object sender, System.EventArgs e)
		{
			TreeNode tn = searchTree.SelectedNode;
			if ( !searchTree.IsNodeActionable(tn) )
			{
				BeepOnce();
				return;
			}
			// Copy only clears the node's removal mark; nothing else is changed here.
			searchTree.ClearRemovalMark(tn);
			this.searchTree.Focus();
		}

		private void OnPasteInClick(object sender, System.EventArgs e)
		{
			// The three paste handlers pass Group, Search and Bookmark to AddNode in that order.
			this.AddNode(SearchTreeView.SearchContext.Group);
		}

		private void OnPasteBeforeClick(object sender, System.EventArgs e)
		{
			this.AddNode(SearchTreeView.SearchContext.Search);
		}

		private void OnPasteAfterClick(object sender, System.EventArgs e)
		{
			this.AddNode(SearchTreeView.SearchContext.Bookmark);
		}

		/// <summary>
		/// Beeps when the selected node cannot be promoted in this context. Otherwise
		/// CreateSearchGroup returns a parent, two nodes and a flag through out parameters, and
		/// SelectNewNode receives all of them along with the original node.
		/// </summary>
		private void AddNode(SearchTreeView.SearchContext context)
		{
			TreeNode tn = searchTree.SelectedNode;
			if ( ! searchTree.PromotableNode(context, tn ))
			{
				BeepOnce();
				return;
			}

			TreeNode parent;
			TreeNode tn2;
			TreeNode tn1;
			bool _try;
			searchTree.CreateSearchGroup( context, tn, out parent, out tn2, out tn1, out _try);

			this.SelectNewNode( tn1, parent, tn2, tn, context,  _try );

			this.RefreshNodeState(tn);
			searchTree.Focus();
		}

		private void onRefillSearchSelect(object sender, System.EventArgs e)
		{
			menuItem010.Enabled = menuItem011.Enabled = this.CanAddSearch();
			menuItem012.Enabled = menuItem013.Enabled = menuItem020.Enabled = this.ItemLookup();
			menuItem025.Enabled = menuItem024.Enabled = !this.IsUpdating();
			menuItem029.Enabled = menuItem027.Enabled = this.HasUpdatedChildren();
			menuItem028.Enabled = this.HasActiveSearches();
			menuItem026.Enabled = this.IsUpdating();
		}

		private bool CanAddSearch()
		{
			return !this.IsUpdating();
		}

		/// <summary>
		/// With the tree focused, any selected node that is not a BookmarkPage qualifies. Otherwise
		/// the selected tab is used: three decoded tab titles are rejected, and the rest are mapped
		/// through FindRootNode, where bookmark pages are excluded.
		/// </summary>
		private bool ItemLookup()
		{
			if ( this.IsUpdating() )
			{
				return false;
			}
			TreeNode tn;
			if ( searchTree.ContainsFocus )
			{
				tn = searchTree.SelectedNode;
				if ( tn == null )
				{
					return false;
				}
				return !(tn.Tag is BookmarkPage);
			}
			TabPage tabpage = browser.SelectedTab;
			string sText = tabpage.Text;
			if ( string.Equals(sText, StringDecoder.Decode("ᓀᓊᓝᓌᓑ"))
				|| string.Equals(sText, StringDecoder.Decode("ᒸᓙᓎᓗ"))
				|| string.Equals(sText, StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ")) )
			{
				return false;
			}
			TreeNode pageNode = searchTree.FindRootNode(tabpage.Text);
			SearchPage page = (SearchPage)pageNode.Tag;
			return !(page is BookmarkPage);
		}

		private void OnUpdateClick(object sender, System.EventArgs e)
		{
			// With the tree focused, its node's tab is selected first, so the refresh acts on that
			// node's page.
			if ( searchTree.ContainsFocus )
			{
				this.SelectNodeTab();
			}
			this.BeginRefreshSelected();
		}

		private void NewPageMenuItem_Click(object sender, System.EventArgs e)
		{
			this.AddNode(SearchTreeView.SearchContext.Page);
		}

		// Update All Tab Pages: every enabled tab page, as the automatic update (RunAutoUpdate) runs them
		private void OnUpdateAllClick(object sender, System.EventArgs e)
		{
			this.StartWorkerThread(new UpdateTask(this.UpdateAllPages));
		}

		private void RefreshItemsMenuItem_Click(object sender, System.EventArgs e)
		{
			if ( searchTree.ContainsFocus )
			{
				this.SelectNodeTab();
			}
			this.BeginItemRefresh();
		}

		private void RefreshItemsToolbarItem_Click(object sender, System.EventArgs e)
		{
			if ( searchTree.ContainsFocus )
			{
				this.SelectNodeTab();
			}
			this.BeginItemRefresh();
		}

		/// <summary>
		/// Only ItemSearch and CapturedSearch nodes can be replayed. A captured search reuses its
		/// stored Url; an item search uses the first SearchKindUrls entry with the site suffix,
		/// followed by its URL-encoded search string.
		/// </summary>
		private void OnReplayOnEbayClick(object sender, System.EventArgs e)
		{
			if ( searchTree.ContainsFocus )
			{
				this.SelectNodeTab();
			}
			TreeNode tn = searchTree.SelectedNode;
			bool bState = (tn != null) && !this.IsUpdating();
			SearchFilter sb = null;
			if ( bState )
			{
				sb = (SearchFilter)tn.Tag;
				bState = sb is ItemSearch || sb is CapturedSearch;
			}
			if ( !bState )
			{
				this.BeepOnce();
				return;
			}
			string sUrl = sb is CapturedSearch ? ((CapturedSearch)sb).Url : SiteContext.ApplySiteSuffix(SearchKindUrls[0]) + XmlHelper.UrlEncode(((ItemSearch)sb).BuildSearchStr());
			browser.NavigateTo2(ref sUrl);
		}

		/// <summary>
		/// Switches to the tab of the selected node's page, then selects tn again so the tree
		/// selection ends on that node after the tab change.
		/// </summary>
		private void SelectNodeTab()
		{
			TreeNode tn = searchTree.SelectedNode;
			if ( tn == null )
			{
				return;
			}
			SearchPage page = searchTree.GetPageOfNode(tn);
			TabPage tp = (TabPage)page.Tag;
			browser.SelectedTab = tp;
			searchTree.SelectedNode = tn;
		}

		private void OnShowResultsClick(object sender, System.EventArgs e)
		{
			if ( searchTree.ContainsFocus )
			{
				this.SelectNodeTab();
			}
			string sUrl;
			TabPage tabpage = browser.SelectedTab;
			// The search URL is built from the selected tab's text, URL-encoded.
			sUrl = AppInfo.SearchUrl() + XmlHelper.UrlEncode(tabpage.Text);
			browser.NavigateTo2(ref sUrl);
			browser.RefreshDisplay();
		}

		/// <summary>
		/// True when any child ResultPage of the relevant page has UpdatedFlag set. Tab titles
		/// matching AppPaths.PatternHolder give false. foreach casts every child to ResultPage.
		/// </summary>
		private bool HasUpdatedChildren()
		{
			if ( this.IsUpdating() )
			{
				return false;
			}
			TreeNode pageNode;
			TreeNode tn;
			string sText;
			if ( searchTree.ContainsFocus )
			{
				tn = searchTree.SelectedNode;
				if ( tn == null )
				{
					return false;
				}
				pageNode = searchTree.GetRootNode(tn);
			}
			else
			{
				sText = browser.SelectedTab.Text;
				if ( AppPaths.PatternHolder.Match(sText).Success )
				{
					return false;
				}
				pageNode = searchTree.FindRootNode(sText);
			}
			SearchPage page = (SearchPage)pageNode.Tag;
			bool bResult = false;
			foreach ( ResultPage rp in page.Children )
			{
				if ( rp.UpdatedFlag )
				{
					bResult = true;
					break;
				}
			}
			return bResult;
		}
	}
}
