using AxSHDocVw;

// The rest of BrowserTab: its browser, address, title and state under the names its callers use.
internal partial class BrowserTab
{
    internal delegate void CommandStateHandler(BrowserTab helper, BrowserCommand cmd, bool enable);
    internal AxWebBrowser GetBrowser() { return mBrowser; }
    internal AxWebBrowser GetWebBrowser() { return mBrowser; }
    internal string GetUrl() { return mszLocationUrl; }
    internal string GetLocation() { return mszLocationUrl; }
    internal string GetLocationUrl() { return mszLocationUrl; }
    internal string PageUrl() { return mszLocationUrl; }
    internal string PageTitle() { return mszLocationName; }
    internal string Url { get { return mszLocationUrl; } }
    internal string Referrer { get { return mszPrevLocationUrl; } }
    internal string Headers { get { return mszReqHeaders; } }
    internal int GetSecurityLevel() { return miSecureLockIcon; }
    internal bool IsSecure() { return miSecureLockIcon > 0; }
    internal void Reload() { mBrowser.Refresh(); }
}
