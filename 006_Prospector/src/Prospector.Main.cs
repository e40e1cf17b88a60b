using LogLevel = Logger.LogLevel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;


using DevComponents.DotNetBar;
using Microsoft.Win32;
using AutoComplete;

using eBay.Service.Call;
using eBay.Service.Core.Soap;

using System.Runtime.CompilerServices;

namespace ZalvoTra {
	public partial class Prospector: System.Windows.Forms.Form {
		internal static void ShowCrashPrompt(bool canContinue) {
			string caption;
			StringBuilder messageBoxText = new StringBuilder();
			MessageBoxButtons buttons;
			DialogResult dr;
			if(!canContinue) {
				caption = StringDecoder.Decode("ᒾᓗᓛᓎᓌᓘᓟᓎᓛᓊᓋᓕᓎᒉᒮᓛᓛᓘᓛ");
				messageBoxText.Append(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓙᓛᓘᓌᓎᓎᓍᒉᒉᑳ"));
				messageBoxText.Append(StringDecoder.Decode("ᓊᓗᓍᒉᓖᓞᓜᓝᒉᓌᓕᓘᓜᓎᒉᓝᓑᓎᒉᓊᓙᓙᓕᓒᓌᓊᓝᓒᓘᓗᒗ"));
				buttons = MessageBoxButtons.OK;
			} else {
				caption = StringDecoder.Decode("ᒻᓎᓌᓘᓟᓎᓛᓊᓋᓕᓎᒉᒮᓛᓛᓘᓛ");
				messageBoxText.Append(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓊᓋᓕᓎᒉᓝᓘᒉᓙᓛᓘᓌᓎᓎᓍᒉᓙᓊᓜᓝᒉᓝᓑᓎᒉᓎᓛᓛᓘᓛᒗᒉᒉᑳ"));
				messageBoxText.Append(StringDecoder.Decode("ᓀᓘᓞᓕᓍᒉᓢᓘᓞᒉᓕᓒᓔᓎᒉᓝᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒨ"));
				buttons = MessageBoxButtons.YesNo;
			}
			if(ActiveInstance != null) {
				dr = MessageBox.Show(ActiveInstance, messageBoxText.ToString(), caption, buttons, buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question);
			} else {
				dr = MessageBox.Show(messageBoxText.ToString(), caption, buttons, buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question);
			}
			if(dr == DialogResult.No) {
				Application.Exit();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			if(e == null) {
				return;
			} else {
				bool focusInChildControl = searchTree.Focused || searchBox.Focused || autoCompleteCombo.Focused || bidCombo.Focused;
				bool focusInCheckBox = exactMatchCheck.Focused || includeEndedCheck.Focused || hideCheck.Focused || autoLoadCheckBox.Focused;
				if((e.KeyCode == Keys.Menu)) {
					isLoaded = true;
				} else if(!browser.IsSelectedSecure()) {
					string s = "";
					switch(e.KeyCode) {
					case Keys.Back:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒫᒴᒼᒹᓦ");
						}
						break;
					case Keys.BrowserBack:
						s = StringDecoder.Decode("ᒎᓤᒵᒮᒯᒽᓦ");
						break;
					case Keys.BrowserForward:
						s = StringDecoder.Decode("ᒎᓤᒻᒲᒰᒱᒽᓦ");
						break;
					case Keys.Down:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒭᒸᓀᒷᓦ");
						}
						break;
					case Keys.End:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒮᒷᒭᓦ");
						}
						break;
					case Keys.Home:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒱᒸᒶᒮᓦ");
						}
						break;
					case Keys.Left:
						if(isLoaded) {
							s = StringDecoder.Decode("ᒎᓤᒵᒮᒯᒽᓦ");
						}
						break;
					case Keys.Next:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒹᒰᒭᒷᓦ");
						}
						break;
					case Keys.Prior:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒹᒰᒾᒹᓦ");
						}
						break;
					case Keys.Right:
						if(isLoaded) {
							s = StringDecoder.Decode("ᒎᓤᒻᒲᒰᒱᒽᓦ");
						}
						break;
					case Keys.Space:
						if(!(focusInChildControl || focusInCheckBox)) {
							s = StringDecoder.Decode("ᒉ");
						}
						break;
					case Keys.Up:
						if(!focusInChildControl) {
							s = StringDecoder.Decode("ᓤᒾᒹᓦ");
						}
						break;
					}
					if(s.Length > 0) {
						if(this.GetSearchText().Length > 0) {
							KeyPreview = false;
							browser.FocusSelected();
							SendKeys.Send(s);
							KeyPreview = true;
						}
						e.Handled = true;
					}
				}
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e) {
			if(e == null) {
				return;
			} else {
				if(e.KeyCode == Keys.Menu) {
					isLoaded = false;
				}
			}
			base.OnKeyUp(e);
		}

		const int WM_APPCOMMAND = 0x0319;
		const int WM_XBUTTONDOWN = 0x020B;
		const int WM_NCXBUTTONDOWN = 0x00AB;
		const int APPCOMMAND_BROWSER_FORWARD = 2;
		const int APPCOMMAND_BROWSER_BACKWARD = 1;
		const int XBUTTON1 = 1;
		const int XBUTTON2 = 2;


		protected override void WndProc(ref Message msg) {
			bool bBrowserBackwardButton = false;
			bool bBrowserForwardButton = false;

			try {
				switch(msg.Msg) {
				case WM_APPCOMMAND:
					// Parameter lParam contains the command in its high word.
					if(msg.LParam != IntPtr.Zero) {
						uint lParam = (uint)msg.LParam.ToInt32();
						ushort usCommand = (ushort)(ExtractHighWord(lParam) & ~0xF000);
						switch(usCommand) {
						case APPCOMMAND_BROWSER_BACKWARD:
							bBrowserBackwardButton = true;
							break;
						case APPCOMMAND_BROWSER_FORWARD:
							bBrowserForwardButton = true;
							break;
						}
					}
					break;
				case WM_NCXBUTTONDOWN:
				case WM_XBUTTONDOWN:
					// Parameter wParam contains a value indicating whether the keyboard and other mouse buttons are down.
					if(msg.WParam != IntPtr.Zero) {
						uint wParam = (uint)msg.WParam.ToInt32();
						uint uiCommand = (ushort)(ExtractHighWord(wParam) >> 16);
						switch(uiCommand) {
						case XBUTTON1:
							bBrowserBackwardButton = true;
							break;
						case XBUTTON2:
							bBrowserForwardButton = true;
							break;
						}
					}
					break;
				}
				if(bBrowserBackwardButton) {
					if(browser.SelectedCanGoBack()) {
						RefreshChildWindows();
						browser.GoBackSelected();
					}
				} else if(bBrowserForwardButton) {
					if(browser.SelectedCanGoForward()) {
						RefreshChildWindows();
						browser.GoForwardSelected();
					}
				} else {
					base.WndProc(ref msg);
				}
			} catch(Exception exception) {
				Logger.LogError(StringDecoder.Decode("ᓀᓗᓍᒹᓛᓘᓌᒣᒉ") + exception.ToString());
			}
		}

		static ushort ExtractHighWord(uint uiParameter) {
			return((ushort)((uiParameter & 4294901760) >> 16));
		}

		void RefreshChildWindows() {
			if(searchTree != null) {
				try {
					SendMessage(searchTree.Handle, 0x1F, IntPtr.Zero, IntPtr.Zero);
				} catch { }
			}
			if(browser != null) {
				try {
					SendMessage(browser.Handle, 0x1F, IntPtr.Zero, IntPtr.Zero);
				} catch { }
			}
		}

		void OnSearchPageChanged(object sender, System.EventArgs e) {
			bool showDetails = exactMatchCheck.Checked;
			TabPage tpSelected = browser.SelectedTab;
			if(tpSelected != null) {
				TreeNode tn = searchTree.FindRootNode(tpSelected.Text);
				SearchPage sp = (SearchPage)tn.Tag;
				if(showDetails != sp.IsFirstChildSubtractive()) {
					string url = sp.BuildPageUrlsWithCounts(showDetails);
					browser.NavigateCurrent(ref url);
				}
				browser.FocusSelected();
			}
		}

		void ShowHelp() {
			StringBuilder sb = new StringBuilder();
			sb.Append(StringDecoder.Decode("ᓀᓎᒉᓊᓛᓎᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓛᓎᓝᓛᓒᓎᓟᓎᒉᓝᓑᓒᓜᒉᓒᓝᓎᓖᒉᓏᓛᓘᓖᒉᓎᒫᓊᓢᒗᑳᑳ"));
			sb.Append(StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓜᓎᓗᓍᒉᓊᓗᒉᓎᒖᓖᓊᓒᓕᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩ"));
			sb.Append(StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"));
			sb.Append(StringDecoder.Decode("ᒗ"));

			System.Windows.Forms.MessageBox.Show(sb.ToString(),
				StringDecoder.Decode("ᒲᓝᓎᓖᒉᒽᓘᓘᓕᒉᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		void SetCheckedSilently(CheckBox cb, bool ck, System.EventHandler eh) {
			cb.CheckedChanged -= eh;
			cb.Checked = ck;
			cb.CheckedChanged += eh;
		}

		void OnWatchCheckChanged(object sender, System.EventArgs e) {
			if(currentItemId.Length > 0) {
				this.Cursor = Cursors.WaitCursor;
				bool check = includeEndedCheck.Checked;
				eBayItem item = ItemCache.Find(currentItemId, 1);
				if(item != null) {
					if(watchList.ContainsItem(currentItemId) != check) {
						if(check) {
							watchList.UpdateItem(item);
						} else {
							watchList.RemoveItem(currentItemId);
						}
					}
				} else {
					ShowHelp();
					this.SetCheckedSilently(includeEndedCheck, false, hideCheckedHandler);
				}
				this.Cursor = Cursors.Default;
				browser.FocusSelected();
			} else {
				bool check = includeEndedCheck.Checked;
				string url = browser.SelectedUrl();
				string id = this.ResolveItemPage(url);
				eBayItem item = ItemCache.Find(id, 0);
				if(item != null) {
					if(watchList.ContainsItem(id) != check) {
						if(check) {
							watchList.UpdateItem(item);
						} else {
							watchList.RemoveItem(id);
						}
					}
				} else {
					if(check) {
						ItemType gen = new LinkItem(url, browser.SelectedDocument(), out id);
						item = ItemCache.FromItemRefreshing(gen);
						watchList.UpdateItem(item);
					} else {
						this.SetCheckedSilently(includeEndedCheck, false, hideCheckedHandler);
					}
				}
				browser.FocusSelected();
			}
		}

		void OnHideCheckChanged(object sender, System.EventArgs e) {
			if(currentItemId.Length > 0) {
				this.Cursor = Cursors.WaitCursor;
				bool cChecked = hideCheck.Checked;
				eBayItem item = ItemCache.Find(currentItemId, 1);
				if(item != null) {
					if(hideList.IsHidden(currentItemId) != cChecked) {
						if(cChecked) {
							hideList.Hide(currentItemId, item.EndTime);
						} else {
							hideList.Unhide(currentItemId);
						}
					}
				} else {
					ShowHelp();
					this.SetCheckedSilently(hideCheck, false, hideCheckChanged);
				}
				this.Cursor = Cursors.Default;
				browser.FocusSelected();
			}
		}

		void OnNoteRequested(object sender, EventArgs e) {
			string url = browser.SelectedUrl();
			string id = this.ResolveItemPage(url);
			eBayItem item = ItemCache.Find(id, 0);
			if(item == null) {
				ItemType gen = new LinkItem(url, browser.SelectedDocument(), out id);
				item = ItemCache.FromItemRefreshing(gen);
			}
			if(this.EditItemNote(id) && settings.AutoWatchNotes) {
				watchList.UpdateItem(item);
				SetCheckedSilently(includeEndedCheck, true, hideCheckedHandler);
			}
		}
	}

	// ****************************************************************

	public partial class Prospector: System.Windows.Forms.Form {

		#region DLLImports


		#endregion

		[STAThreadAttribute()]
		static void Main(string[] args) {
			AppDomain currentDomain = AppDomain.CurrentDomain;
			currentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnThreadException);
			//
			string guid = StringDecoder.Decode("ᒙᒫᒙᒟᒪᒙᒢᒢᒖᒯᒟᒛᒛᒖᒝᒫᒜᒛᒖᒫᒙᒟᒞᒖᒠᒪᒮᒪᒠᒢᒝᒮᒫᒯᒡᒡᒉᒿᒜ");
			bool createdNew;
			singleInstanceMutex = new Mutex(true, guid, out createdNew);
			if(createdNew == false) {
				IntPtr hOtherWnd = FindWindow(null, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ"));
				if(hOtherWnd != System.IntPtr.Zero) {
					try {
						if(IsIconic(hOtherWnd)) {
							ShowWindow(hOtherWnd, 9);
						} else {
							SetForegroundWindow(hOtherWnd);
						}
					} catch { }
				}
				return;
			}
			// App command-line arguments.
			foreach(string arg in args) {
				if(arg == StringDecoder.Decode("ᒖᓍᓟ")) {
					Logger.SetConsoleLevel(LogLevel.Trace);
				} else if(arg == StringDecoder.Decode("ᒖᓍᓍ")) {
					Logger.SetConsoleLevel(LogLevel.Debug);
				} else if(arg == StringDecoder.Decode("ᒖᓍᓒ")) {
					Logger.SetConsoleLevel(LogLevel.Info);
				} else if(arg == StringDecoder.Decode("ᒖᓍᓠ")) {
					Logger.SetConsoleLevel(LogLevel.Warning);
				} else if(arg == StringDecoder.Decode("ᒖᓍᓎ")) {
					Logger.SetConsoleLevel(LogLevel.Error);
				} else if(arg == StringDecoder.Decode("ᒖᓏᓟ")) {
					Logger.SetFileLevel(LogLevel.Trace);
				} else if(arg == StringDecoder.Decode("ᒖᓏᓍ")) {
					Logger.SetFileLevel(LogLevel.Debug);
				} else if(arg == StringDecoder.Decode("ᒖᓏᓒ")) {
					Logger.SetFileLevel(LogLevel.Info);
				} else if(arg == StringDecoder.Decode("ᒖᓏᓠ")) {
					Logger.SetFileLevel(LogLevel.Warning);
				} else if(arg == StringDecoder.Decode("ᒖᓏᓎ")) {
					Logger.SetFileLevel(LogLevel.Error);
				} else if(arg == StringDecoder.Decode("ᒖᓕᓘᓐᓗᓊᓟ")) {
					BrowserTab.LogNavigation(true);
				} else if(arg == StringDecoder.Decode("ᒖᓙᓘᓙᓞᓙᓜ")) {
					BrowserTab.BlockPopupsWhileLoading(true);
				} else if(arg == StringDecoder.Decode("ᒖᓜᓒᓕᓎᓗᓝ")) {
					isStartupComplete = true;
				} else if(arg == StringDecoder.Decode("ᒖᓝ")) {
					Logger.SetEnabled(true);
				} else if(arg == StringDecoder.Decode("ᒖᓞᓙᓍᓊᓝᓎ")) {
					LicenseManager.SetSuspendedRaw(true);
				} else if(arg == StringDecoder.Decode("ᒖᓗᓘᓞᓙᓍᓊᓝᓎ")) {
					LicenseManager.SetLockedRaw(true);
				} else if(arg == StringDecoder.Decode("ᒖᓜᓙᓕᓊᓜᓑᓕᓊᓋᓎᓕᓜ")) {
					SetPrimaryFlag(true);
				} else if(arg == StringDecoder.Decode("ᒖᓗᓘᓊᓏᓏᓕᓝᓊᓐᓜ")) {
					SetSecondaryFlag(false);
				} else if(arg == StringDecoder.Decode("ᒖᓕᓘᓐᓖᓊᓒᓕ")) {
					SetTertiaryFlag(true);
				} else if(arg == StringDecoder.Decode("ᒖᓜᓔᓒᓙᓍᓛᓒᓟᓎ")) {
					IdGenerator.SetEnabled(true);
				}
			}
			//
			try {
				Application.Run(new Prospector());
			} catch(System.Runtime.InteropServices.SEHException exception) {
				Logger.LogError(StringDecoder.Decode("ᒪᓙᓙᒗᒻᓞᓗᒣᒉᓎᓛᓛᒦᒙᓡ") + exception.ErrorCode.ToString(StringDecoder.Decode("ᓡ"))
					+ StringDecoder.Decode("ᑳ") + exception.ToString());
			} catch(Exception exception) {
				Logger.LogError(StringDecoder.Decode("ᒪᓙᓙᒗᒻᓞᓗᒣᒉ") + exception.ToString());
			} finally {
				singleInstanceMutex.Close();
			}
		}

		#region Properties added to support command-line options

		internal static bool GetPrimaryFlag() {
			return PrimaryFlag;
		}
		internal static void SetPrimaryFlag(bool value) {
			PrimaryFlag = value;
		}

		internal static bool GetSecondaryFlag() {
			return SecondaryFlag;
		}
		internal static void SetSecondaryFlag(bool value) {
			SecondaryFlag = value;
		}

		internal static bool GetTertiaryFlag() {
			return TertiaryFlag;
		}
		internal static void SetTertiaryFlag(bool value) {
			TertiaryFlag = value;
		}

		#endregion

		// Application global event handlers.
		static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) {
			Exception ex = (Exception)e.ExceptionObject;
			if(ex is System.Threading.ThreadAbortException) {
				return;
			}
			//
			Logger.LogError(StringDecoder.Decode("ᒾᓗᓑᓊᓗᓍᓕᓎᓍᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒣᒉ") + ex.ToString());

			// Determine if the exception is terminating.
			if(e.IsTerminating) {

			// Present error dialog to user. Exit program if required.
			ErrorDialog fe = new ErrorDialog(ex);
			if(ActiveInstance != null) {
				fe.Owner = ActiveInstance;
			}
			fe.ShowDialog();
			ShowCrashPrompt(!e.IsTerminating);
            }
		}

		static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			try {

			// Present error dialog to user. Exit program if required.
			ErrorDialog fe = new ErrorDialog(e.Exception);
			if(ActiveInstance != null) {
				fe.Owner = ActiveInstance;
			}
			fe.ShowDialog();
			ShowCrashPrompt(false);

			} finally {
				Application.Exit();
			}
		}

		void HandleFormLoad(object sender, System.EventArgs e) {
			bool cr = SystemCompatibilityChecker.CheckRequirements(this);
			if(!cr) {
				return; // quick failure

			}
			// improve readability of some key controls
			LoadApplication();
			FontFamily ff = includeEndedCheck.Font.FontFamily;
			Font fs = new Font(ff, 8, FontStyle.Regular, GraphicsUnit.Point);
			exactMatchCheck.Font = fs;
			includeEndedCheck.Font = fs;
			hideCheck.Font = fs;
			autoLoadCheckBox.Font = fs;
			SavedSearchMenu.EnableWatching();
			//
			try {
				autoComplete = new AutoComplete.AutoComplete(autoCompleteCombo, quickSearchMru.List);
			} catch(Exception exception) {
				Logger.LogError(StringDecoder.Decode("ᒪᓞᓝᓘᒬᓘᓖᓙᓕᓎᓝᓎᒉᓒᓗᓒᓝᒣᒉ") + exception.Message);
				autoComplete = null;
			}
			if(settings.BidStatusAutoHidden) {
				statusBar.AutoHide = true;
			}
			if(settings.BidStatusHidden) {
				statusBar.Visible = false;
			}
			//
			this.ShowIntroPage(); // initialisation of web pages
		}

		void ShowIntroPage() {
			#region Home
			TabPage tpHome;
			string home;
			this.SelectStartTab(out tpHome, out home);
			if(settings.ShowIntro) {
				home = AppInfo.IntroHtml();
			}
			browser.NavigateTab(tpHome, ref home);
			#endregion
			#region Unwatched
			if(settings.DividedWatchList) {
				home = AppInfo.UnwatchedHtml();
				Logger.LogFatal(StringDecoder.Decode("ᒷᓊᓟᓒᓐᓊᓝᓒᓗᓐᒉᓝᓘᒉᒬᓕᓘᓜᓎᓍᒉᓝᓊᓋ"));
				browser.NavigateTab(dividedWatchTab, ref home);
			}
			#endregion
		}

		void SelectStartTab(out TabPage tpHome, out string home) {
			if(settings.DividedWatchList) {
				tpHome = dividedMainTab;
				home = AppInfo.WatchedHtml();
			} else {
				tpHome = mainTab;
				home = AppInfo.HomeHtml();
			}
		}

		bool PromptForUpdate() {
			UpdateDesc ud = UpdateDesc.DownloadLatest();
			if(ud != null) {
				if(ud.IsNewerThanRunning()) {
					StringBuilder sb = new StringBuilder();
					//
					sb.Append(StringDecoder.Decode("ᒪᓗᒉᓞᓙᓍᓊᓝᓎᒕᒉ"));
					sb.Append(ud.ToVersionString());
					sb.Append(StringDecoder.Decode("ᒕᒉᓒᓜᒉᓊᓟᓊᓒᓕᓊᓋᓕᓎᒗᑳ"));
					sb.Append(StringDecoder.Decode("ᓀᓘᓞᓕᓍᒉᓢᓘᓞᒉᓕᓒᓔᓎᒉᓝᓘᒉᓍᓘᓠᓗᓕᓘᓊᓍᒉᓊᓗᓍᒉᓒᓗᓜᓝᓊᓕᓕᒉᓒᓝᒨ"));
					//
					DialogResult dr = MessageBox.Show(this, sb.ToString(), StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᒪᓜᓜᓒᓜᓝᓊᓗᓝ"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(dr == DialogResult.Yes) {
						ProcessStartInfo psi = new ProcessStartInfo();
						//
						psi.FileName = System.IO.Path.Combine(Application.StartupPath, StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒪᓜᓜᓝᒗᓎᓡᓎ"));
						psi.Arguments = StringDecoder.Decode("ᒖᓚ");
						psi.WorkingDirectory = Application.StartupPath;
						psi.WindowStyle = ProcessWindowStyle.Normal;
						psi.ErrorDialog = true;
						psi.ErrorDialogParentHandle = this.Handle;
						//
						using(Process p = new Process()) {
							p.StartInfo = psi;
							try {
								p.Start();
								IntPtr thisWnd = p.MainWindowHandle;
								if(thisWnd != System.IntPtr.Zero) {
									try {
										if(IsIconic(thisWnd)) {
											ShowWindow(thisWnd, 9);
										} else {
											SetForegroundWindow(thisWnd);
										}
									} catch { }        //ignore failures
								}
							} catch(Exception exception) {
								Logger.LogError(StringDecoder.Decode("ᒬᓑᓎᓌᓔᒯᓘᓛᒾᓙᓍᓊᓝᓎᒣᒉ") + exception.Message);
								return(false);
							}
						}
						return(true);
					}
					//
					sb.Length = 0;
					sb.Append(StringDecoder.Decode("ᓂᓘᓞᒉᓑᓊᓟᓎᒉᓌᓑᓘᓜᓎᓗᒉᓝᓘᒉᓙᓘᓜᓝᓙᓘᓗᓎᒉᓝᓑᓎᒉᓞᓙᓍᓊᓝᓎᒗᑳᑳ"));
					sb.Append(StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓞᓜᓎᒉᓝᓑᓎᒉᒾᓙᓍᓊᓝᓎᒉᒪᓜᓜᓒᓜᓝᓊᓗᓝᒉᓏᓛᓘᓖᒉᒫᓊᓢᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒐᓜᒉᓏᓘᓕᓍᓎᓛᒉᓒᓗᑳ"));
					sb.Append(StringDecoder.Decode("ᓝᓑᓎᒉᒹᓛᓘᓐᓛᓊᓖᓜᒉᓖᓎᓗᓞᒉᓠᓑᓎᓗᒉᓢᓘᓞᒉᓊᓛᓎᒉᓛᓎᓊᓍᓢᒉᓝᓘᒉᓒᓗᓜᓝᓊᓕᓕᒉᓝᓑᓎᒉᓞᓙᓍᓊᓝᓎᒗ"));
					//
					MessageBox.Show(this, sb.ToString(), StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᒪᓜᓜᓒᓜᓝᓊᓗᓝ"));
				}
			}
			return(false);
		}

		void RunDailyCatalogCheck() {
			#region Check classification data dates
			if((DateTime.Now - settings.CatCheck).TotalDays >= 1) {
				SetStatusText(StringDecoder.Decode("ᒬᓑᓎᓌᓔᓒᓗᓐᒉᓟᓎᓛᓜᓒᓘᓗᒉᓘᓏᒉᓎᒫᓊᓢᒉᓌᓊᓝᓎᓐᓘᓛᓒᓎᓜᒗᒗᒗ"));
				CategoryCatalog cl = CategoryCatalog.GetInstance();
				bool ok = cl.IsCurrent();
				if(!ok) {
					StringBuilder sb = new StringBuilder();
					//
					sb.Append(StringDecoder.Decode("ᓎᒫᓊᓢᒉᓑᓊᓜᒉᓞᓙᓍᓊᓝᓎᓍᒉᓝᓑᓎᒉᓌᓊᓝᓎᓐᓘᓛᓒᓎᓜᒗᑳ"));
					sb.Append(StringDecoder.Decode("ᒭᓘᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓍᓘᓠᓗᓕᓘᓊᓍᒉᓊᓗᒉᓞᓙᓍᓊᓝᓎᒨ"));
					//
					DialogResult dr = MessageBox.Show(this, sb.ToString(), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if(dr == DialogResult.OK) {
						DlgUpdateCategories cCats = new DlgUpdateCategories(cl.CheckedMain, cl.CheckedMotors);
						cCats.ShowDialog();
						cCats.Dispose();
					}
				}
				settings.CatCheck = DateTime.Now;
				SetStatusText("");
			}
			#endregion
		}

		void RunAutoUpdate(object state) {
			if(settings.AutoUpdate) {
				if(isRefreshPending) {
					Logger.LogFatal(StringDecoder.Decode("ᒪᓞᓝᓘᒾᓙᓍᓊᓝᓎᒬᓊᓕᓕᓋᓊᓌᓔᒣᒉᓍᓎᓕᓊᓢᓒᓗᓐᒉᒪᓞᓝᓘᒾᓙᓍᓊᓝᓎ"));
					Thread.Sleep(60000); // Delay by 60 seconds.
				}
				Logger.LogFatal(StringDecoder.Decode("ᒪᓞᓝᓘᒾᓙᓍᓊᓝᓎᒬᓊᓕᓕᓋᓊᓌᓔ"));
				lastUpdateCheck = DateTime.Now;
				this.StartWorkerThread(new UpdateTask(this.UpdateAllPages));
			}
		}

		void ResetUpdateTimer() {
			int timeout = settings.AutoUpdateMsecs;
			Logger.LogDebug(StringDecoder.Decode("ᒪᓞᓝᓘᒾᓙᓍᓊᓝᓎᒯᓛᓎᓚᒬᓑᓊᓗᓐᓎᓍᒣᒉᓖᓜᓎᓌᓜᒦ") + timeout.ToString());
			pollTimer.Change(timeout, timeout);
		}

		void OnPowerModeChanged(object caller, PowerModeChangedEventArgs e) {
			switch(e.Mode) {
			case PowerModes.Resume:
				Logger.LogFatal(StringDecoder.Decode("ᒻᓎᓌᓍᒉᒹᓘᓠᓎᓛᒶᓘᓍᓎᓜᒗᒻᓎᓜᓞᓖᓎ"));
				isRefreshPending = false;
				break;
			case PowerModes.StatusChange:
				Logger.LogFatal(StringDecoder.Decode("ᒻᓎᓌᓍᒉᒹᓘᓠᓎᓛᒶᓘᓍᓎᓜᒗᒼᓝᓊᓝᓞᓜᒬᓑᓊᓗᓐᓎ"));
				break;
			case PowerModes.Suspend:
				Logger.LogFatal(StringDecoder.Decode("ᒻᓎᓌᓍᒉᒹᓘᓠᓎᓛᒶᓘᓍᓎᓜᒗᒼᓞᓜᓙᓎᓗᓍ"));
				isRefreshPending = true;
				break;
			}
		}
	}
}
