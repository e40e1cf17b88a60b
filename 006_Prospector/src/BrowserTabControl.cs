/*
 * Hosts one embedded web browser per tab page: each page's Tag holds the BrowserTab that wraps
 * that page's AxWebBrowser, and every other member reaches the browser by casting the Tag. Setup
 * must run before any instance is constructed, because the constructor reads the shared popup menu
 * and each new page passes the shared prospector, settings and fail flag to its BrowserTab.
 * BrowserTab objects report back through the Raise and On methods, and most of these forward to
 * subscribers only when the reporting tab is the selected one, so background tabs don't change the
 * toolbar or status bar. The Selected methods act on the current tab and return false, 0, "" or
 * null when no tab is selected. Calls from other threads are marshalled onto the control's thread
 * with BeginInvoke or Invoke.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SHDocVw;
using mshtml;
using DevComponents.DotNetBar;
using System.Resources;

internal partial class BrowserTabControl : TabControl
{
	#region Events

	/// <summary>
	/// Carries one command and its new enabled state; RaiseCommandState sends it only for the
	/// selected tab.
	/// </summary>
	internal delegate void CommandStateHandler(object sender, CommandEventArgs e);
	private CommandStateHandler commandState;
	internal class CommandEventArgs : EventArgs { 
		BrowserCommand executeOpt;
		bool enable;
		internal CommandEventArgs ( BrowserCommand cmd, bool bEnable ) {
			executeOpt = cmd; enable = bEnable;
		}
		internal BrowserCommand Command { get { return executeOpt; } }
		internal bool Enable { get { return enable; } }
	}	

	/// <summary>
	/// Unlike the other notifications, RaiseCommandEnabled sends this whichever tab reports.
	/// </summary>
	public delegate void CommandEnabledHandler(object sender, bool bEnable);
	private CommandEnabledHandler commandEnabled;

	internal delegate void NavigationHandler(object sender, NavigationEventArgs e);
	private NavigationHandler navigation;
	internal class NavigationEventArgs : EventArgs {
		string prevUrl;
		string locationUrl;
		string locationName;
		string subUrl;
		
		internal NavigationEventArgs (string prevUrl, string locationUrl, string locationName, string subUrl) {
			this.prevUrl= prevUrl;
			this.locationUrl = locationUrl;
			this.locationName = locationName;
			this.subUrl = subUrl;
		}
		internal string PreviousUrl {	get { return prevUrl; } }
		internal string LocationUrl() { return locationUrl; }
		internal string LocationName { get { return locationName; } }
		internal string SubUrl() { return subUrl; }
	}

	internal delegate void SecurityLevelHandler(object sender, int securityLevel);
	private SecurityLevelHandler securityLevelChanged;
	
	internal delegate void ProgressHandler(object sender, ProgressEventArgs e);
	private ProgressHandler progressChanged;
	internal class ProgressEventArgs {
		int nProgress;
		int nProgressMax;
		internal ProgressEventArgs ( int nProgress, int nProgressMax) 
		{
			this.nProgress = nProgress;
			this.nProgressMax = nProgressMax;
		}
		internal int Progress() { return nProgress; }
		internal int ProgressMax() { return nProgressMax; }
	}

	private EventHandler tabSelected;
	private EventHandler tabDeselected;
	#endregion Events

	private ImageList imageList;

	private System.ComponentModel.IContainer components;

	/// <summary>
	/// These statics are shared by every instance and are set once through Setup.
	/// </summary>
	private static ZalvoTra.Prospector prospector;
	private static ZalvoTra.ProspectorSettings settings;
	private static bool fail;
	private static DevComponents.DotNetBar.Bar firstBar;
	private static DevComponents.DotNetBar.Bar secondBar;
	private static ContextMenu popup;

	/// <summary>
	/// When true, the ImageList is attached and pages use image 2 while selected and image 3
	/// otherwise.
	/// </summary>
	private bool tabImagesEnabled;

	/// <summary>
	/// Must be called before the first constructor call, since the constructor assigns popup and
	/// NewBrowser hands prospector, fail and settings to each BrowserTab.
	/// </summary>
	internal static void Setup(ZalvoTra.Prospector p, ZalvoTra.ProspectorSettings pl, bool fail, DevComponents.DotNetBar.Bar rL, DevComponents.DotNetBar.Bar sS, ContextMenu popup) {
		prospector = p; BrowserTabControl.settings = pl; BrowserTabControl.fail = fail; BrowserTabControl.firstBar = rL; BrowserTabControl.secondBar = sS; BrowserTabControl.popup = popup;
	}
	
	public BrowserTabControl() 
	{
		InitializeComponent();

		// To keep flicker during moving
		SetStyle( ControlStyles.AllPaintingInWmPaint, true);
		SetStyle( ControlStyles.DoubleBuffer, true);
		SetStyle( ControlStyles.Opaque, true);
		// Popup for tabs
		ContextMenu = popup;
		MouseUp +=new MouseEventHandler(BrowserTabControl_MouseUp);
	}

	/// <summary>
	/// Hit-tests each tab rectangle; when no tab contains the point the loop ends with i equal to
	/// TabCount and no menu is shown. Selecting the clicked tab first makes popup commands act on
	/// that tab.
	/// </summary>
	private void BrowserTabControl_MouseUp(object sender, MouseEventArgs e) {
		if ( e.Button == MouseButtons.Right ) {
			// check where the click happened.
			Point pt = new Point(e.X, e.Y);
			int i;
			for ( i= 0; i < TabCount ; i++ ) {
				if ( GetTabRect(i).Contains(pt) )
					break;
			}
			if ( i < TabCount ) {
				SelectedIndex = i;
				// show popup menu
				popup.Show(this, pt);
			}
		}
	}

	internal void RefreshFirstTab() 
	{
		// Assumes at least one page exists; a page without a BrowserTab in its Tag is skipped.
		BrowserTab browserTab = (BrowserTab)TabPages[0].Tag;
		if(browserTab != null)
			browserTab.ExecuteDocumentCommand();
	}
	internal TabPage AddTab(string sHeader, string sLocation )
	{
		TabPage tp = NewBrowserHandler(sHeader, sLocation);
		TabPages.Add(tp);
		return tp;
	}
	
	internal void RemoveTab(TabPage tp) {
		TabPages.Remove(tp);
	}
	
	internal void RemoveTabRange(int nStartIndex, int nEndIndex) 
	{
		if(SelectedIndex >= nStartIndex && nStartIndex > 0)	// the tab before the range shown first (Mono throws when the selected last tab goes)
			SelectedIndex = nStartIndex - 1;
		// Both bounds are inclusive and pages are removed from the end backwards so lower indices
		// don't shift; for range 2..4 the order is 4, 3, 2.
		for(int i = nEndIndex; i >= nStartIndex; i--)
			TabPages.RemoveAt(i);
	}
	
	internal TabPage InsertTab(int index, string sHeader)
	{
		// An empty location makes NewBrowserHandler create the page without navigating.
		TabPage tp = NewBrowserHandler(sHeader, ""); 
		InsertTabPage(index, tp);
		return tp;
	}

	internal void MoveTab(TabPage tabPage, int nIndex)
	{
		// nIndex counts positions before the page is removed. Moving right, removal shifts later
		// pages left by one, hence the decrement: page 1 moved to 4 is reinserted at 3, just
		// before the page that was at 4.
		int nOldIndex = TabPages.IndexOf(tabPage);
		if ( nOldIndex == nIndex )
			return ;
		else if ( nOldIndex < nIndex )
			--nIndex;
		RemoveTab(tabPage);
		InsertTabPage(nIndex, tabPage);
	}
	
	/// <summary>
	/// Rebuilds the whole collection rather than inserting, with nIndex valid from 0 to Count. With
	/// three pages and nIndex 1 the result is p0, new page, p1, p2. Clear and AddRange run inside
	/// SuspendLayout so layout is redone once.
	/// </summary>
	internal void InsertTabPage(int nIndex, TabPage tabPage)
	{
		int nCount = TabPages.Count;
		TabPage[] tabPageList = new TabPage[nCount+1];
		for(int i = 0; i < nIndex; i++)
			tabPageList[i] = TabPages[i];
		tabPageList[nIndex] = tabPage;
		for(int i = nIndex; i < nCount; i++)
			tabPageList[i+1] = TabPages[i];
		SuspendLayout();
		TabPages.Clear();
		TabPages.AddRange(tabPageList);
		ResumeLayout();
	}

	private TabPage NewBrowserHandler( string sHeader, string sLocation )
	{
		BrowserTab browserTab;
		TabPage tp = NewBrowser(sHeader, out browserTab);
		// Only a non-empty location starts navigation; the page exists either way.
		if ( sLocation.Length > 0 ) {
			Logger.LogDebug(StringDecoder.Decode("ᒽᒫᒗᒷᓎᓠᒹᓊᓐᓎᒑ") + sHeader + StringDecoder.Decode("ᒕᒉ") + sLocation + StringDecoder.Decode("ᒒ"));
			browserTab.Navigate(ref sLocation);
		}
		return tp;
	}
	/// <summary>
	/// Builds the page as a filling, auto-scrolling Panel around a filling AxWebBrowser, wrapped by
	/// a new BrowserTab kept in the page's Tag. New pages take image 3, the unselected image, when
	/// images are on.
	/// </summary>
	private TabPage NewBrowser( string sHeader, out BrowserTab browserTab){
		TabPage tp = new TabPage(sHeader);
		if(tabImagesEnabled)
			tp.ImageIndex = 3;
		tp.SuspendLayout();
		Panel browserPanel = new Panel();
		browserPanel.Parent = tp;
		browserPanel.Dock = DockStyle.Fill;
		browserPanel.AutoScroll = true;
		AxSHDocVw.AxWebBrowser webBrowser = new AxSHDocVw.AxWebBrowser();
		webBrowser.BeginInit();
		webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		browserPanel.Controls.Add(webBrowser);
		webBrowser.EndInit();
		browserTab = new BrowserTab(prospector, webBrowser, this, tp, fail, settings);
		tp.Tag = browserTab;
		tp.Controls.Add(browserPanel);
		tp.ResumeLayout();
		return tp;
	}

	public void AddCommandStateHandler(CommandStateHandler handler) {
		commandState += handler;
	}
	public void RemoveCommandStateHandler(CommandStateHandler handler) {
		commandState -= handler;
	}
	/// <summary>
	/// Filtering on the selected tab keeps background tabs from toggling commands for the visible
	/// one.
	/// </summary>
	internal void RaiseCommandState(BrowserTab browserTab, BrowserCommand nc, bool bEnable) {		
		if(SelectedTab.Tag == browserTab) {
			CommandEventArgs args = new CommandEventArgs(nc, bEnable);
			if(commandState != null)
				commandState((object) this, args);
		}
	}

	public void AddCommandEnabledHandler(CommandEnabledHandler handler) {
		commandEnabled += handler;
	}
	public void RemoveCommandEnabledHandler(CommandEnabledHandler handler) {
		commandEnabled -= handler;
	}
	internal void RaiseCommandEnabled(BrowserTab browserTab, bool bEnable) {
		if(commandEnabled != null)
			commandEnabled((object) this, bEnable);
	}
	/// <summary>
	/// Closes either DotNetBar bar only when it is in auto-hide mode and currently slid out.
	/// </summary>
	internal void HideAutoHideBars(BrowserTab browserTab) {
		if(firstBar.BarState == eBarState.AutoHide && firstBar.AutoHideVisible)
			firstBar.Hide();
		if(secondBar.BarState == eBarState.AutoHide && secondBar.AutoHideVisible)
			secondBar.Hide();
	}

	public void AddNavigationHandler(NavigationHandler handler) {
		navigation += handler;
	}
	public void RemoveNavigationHandler(NavigationHandler handler) {
		navigation -= handler;
	}
	internal void RaiseNavigation(BrowserTab browserTab, string prevUrl, string locationUrl, 
		string locationName, string subUrl) 
	{
		if(SelectedTab.Tag == browserTab){
			NavigationEventArgs info = new NavigationEventArgs(prevUrl, locationUrl, locationName, subUrl);
			if(navigation != null)
				navigation((object) this, info);	
		}			
	}

	public void AddSecurityLevelHandler(SecurityLevelHandler handler) {
		securityLevelChanged += handler;
	}
	public void RemoveSecurityLevelHandler(SecurityLevelHandler handler) {
		securityLevelChanged -= handler;
	}
	internal void RaiseSecurityLevel(BrowserTab browserTab, int nSecurityLevel) {
		if(SelectedTab.Tag == browserTab) {
			// Check to see if there are any subscribers to event			
			if(securityLevelChanged != null)				   
				securityLevelChanged((object) this, nSecurityLevel);
		}
	}
	
	/// <summary>
	/// Only the selected tab may set the status text; the text is unescaped before it is shown.
	/// </summary>
	internal void OpenUrlInTab(BrowserTab browserTab, string text) {
		if(SelectedTab.Tag != browserTab)
			return;
		
		text = XmlHelper.Unescape(text);
		ZalvoTra.Prospector.SetStatusText(text);
	}

	public void AddTabSelectedHandler(EventHandler handler) {
		tabSelected += handler;
	}
	public void RemoveTabSelectedHandler(EventHandler handler) {
		tabSelected -= handler;
	}
	public void AddProgressHandler(ProgressHandler handler) {
		progressChanged += handler;
	}
	public void RemoveProgressHandler(ProgressHandler handler) {
		progressChanged -= handler;
	}
	public void AddTabDeselectedHandler(EventHandler handler) {
		tabDeselected += handler;
	}
	public void RemoveTabDeselectedHandler(EventHandler handler) {
		tabDeselected -= handler;
	}
	
	/// <summary>
	/// Subscribers hear only about the selected tab, but the page image is updated for any tab
	/// unless its location equals one fixed string.
	/// </summary>
	internal void OnTabSelected(TabPage tp, BrowserTab browserTab) {
		if (SelectedTab.Tag == browserTab)
		{
			System.EventArgs e = System.EventArgs.Empty;
			if (tabSelected != null)
				tabSelected((object)this, e);
		}
		if(tabImagesEnabled && !browserTab.GetLocation().Equals(StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ")))
			tp.ImageIndex = 2;
	}        
	internal void RaiseProgressChanged(TabPage tp, BrowserTab browserTab, int nProgress, int nProgressMax) 
	{
		// Progress goes out only for the selected tab, and not while its location equals the same
		// fixed string used for the page images.
		if(SelectedTab.Tag == browserTab && !browserTab.GetLocation().Equals(StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ"))) {
			ProgressEventArgs e = new ProgressEventArgs(nProgress, nProgressMax);
			if(progressChanged != null)
				progressChanged((object) this, e);
		}
		
	}
	internal void OnTabDeselected(TabPage tp, BrowserTab browserTab) 
	{
		if(SelectedTab.Tag == browserTab) {			
			System.EventArgs e = System.EventArgs.Empty;				
			if( tabDeselected != null)						
				tabDeselected((object) this, e);
		}       
		
		if(tabImagesEnabled && !browserTab.GetLocation().Equals(StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ"))) 
			tp.ImageIndex = 3;
	}

	private delegate void TabImageHandler ( TabPage tab, TabImageIndex image );
	/// <summary>
	/// Expects an object array holding the TabPage first and the TabImageIndex second.
	/// </summary>
	internal void InvokeSetTabImage(object param)
	{
		object[] param2 = (object[])param;

		// extract original parameters
		TabPage tab = (TabPage)param2[0];
		TabImageIndex icon = (TabImageIndex)param2[1];

		SetTabImage(tab, icon);
	}
	internal void SetTabImage(TabPage tab, TabImageIndex icon )
	{
		if(tabImagesEnabled)
		{
			// From another thread the call is queued on the control's thread without waiting;
			// otherwise the enum value is used directly as the image index.
			if(tab.InvokeRequired)
			{
				TabImageHandler handler = new TabImageHandler(SetTabImage);
				object[] param = new object[2];
				param[0] = tab;
				param[1] = icon;
				BeginInvoke(handler, param);
			}else
				tab.ImageIndex = (int)icon;
		}
	}
		
	/// <summary>
	/// Returns null when no tab is selected.
	/// </summary>
	internal BrowserTab SelectedTabWrapper() { 
									if(SelectedTab != null) {
										BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
										return browserTab;
									} else
										return null;
							   }
	
	internal AxSHDocVw.AxWebBrowser SelectedBrowser() {
									BrowserTab browserTab = this.SelectedTabWrapper();
									if(browserTab == null)
										return null;
									else 
										return browserTab.GetBrowser();
								 }
	
	private delegate void NavigateRefHandler(ref string sURL);
	/// <summary>
	/// When marshalled, sURL is copied into the argument array and BeginInvoke does not wait, so
	/// changes the callee makes to the ref string never reach the caller; only the direct path
	/// passes them back.
	/// </summary>
	internal void NavigateCurrent(ref string sURL)
	{
		if(!InvokeRequired) {
			if(SelectedTab != null) {
				BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
				browserTab.Navigate(ref sURL);
			}
		} else {
			NavigateRefHandler client = new NavigateRefHandler(NavigateCurrent);
			object[] param = new object[1];
			param[0] = sURL;
			BeginInvoke(client, param);
		}
	}

	internal void InvokeNavigate ( object param ) {
		object[] param2 = (object[])param;

		// extract original parameters
		TabPage tab = (TabPage)param2[0];
		string sURL = (string)param2[1];

		NavigateTab(tab, ref sURL);
	}
	private delegate void TabNavigateHandler ( TabPage tab, ref string sURL );
	/// <summary>
	/// Same marshalling as NavigateCurrent, but targets a given page instead of the selected one.
	/// </summary>
	internal void NavigateTab(TabPage tab, ref string sURL) {
		if (!InvokeRequired) {
			BrowserTab browserTab = (BrowserTab)tab.Tag;
			Logger.LogDebug(StringDecoder.Decode("ᒽᒫᒗᒷᓊᓟᒣᒉᓐᓘᓒᓗᓐᒉᓏᓘᓛᓠᓊᓛᓍᒉᓝᓘᒉ") + sURL);
			browserTab.Navigate(ref sURL);
		} else {
			TabNavigateHandler client = new TabNavigateHandler(NavigateTab);
			object[] param = new object[] { tab, sURL };
			BeginInvoke(client, param);
		}
	}
	
	internal bool SelectedCanGoBack() 
	{
		if(SelectedTab != null)	{
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			return browserTab.CanGoBack();
		} else
			return false;
	}
	
	internal bool SelectedCanGoForward() 
	{
		if(SelectedTab != null)	{
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			return browserTab.CanGoForward();
		} else
			return false;
	}
	
	/// <summary>
	/// Returns 0 when no tab is selected.
	/// </summary>
	internal int SelectedSecurityLevel()
	{
		if(SelectedTab != null)	{
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			return browserTab.GetSecurityLevel();
		}else
			return 0;
	}
	
	internal void GoBackSelected ()
	{
		if(SelectedTab != null) {
			Logger.LogDebug(StringDecoder.Decode("ᒽᒫᒗᒰᓘᒫᓊᓌᓔ"));
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			browserTab.GoBack();
		}
	}
	
	internal void GoForwardSelected ()
	{
		if(SelectedTab != null)	{
			Logger.LogDebug(StringDecoder.Decode("ᒽᒫᒗᒰᓘᒯᓘᓛᓠᓊᓛᓍ"));
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			browserTab.GoForward();
		}
	}

	internal void StopSelected ()
	{
		if(SelectedTab != null) {
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			browserTab.Stop();
		}
	}

	private delegate void ReloadHandler();
	internal void ReloadSelected ()
	{
		if(!InvokeRequired) {
			if(SelectedTab != null) {
				BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
				browserTab.Reload();
				Logger.LogDebug(StringDecoder.Decode("ᒽᒫᒗᒻᓎᓕᓘᓊᓍᒣᒉ") + browserTab.GetUrl());
			}
		} else
			BeginInvoke(new ReloadHandler(ReloadSelected));
	}

	internal void GoHomeSelected ()
	{
		if(SelectedTab != null) {
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			browserTab.GoHome();
		}
	}
	
	/// <summary>
	/// Any exception raised while focusing is caught and dropped, so OnSelectedIndexChanged never
	/// sees one.
	/// </summary>
	internal void FocusSelected () 
	{
		try {
		if(SelectedTab != null) {
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			browserTab.FocusDocument();
		}
		} catch {}
	}
	
	internal void RefreshViewSelected ()
	{
		try {
		if(SelectedTab != null) {
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			browserTab.RefreshView();
		}
		} catch {}
	}

	internal bool IsSelectedSecure() { if(SelectedTab != null)	{
									BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
									return browserTab.IsSecure();
								} else
									return false;
							  }
	
	internal string SelectedUrl() { 
							if(SelectedTab != null)	{
								BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
								return browserTab.GetUrl();
							} else
								return "";	
						   }

	internal mshtml.HTMLDocument SelectedDocument() { 
							if(SelectedTab != null) {
								BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
								return browserTab.GetDocument();
							} else
								return null;	
						   }
	
	internal ArrayList SelectedBackHistory() {
											if(SelectedTab != null)	{
												BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
												return browserTab.BackHistory();
											}
											else 
												return null;
										  }
	
	internal ArrayList SelectedForwardHistory() {
												if(SelectedTab != null)	{
													BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
													return browserTab.ForwardHistory();
												} else 
													return null;	
											 }

	/// <summary>
	/// Forwards the flag to the selected tab's NavigateHistory; with no selection the command
	/// counts as disabled.
	/// </summary>
	internal bool IsCommandEnabled(int nBlockFlag)
	{
		if(SelectedTab != null)	{
			BrowserTab browserTab = (BrowserTab)SelectedTab.Tag;
			return browserTab.NavigateHistory(nBlockFlag);
		} else 
			return false;
	}

	internal delegate void SetTabHandler(TabPage tabPage);
	/// <summary>
	/// Hides the base SelectTab. It uses Invoke rather than BeginInvoke, so a caller on another
	/// thread waits until the selection has changed.
	/// </summary>
	internal new void SelectTab(TabPage tabPage) {
		if(!InvokeRequired) {
			SelectedTab = tabPage;
		} else {
			SetTabHandler handler = new SetTabHandler(SelectTab);
			object[] param = new object[1];
			param[0] = tabPage;
			Invoke(handler, param);
		}			
	}
	internal delegate void SelectIndexHandler(int nIndex);
	internal void SelectTabIndex(int nIndex) {
		if(!InvokeRequired) {
			SelectedIndex = nIndex;
		} else {
			SelectIndexHandler handler = new SelectIndexHandler(SelectTabIndex);
			object[] param = new object[1];
			param[0] = nIndex;
			Invoke(handler, param);
		}			
	}
	
	#region Component Designer generated code

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ResourceManager resources = new ResourceManager(typeof(BrowserTabControl));
		imageList = new ImageList(this.components);
		imageList.ImageSize = new System.Drawing.Size(6, 8);
		imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringDecoder.Decode("ᓒᓖᓊᓐᓎᒵᓒᓜᓝᒹᓛᓘᓐᓛᓎᓜᓜᒗᒲᓖᓊᓐᓎᒼᓝᓛᓎᓊᓖ"))));
		imageList.TransparentColor = System.Drawing.Color.Transparent;
	}

	#endregion
	/// <summary>
	/// While true, each selection change moves focus into the newly selected document.
	/// </summary>
	bool m_AutoNavigate = true;
	internal bool AutoNavigate { get { return m_AutoNavigate; } }
	internal void SetAutoNavigate(bool value) { m_AutoNavigate = value; }
	/// <summary>
	/// Acts only when the setting changes. Enabling attaches imageList and sets every page to image
	/// 3, and disabling detaches it and sets -1, meaning no image. bInvalidate lets the caller
	/// defer the repaint, and the flag is stored last.
	/// </summary>
	internal void SetTabImages(bool bIconEnable, bool bInvalidate)
	{
		if(bIconEnable != tabImagesEnabled) 
		{
			ImageList = bIconEnable ? imageList : null;
			int nIndex = bIconEnable ? 3 : -1;
			foreach(TabPage tp in TabPages)
				tp.ImageIndex = nIndex;
			if(bInvalidate)
				Invalidate();
			tabImagesEnabled = bIconEnable;
		}
	}
	protected override void OnSelectedIndexChanged(EventArgs e)
	{
		// The base call comes first, so SelectedIndexChanged subscribers run before focus moves.
		base.OnSelectedIndexChanged (e);
		if(m_AutoNavigate)
			FocusSelected();
	}
}
