using System.Windows.Forms;

// The commands a browser tab reports as enabled or not.
internal enum BrowserCommand { None, GoBack, GoForward }

// The tab images (imageListProgress): loading frames, then the finished and idle marks.
internal enum TabImageIndex { Progress0, Progress1, Done, Idle }

// The rest of BrowserTabControl: the selected tab's browser under the names its callers use, tool tips, redraw.
internal partial class BrowserTabControl
{
	internal void Navigate(ref string sURL) { NavigateCurrent(ref sURL); }
	internal void NavigateTo2(ref string sURL) { NavigateCurrent(ref sURL); }
	internal AxSHDocVw.AxWebBrowser GetWebBrowser() { return SelectedBrowser(); }
	internal string CurrentUrl() { return SelectedUrl(); }
	internal BrowserTab ActiveTab() { return SelectedTabWrapper(); }
	internal mshtml.HTMLDocument GetActiveDocument() { return SelectedDocument(); }
	internal void RefreshDisplay() { RefreshViewSelected(); }
	internal void UpdateOverview() { ReloadSelected(); }
	internal void RefreshCurrent() { ReloadSelected(); }
	internal void SetProgressIcons(bool bIconEnable, bool bInvalidate) { SetTabImages(bIconEnable, bInvalidate); }
	internal void TransferEntry(int steps) { BrowserTab tab = SelectedTabWrapper(); if (tab != null) tab.NavigateHistory(steps); }
	internal void SetTextToAddOrEmpty(TabPage tp) { if (tp != null && TabPages.Contains(tp)) RemoveTab(tp); }

	// the selected page's HTML ("" when there is none)
	internal string GetPageRawText()
	{
		BrowserTab tab = SelectedTabWrapper();
		try { return tab == null ? "" : tab.BodyHtml ?? ""; }
		catch { return ""; }
	}

	internal void SetTabToolTip(TabPage tp, ref string tip)
	{
		ShowToolTips = true;
		if (tp != null) tp.ToolTipText = tip;
	}

	internal void EnableRedraw(bool enable)
	{
		if (enable) { ResumeLayout(); Invalidate(true); }
		else SuspendLayout();
	}
}
