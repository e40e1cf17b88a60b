/*
 * Hosts one ActiveX WebBrowser control in a tab page. The constructor makes this object the
 * control's OLE client site, subscribes to its events and starts a first navigation. The event
 * handlers record navigation state: the first request after each top-level load, back/forward
 * availability, location and lock icon. They pass each change to the owning BrowserTabControl
 * through BeginInvoke. Two mutexes guard that shared state, and once a document loads this object
 * also answers it as UI handler and command target, returning HRESULTs by throwing COMException
 * with that error code.
 */
using System;
using System
	.Collections;
using System
	.Collections
	.Specialized;
using System
	.Drawing;
using System
	.Runtime
	.InteropServices;
using System
	.Text;
using System
	.Text
	.RegularExpressions;
using System
	.Threading;
using System
	.Windows
	.Forms;
using AxSHDocVw;
using ZalvoTra;
using SHDocVw;

internal partial class BrowserTab : IOleClientSite, MsHtmHstInterop.IDocHostUIHandler, IOleCommandTarget
{
    /// <summary>
    /// Holds the request body text captured in BeforeNavigate2, not a URL; PostData exposes it.
    /// </summary>
    private string mszLastDocUrl;
    /// <summary>
    /// Holds the target frame name of the captured navigation; TargetFrameName exposes it.
    /// </summary>
    private string mszRelativeParentUrl;
    private string mszRelativeSubUrl;
    private bool mbIsPostData;
    private string mszReqHeaders;
    private bool mbCanGoBack;
    private bool mbCanGoForward;
    /// <summary>
    /// Guards the back/forward flags and the location fields written by CommandStateChange and
    /// NavigateComplete2.
    /// </summary>
    private Mutex mCommandStateMutex = new Mutex();
    /// <summary>
    /// Guards bFirstBeforeNavigate2Event and the captured request fields, so BeforeNavigate2 and
    /// DocumentComplete never interleave on them.
    /// </summary>
    private Mutex mBeforeNavigate2Mutex = new Mutex();
    /// <summary>
    /// Starts true and is set back to true on each top-level DocumentComplete, so only the first
    /// BeforeNavigate2 after a load is captured.
    /// </summary>
    private bool bFirstBeforeNavigate2Event = true;
    private int miSecureLockIcon;
    /// <summary>
    /// Set only by LogNavigation; shared by all tabs.
    /// </summary>
    private static bool sbDebug;
    /// <summary>
    /// Set only by BlockPopupsWhileLoading; when true, NewWindow2 refuses popups until the page is
    /// fully loaded.
    /// </summary>
    private static bool sbUseBottomTabs;
    private Prospector mApp;
    private AxWebBrowser mBrowser;
    private ProspectorSettings mApps;
    private BrowserTabControl mTabbedBrowser;
    private TabPage mTabPage;
    private string mszLocationUrl = StringDecoder.Decode("");
    private string mszLocationName = StringDecoder.Decode("");
    private string mszPrevLocationUrl = StringDecoder.Decode("");
    /// <summary>
    /// Command group passed to Exec by ExecuteDocumentCommand.
    /// </summary>
    private Guid sCGID_MSHTML = new Guid(StringDecoder.Decode("ᒮᒭᒙᒚᒟᒢᒝᒙᒖᒫᒭᒞᒫᒖᒚᒚᒬᒯᒖᒫᒪᒝᒮᒖᒙᒙᒬᒙᒝᒯᒭᒠᒙᒡᒚᒟ"));
    /// <summary>
    /// The handler delegates are kept in fields, so the same instances stay reachable after they
    /// are attached to the control.
    /// </summary>
    private AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
    private AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
    private AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
    private AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
    private AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
    private AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;
    private AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
    private AxSHDocVw.DWebBrowserEvents2_SetSecureLockIconEventHandler SetSecureLockIcon;
    private AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
    /// <summary>
    /// Cached on each top-level DocumentComplete and used by IOleCommandTarget.Exec and
    /// QueryStatus; null until the first document finishes loading.
    /// </summary>
    private IOleCommandTarget mAppOleCommandTarget;
    private IOleCommandTarget mDocOleCommandTarget;
    /// <summary>
    /// Used as a regex pattern by IsHostPage; built in the constructor from the settings' base URL
    /// plus a decoded suffix.
    /// </summary>
    private string mszTextHostClassName;
    private DocumentCommander OleObject;
    StringCollection sSubUrls = new StringCollection();

    internal BrowserTab(Prospector app, AxWebBrowser browser, BrowserTabControl tabbedBrowser, TabPage tabPage, bool bSilent, ProspectorSettings prefs
		)
    {
        mApp = app;
        mBrowser = browser;
        mApps = prefs;
        // The base URL comes from the settings, so IsHostPage follows whatever base the
        // preferences point at.
        mszTextHostClassName = AppPaths.GetBaseUrl(prefs) + StringDecoder.Decode("ᒗᒓᓅᒨᓙᓐᒦᒑᒗᒓᒨᒒᒑᓅᒏᓥᒍᒒ");
		// Setup client site.
        object oOcx = mBrowser.GetOcx();
        // The client site is set before any event is wired or any navigation starts, so the
        // control sees this object as its container from the first load.
        IOleObject iOleObj = oOcx as IOleObject;
        if (iOleObj != null)
            iOleObj.SetClientSite(this);
        // Travel-log access for NavigateHistory, BackHistory and ForwardHistory goes through this
        // wrapper rather than through the AxWebBrowser itself.
        OleObject = new DocumentCommander(browser);
        // Wire up WebBrowser events.
        mTabbedBrowser = tabbedBrowser;
        mTabPage = tabPage;
        BeforeNavigate2 = new
			AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.WebBrowser_BeforeNavigate2);
        browser.BeforeNavigate2 += BeforeNavigate2;
        CommandStateChange
			= new AxSHDocVw
			.DWebBrowserEvents2_CommandStateChangeEventHandler(this.WebBrowser_CommandStateChange);
        browser.CommandStateChange += CommandStateChange;
        DocumentComplete
			= new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.WebBrowser_DocumentComplete);
        browser.DocumentComplete += DocumentComplete;
        browser.DownloadBegin += new EventHandler(this.WebBrowser_DownloadBegin);
        browser.DownloadComplete += new EventHandler(this.WebBrowser_DownloadComplete);
        NavigateComplete2
			= new AxSHDocVw
			.DWebBrowserEvents2_NavigateComplete2EventHandler(this.WebBrowser_NavigateComplete2);
        browser.NavigateComplete2 += NavigateComplete2;
        NavigateError = new AxSHDocVw
			.DWebBrowserEvents2_NavigateErrorEventHandler(this.WebBrowser_NavigateError);
        browser.NavigateError += NavigateError;
        NewWindow2 = new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.WebBrowser_NewWindow2);
        browser.NewWindow2 += NewWindow2;
        ProgressChange = new AxSHDocVw
			.DWebBrowserEvents2_ProgressChangeEventHandler(this.WebBrowser_ProgressChange);
        browser.ProgressChange += ProgressChange;
        SetSecureLockIcon = new AxSHDocVw
			.DWebBrowserEvents2_SetSecureLockIconEventHandler(this
			.WebBrowser_SetSecureLockIcon);
        browser.SetSecureLockIcon += SetSecureLockIcon;
        StatusTextChange = new AxSHDocVw
			.DWebBrowserEvents2_StatusTextChangeEventHandler(this.WebBrowser_StatusTextChange);
        browser.StatusTextChange += StatusTextChange;
        // Allow the WebBrowser control to accept drag and drop actions.
        browser.RegisterAsBrowser = true;
        browser.RegisterAsDropTarget = true;
        // Silent comes from the caller and controls whether the control shows its own script and
        // dialog errors.
        browser.Silent = bSilent;
        object oNull = null;
        // This decoded address is the same one BeforeNavigate2 skips when debug logging, so the
        // start page does not show up in the log.
        browser.Navigate(StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ"), ref oNull, ref oNull, ref oNull, ref oNull
			);
    }

    /// <summary>
    /// Captures details of the first navigation after a top-level document completes, exposed later
    /// through RelativeSubUrl, TargetFrameName, PostData, IsPostData and RequestHeaders. Later
    /// navigations in the same page are only logged when sbDebug is on.
    /// </summary>
    private void WebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event
		 e)
    {
        try
        {
            mBeforeNavigate2Mutex.WaitOne();
            // We need to process the first such event that occurs after a document is completed
			// in order to capture
            // information about this navigate operation.
            if (bFirstBeforeNavigate2Event)
            {
                bFirstBeforeNavigate2Event = false;
                mszRelativeSubUrl = e.uRL as string;
                // .TargetFrameName might be a string, an int, or blank object.
                mszRelativeParentUrl = e.targetFrameName as string;
                byte[] oPostBytes = e.postData as byte[];
                mbIsPostData = false;
                if (oPostBytes == null)
                {
                    mszLastDocUrl = null;
                }
                else
                {
                    int iPostBytesLen = oPostBytes.Length;
                    // A trailing zero byte marks the body as posted form data and is trimmed
                    // before decoding. For example, bytes 61 3D 31 00 give IsPostData true and
                    // decode the first three bytes as "a=1". An empty array makes the index -1
                    // throw, which lands in the catch below.
                    if (oPostBytes[iPostBytesLen - 1] == 0)
                    {
                        mbIsPostData = true;
                        iPostBytesLen--;
                    }
                    mszLastDocUrl = System.Text.Encoding.UTF8.GetString(oPostBytes, 0, iPostBytesLen);
                }
                mszReqHeaders = e.headers as string;
                // Debug...
                if (sbDebug && !string.Equals(mszRelativeSubUrl, StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ")))
                {
                    bool bNoData = (oPostBytes == null);
                    Logger.LogDebug(StringDecoder.Decode("ᒻᓎᓌᓘᓛᓍᓎᓍᒉ") + (bNoData ? StringDecoder.Decode("ᒰᒮᒽ") : StringDecoder.Decode("ᒹᒸᒼᒽ")) + StringDecoder.Decode(
						"ᒉᓝᓘᒉ") + mszRelativeSubUrl);
                }
            }
            else if (sbDebug)
            {
                // Debug...
                string szTmp = e.uRL as string;
                if (!string.Equals(szTmp, StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ")))
                {
                    Logger.LogDebug(StringDecoder.Decode("ᒲᓐᓗᓘᓛᓒᓗᓐᒉᓗᓊᓟᒉᓝᓘᒉ") + szTmp);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᓎᓏᓘᓛᓎᒷᓊᓟᓒᓐᓊᓝᓎᒛᒣᒉ") + ex.Message);
            // Resets the captured request fields, but RelativeSubUrl keeps its value and the
            // capture flag stays false until the next top-level DocumentComplete.
            mszRelativeParentUrl = mszLastDocUrl = mszReqHeaders = null;
        }
        finally
        {
            mBeforeNavigate2Mutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// Tracks back and forward availability. Command 1 sets the forward flag and command 2 sets the
    /// back flag, and only those two are reported to the tab control. Every other command leaves
    /// eCmd at 0 and sends nothing.
    /// </summary>
    private void WebBrowser_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent
		 e)
    {
        if (e == null)
            return;
        BrowserCommand eCmd = 0;
        bool bSendEvent = false;
        try
        {
            mCommandStateMutex.WaitOne();
            bool fEnable = e.enable;
            switch (e.command)
            {
                case 1:
                    {
                        // CSC_NAVIGATEFORWARD
                        eCmd = BrowserCommand.GoForward;
                        mbCanGoForward = fEnable;
                        bSendEvent = true;
                        break;
                    }

                case 2:
                    {
                        // CSC_NAVIGATEBACK
                        eCmd = BrowserCommand.GoBack;
                        mbCanGoBack = fEnable;
                        bSendEvent = true;
                        break;
                    }
            }
            // BeginInvoke needs a window handle, so nothing is posted when the tab control has
            // none.
            if (bSendEvent && mTabbedBrowser.Handle != (IntPtr)0)
            {
                // This callback occurs from a thread that is different from the one that created
				// the form, so use BeginInvoke.
                mTabbedBrowser.BeginInvoke(new CommandStateHandler(mTabbedBrowser.RaiseCommandState), new object[] {this, eCmd, fEnable}
					);
            }
        }
        finally
        {
            mCommandStateMutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// Installs this object as the document's UI handler on every load, frames included. Only the
    /// top-level load resets the BeforeNavigate2 capture and caches the command targets.
    /// </summary>
    private void WebBrowser_DocumentComplete(object sender, AxSHDocVw
		.DWebBrowserEvents2_DocumentCompleteEvent e)
    {
        mshtml.IHTMLDocument2 doc;
        doc = mBrowser.Document as mshtml.IHTMLDocument2;
        if (doc == null)
        {
            // This might happen for PDF files etc...
            return;
        }
        MsHtmHstInterop.ICustomDoc pICustomDoc;
        pICustomDoc = doc as MsHtmHstInterop.ICustomDoc;
        if (pICustomDoc == null)
        {
            // This might happen for PDF files etc...
            return;
        }
        // Set our object to act as HTML Host Window...
        pICustomDoc.SetUIHandler(this);
        // pDisp equals Application only for the top-level document; frames raise their own
        // DocumentComplete with their own dispatch.
        if (e.pDisp == mBrowser.Application)
        {
            try
            {
                mBeforeNavigate2Mutex.WaitOne();
                bFirstBeforeNavigate2Event = true;
                mAppOleCommandTarget = mBrowser.Application as IOleCommandTarget;
                mDocOleCommandTarget = mBrowser.Document as IOleCommandTarget;
            }
            finally
            {
                mBeforeNavigate2Mutex.ReleaseMutex();
            }
        }
    }

    /// <summary>
    /// Shaped as a regex MatchEvaluator: it wraps capture group 1 in decoded markup with the
    /// hit-highlight colour from the settings placed inside the opening tag. A pattern with no
    /// group 1 yields an empty Value, so only the markup is returned.
    /// </summary>
    private string Match_StatusBar(Match tMatch)
    {
        StringBuilder tSB = new StringBuilder();
        tSB.Append(StringDecoder.Decode(
			"ᒥᓜᓙᓊᓗᒉᓜᓝᓢᓕᓎᒦᒋᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍᒖᓌᓘᓕᓘᓛᒣᒉᒌ"));
        tSB.Append(mApps.ClrHitHighlight);
        tSB.Append(StringDecoder.Decode("ᒋᒧ"));
        tSB.Append(tMatch.Groups[1].Value); // Match Text
        tSB.Append(StringDecoder.Decode("ᒥᒘᓜᓙᓊᓗᒧ"));
        return tSB.ToString();
    }

    private void WebBrowser_DownloadBegin(object sender, System.EventArgs e)
    {
        try
        {
            if (mTabbedBrowser.Handle != (IntPtr)0)
            {
                // This callback occurs from a thread that is different from the one that created
				// the form, so use BeginInvoke.
                mTabbedBrowser.BeginInvoke(new DownloadBeginHandler(mTabbedBrowser.OnTabSelected), new object[] {mTabPage, this}
					);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒭᒵᒫᓎᓐᓒᓗᒣᒉ") + ex.Message);
        }
    }

    private void WebBrowser_DownloadComplete(object sender, System.EventArgs e)
    {
        try
        {
            // This callback occurs from a thread that is different from the one that created the
			// form, so use BeginInvoke.
            mTabbedBrowser.BeginInvoke(new DownloadCompleteHandler(mTabbedBrowser.OnTabDeselected), new object[] {mTabPage, this});
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒭᒵᒬᓘᓖᓙᓕᓎᓝᓎᒣᒉ") + ex.Message);
        }
    }

    /// <summary>
    /// Posts the previous and new location to the tab control, then makes the new location the
    /// previous one. Navigating to A and then B first reports (initial value, A) and then (A, B).
    /// The location fields are read from the control, not from the event, and the event's own URL
    /// goes along as subUrl, which matters for frame navigations.
    /// </summary>
    private void WebBrowser_NavigateComplete2(object sender, AxSHDocVw
		.DWebBrowserEvents2_NavigateComplete2Event e)
    {
        try
        {
            mCommandStateMutex.WaitOne();
            mszLocationUrl = mBrowser.LocationURL;
            mszLocationName = mBrowser.LocationName;
            string szSubUrlTmp;
            szSubUrlTmp = e.uRL as string;
            try
            {
				// Update our tab strip...
                mTabbedBrowser.BeginInvoke(new NavigateCompleteHandler(mTabbedBrowser.RaiseNavigation), new object[] {this,
					mszPrevLocationUrl, mszLocationUrl, mszLocationName, szSubUrlTmp});
            }
            catch (Exception ex)
            {
                Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒷᓊᓟᒬᓘᓖᓙᓕᓎᓝᓎᒣᒉ") + ex.Message);
            }
            // Runs even when the post fails, so the next report always pairs with the latest
            // location.
            mszPrevLocationUrl = mszLocationUrl;
        }
        finally
        {
            mCommandStateMutex.ReleaseMutex();
        }
    }

    private void WebBrowser_NavigateError(object sender, AxSHDocVw
		.DWebBrowserEvents2_NavigateErrorEvent e)
    {
        try
        {
            // A null or non-string URL is replaced by a decoded default, so the regex calls below
            // never get null.
            string szUrl = e.uRL as string;
            if (szUrl == null)
                szUrl = StringDecoder.Decode("");
            bool bCheckForBadAds = false;
            if (Regex.Match(szUrl, StringDecoder.Decode(
				"ᒡᒚᒡᒡᒗᒓᒿᓒᓎᓠᒲᓝᓎᓖ"), RegexOptions.IgnoreCase).Success || Regex.Match(szUrl,
				StringDecoder.Decode(
				"ᒑᓊᓗᓛᓍᓘᓎᓣᓛᓜᓥᓊᓙᓖᓎᓋᓏᓥᓚᓔᓜᓛᓟᓥᓖᓎᓍᓒᓊᓙᓕᓎᓡᒒ"),
				RegexOptions.IgnoreCase).Success)
            {
                bCheckForBadAds = true;
            }
            // When either pattern matches the failed URL, the application-wide secondary flag is
            // cleared before the error is logged.
            if (bCheckForBadAds)
            {
                Prospector.SetSecondaryFlag(false);
            }
            Logger.LogError(string.Format(StringDecoder.Decode(
				"ᒷᓊᓟᒮᓛᓛᒣᒉᓤᒙᓦᑳᓤᒚᓦᒕᒉᓌᓘᓍᓎᒦᓤᒛᓦ"), szUrl, e
				.ToString(), e.statusCode.ToString()));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Decides where a popup opens. If popups are blocked while loading and the page is not
    /// complete, or creating the new window throws, the popup is cancelled. Otherwise ppDisp is set
    /// to a new Internet Explorer instance or a new BrowserForm's control, and the popup loads
    /// there.
    /// </summary>
    private void WebBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event
		 e)
    {
        bool bAllowNewWin = true;
        if (sbUseBottomTabs && mBrowser.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE
			)
        {
            bAllowNewWin = false;
        }
        if (bAllowNewWin)
        {
            try
            {
                bool blUseIE = mApps.UseIEForNewWindows;
                // Only Alt alone flips the preference; Alt held with Shift or Ctrl gives a
                // different ModifierKeys value and leaves the setting unchanged.
                switch (Control.ModifierKeys)
                {
                    case Keys.Alt:
                        blUseIE = !blUseIE;
                        break;
                }


                if (blUseIE)
                {
                    InternetExplorer ie;
                    ie = new SHDocVw.InternetExplorerClass();
                    ((SHDocVw.IWebBrowser2)(ie)).RegisterAsBrowser = true;
                    // ppDisp is assigned before the window is made visible, so the new browser is
                    // tied to the opener's request before it shows.
                    e.ppDisp = ie;
                    ((SHDocVw.IWebBrowser2)(ie)).Visible = true;
                }
                else
                {
                    BrowserForm p = new BrowserForm();
                    ((SHDocVw.IWebBrowser2)(p.GetActiveXBrowser())).RegisterAsBrowser = true;
                    e.ppDisp = p.GetActiveXBrowser();
                    p.Show();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(StringDecoder.Decode("ᒷᓎᓠᓀᓒᓗᓍᓘᓠᒛᒣᒉ") + ex.Message);
                bAllowNewWin = false;
            }
        }
        if (!bAllowNewWin)
        {
            // Clearing ppDisp together with cancel tells the control not to open any window at
            // all.
            e.ppDisp = null;
            e.cancel = true;
        }
    }

    private void WebBrowser_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent
		 e)
    {
        try
        {
            // Exceptions from BeginInvoke, such as a missing window handle, are swallowed so
            // progress updates never stop navigation.
            mTabbedBrowser.BeginInvoke(new ProgressHandler(mTabbedBrowser.RaiseProgressChanged), new object[] {mTabPage, this, e
				.progress, e.progressMax});
        }
        catch
        {
        }
    }

    private void WebBrowser_SetSecureLockIcon(object sender, AxSHDocVw
		.DWebBrowserEvents2_SetSecureLockIconEvent e)
    {
        // Stored before posting, so SecurityLevel returns the latest value even if the tab control
        // has no handle to receive it.
        miSecureLockIcon = e.secureLockIcon;
        if (mTabbedBrowser.Handle != (IntPtr)0)
        {
            mTabbedBrowser.BeginInvoke(new SecureLockIconHandler(mTabbedBrowser.RaiseSecurityLevel), new object[] {this, miSecureLockIcon}
				);
        }
    }

    private void WebBrowser_StatusTextChange(object sender, AxSHDocVw
		.DWebBrowserEvents2_StatusTextChangeEvent e)
    {
        try
        {
            // The status text goes to the tab control's OpenUrlInTab together with this object.
            mTabbedBrowser.BeginInvoke(new StatusTextHandler(mTabbedBrowser.OpenUrlInTab), new object[] {this, e.text});
        }
        catch
        {
        }
    }

    internal AxWebBrowser Browser
    {
        get { return mBrowser; }
    }

    /// <summary>
    /// Reflects the last CommandStateChange for command 2; false until the control reports one.
    /// </summary>
    internal bool CanGoBack()
    {
        return mbCanGoBack;
    }

    internal bool CanGoForward()
    {
        return mbCanGoForward;
    }

    internal void GoBack()
    {
        try
        {
            NavigateHistory(-1);
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓘᒫᓊᓌᓔᒣᒉ") + ex.Message);
        }
    }

    internal void GoForward()
    {
        try
        {
            NavigateHistory(1);
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓘᒯᓠᓍᒷᓘᒪᓛᓐᒣᒉ") + ex.Message);
        }
    }

    /// <summary>
    /// Checks and normalises user-typed text, then navigates or reloads. Empty text or text over
    /// 2048 characters returns false, the second after a message box. On success szUrl is replaced
    /// with the parsed Uri's string form. When that equals the normalised current location the page
    /// is reloaded instead of navigated. True only means a navigation or reload was started.
    /// </summary>
    internal bool Navigate(ref string szUrl)
    {
        if (szUrl.Length == 0)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓘᒯᓠᓍᒣᒉᓎᓖᓙᓝᓢᒉᓜᒾᓛᓕ"));
            return false;
        }
        if (szUrl.Length > 2048)
        {
            MessageBox.Show(mBrowser, StringDecoder.Decode(
				"ᒽᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒉᓕᓎᓗᓐᓝᓑᒉᓏᓘᓛᒉᓒᓗᓝᓎᓛᓗᓎᓝᒉᓊᓍᓍᓛᓎᓜᓜᓎᓜᒉᓑᓊᓜᒉᓋᓎᓎᓗᒉᓎᓡᓌᓎᓎᓍᓎᓍᒗᑳᒽᓑᓒᓜᒉᓌᓊᓗᒉᓑᓊᓙᓙᓎᓗᒉᓒᓏᒉᓝᓑᓎᓛᓎᒉᓊᓛᓎᒉᓝᓘᓘᒉᓖᓊᓗᓢᒉᓐᓛᓘᓞᓙᓜᒉᓘᓛᒉᓜᓎᓊᓛᓌᓑᓎᓜᒉᓞᓗᓍᓎᓛᑳᓊᒉᓝᓊᓋᒉᓙᓊᓐᓎᒕᒉᓘᓛᒉᓒᓏᒉᓝᓑᓎᒉᓗᓊᓖᓎᓜᒉᓊᓛᓎᒉᓝᓘᓘᒉᓕᓘᓗᓐᒗᒉᓂᓘᓞᒉᓌᓊᓗᒉᓏᓒᓡᒉᓝᓑᓒᓜᒉᓋᓢᑳᓛᓎᓊᓛᓛᓊᓗᓐᓒᓗᓐᒉᓝᓑᓎᒉᓒᓝᓎᓖᓜᒉᓒᓗᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓛᓎᓎᒗᑳᑳᒲᓏᒉᓢᓘᓞᒉᓑᓊᓟᓎᒉᓊᓗᓢᒉᓚᓞᓎᓜᓝᓒᓘᓗᓜᒉᓊᓋᓘᓞᓝᒉᓝᓑᓒᓜᒕᒉᓙᓕᓎᓊᓜᓎᒉᓜᓎᓗᓍᒉᓊᓗᒉᓎᓖᓊᓒᓕᒉᓝᓘᑳᓜᓞᓙᓙᓘᓛᓝᒩᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒗ"),
				StringDecoder.Decode("ᒷᓊᓟᓒᓐᓊᓝᓒᓘᓗᒉᓎᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        Uri tURI = null;
        try
        {
            tURI = new Uri(szUrl);
        }
        catch
        {
            // No protocol, probably just domain.com; try again with "http://" in front.
            if (szUrl.IndexOf(StringDecoder.Decode("ᒣᒘᒘ")) == -1)
            {
                // Ok, no Uri scheme included from the user, try with http...
                try
                {
                    tURI = new Uri(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘ") + szUrl);
                }
                catch (Exception ex)
                {
                    Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓘᒯᓠᓍᒣᒉ") + ex.Message);
                    return false;
                }
            }
            else
            {
                Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓘᒯᓠᓍᒣᒉᓐᓒᓟᓒᓗᓐᒉᓞᓙᒉᓘᓗᒉ") + szUrl);
                return false;
            }
        }
        szUrl = tURI.ToString();
        if (string.Equals(szUrl, XmlHelper.NormalizeUrl(this.LocationUrl)))
            Reload();
        else
            NavigateTo(tURI.AbsoluteUri);
        return true;
    }

    internal void Stop()
    {
        try
        {
            mBrowser.Stop();
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒼᓝᓘᓙᒣᒉ") + ex.Message);
        }
    }

    internal void GoHome()
    {
        try
        {
            mBrowser.GoHome();
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓘᒱᓘᓖᓎᒣᒉ") + ex.Message);
        }
    }

    internal void FocusDocument()
    {
        try
        {
            mshtml.HTMLDocument document;
            document = mBrowser.Document as mshtml.HTMLDocument;
            // Focus is only requested when the document lacks it; a missing or non-HTML document
            // and any COM error are ignored.
            if (document != null && document.hasFocus() == false)
                ((mshtml.DispHTMLDocument)document).focus();
        }
        catch
        {
        }
    }

    internal void RefreshView()
    {
        try
        {
            ((Control)mBrowser).Invalidate();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Moves i steps through the travel log (-1 back, 1 forward, as GoBack and GoForward use it).
    /// Returns false and logs the offset when the wrapper throws.
    /// </summary>
    internal bool NavigateHistory(int i)
    {
        try
        {
            OleObject.GoToHistory(i);
            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError(string.Format(StringDecoder.Decode(
				"ᒫᒱᒗᒽᓛᓊᓟᓎᓕᒽᓘᒉᓤᒙᓦᒣᒉᓤᒚᓦ"), i, ex.ToString()));
            return false;
        }
    }

    internal static void LogNavigation(bool value)
    {
        sbDebug = value;
    }

    internal static void BlockPopupsWhileLoading(bool value)
    {
        sbUseBottomTabs = value;
    }

    internal BrowserTabControl TabbedBrowser
    {
        get { return mTabbedBrowser; }
    }

    internal TabPage Page
    {
        get { return mTabPage; }
    }

    internal string LocationUrl
    {
        get { return mszLocationUrl; }
    }

    internal string LocationName
    {
        get { return mszLocationName; }
    }

    internal bool HasFocus
    {
        get
        {
            try
            {
                mshtml.HTMLDocument document = mBrowser.Document as mshtml.HTMLDocument;
                // False for non-HTML content such as plug-in documents, and false on any COM
                // error.
                return document != null ? ((mshtml.DispHTMLDocument)document).hasFocus() : false;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Null signals failure to callers, unlike an empty list.
    /// </summary>
    internal ArrayList BackHistory()
    {
        try
        {
            return OleObject.GetTravelLog(16);
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓎᓝᒫᓊᓌᓔᒮᓗᓝᓛᓒᓎᓜᒣᒉ") + ex.Message);
            return null;
        }
    }

    internal ArrayList ForwardHistory()
    {
        try
        {
            return OleObject.GetTravelLog(32);
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒰᓎᓝᒯᓘᓛᓠᓊᓛᓍᒮᓗᓝᓛᓒᓎᓜᒣᒉ") + ex.Message);
            return null;
        }
    }

    internal int SecurityLevel
    {
        get { return miSecureLockIcon; }
    }

    internal mshtml.HTMLDocument Document
    {
        // A hard cast: it throws when the loaded content is not an HTML document, whereas
        // GetDocument returns null in that case.
        get { return (mshtml.HTMLDocument)mBrowser.Document; }
    }

    internal mshtml.HTMLBody Body
    {
        get { return (mshtml.HTMLBody)((mshtml.DispHTMLDocument)Document).body; }
    }

    internal string BodyHtml
    {
        get { return ((mshtml.DispHTMLBody)Body).innerHTML; }
        // Replaces the whole body markup of the current document; it throws when there is no HTML
        // body.
        set { ((mshtml.DispHTMLBody)Body).innerHTML = value; }
    }

    internal string RelativeSubUrl
    {
        get { return mszRelativeSubUrl; }
    }

    internal string TargetFrameName
    {
        get { return mszRelativeParentUrl; }
    }

    internal string PostData
    {
        get { return mszLastDocUrl; }
    }

    internal bool IsPostData
    {
        get { return mbIsPostData; }
    }

    internal string RequestHeaders
    {
        get { return mszReqHeaders; }
    }

    void IOleClientSite.SaveObject()
    {
    }

    void IOleClientSite.GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk)
    {
    }

    /// <summary>
    /// Returns this object as the container; the other client-site calls are accepted and ignored.
    /// </summary>
    void IOleClientSite.GetContainer(ref object ppContainer)
    {
        ppContainer = this;
    }

    void IOleClientSite.ShowObject()
    {
    }

    void IOleClientSite.OnShowWindow(bool fShow)
    {
    }

    void IOleClientSite.RequestNewObjectLayout()
    {
    }

    /// <summary>
    /// Tells the tab control whether modeless dialogs should be enabled, then throws so COM interop
    /// returns the exception's error code as the HRESULT. The same throw pattern returns results
    /// from every handler below: 0 means handled (S_OK) and 1 means use the default (S_FALSE).
    /// </summary>
    void MsHtmHstInterop.IDocHostUIHandler.EnableModeless(int fEnable)
    {
        mTabbedBrowser.BeginInvoke(new EnableModelessHandler(mTabbedBrowser.RaiseCommandEnabled), new object[] {this, fEnable != 0});
        // S_FALSE
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet)
    {
        // The data object is passed back unchanged and S_FALSE leaves drag-and-drop data
        // unfiltered.
        ppDORet = pDO;
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget)
    {
        // Hands MSHTML back its own drop target, so drops behave as without a host.
        ppDropTarget = pDropTarget;
        // S_OK
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    void MsHtmHstInterop.IDocHostUIHandler.GetExternal(out object ppDispatch)
    {
        // No external object is offered to page scripts.
        ppDispatch = null;
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.GetHostInfo(ref MsHtmHstInterop._DOCHOSTUIINFO pInfo)
    {
        // DOCHOSTUIFLAG_ENABLE_FORMS_AUTOCOMPLETE
        pInfo.dwFlags = pInfo.dwFlags | 0x4000u;
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    void MsHtmHstInterop.IDocHostUIHandler.GetOptionKeyPath(out string pchKey, uint dw)
    {
        // No registry key of its own is supplied, so the control uses its default option settings.
        pchKey = null;
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.HideUI()
    {
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    void MsHtmHstInterop.IDocHostUIHandler.OnDocWindowActivate(int fActivate)
    {
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    void MsHtmHstInterop.IDocHostUIHandler.OnFrameWindowActivate(int fActivate)
    {
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    void MsHtmHstInterop.IDocHostUIHandler.ResizeBorder(ref MsHtmHstInterop.tagRECT prcBorder, MsHtmHstInterop.IOleInPlaceUIWindow pUIWindow, int fRameWindow)
    {
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    void MsHtmHstInterop.IDocHostUIHandler.ShowContextMenu(uint dwID, ref MsHtmHstInterop.tagPOINT ppt, object pcmdtReserved, object pdispReserved)
    {
        // S_FALSE lets MSHTML show its own context menu.
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.ShowUI(uint dwID, MsHtmHstInterop.IOleInPlaceActiveObject pActiveObject, MsHtmHstInterop.IOleCommandTarget pCommandTarget, MsHtmHstInterop.IOleInPlaceFrame pFrame, MsHtmHstInterop.IOleInPlaceUIWindow pDoc)
    {
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.TranslateAccelerator(ref MsHtmHstInterop.tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID)
    {
        // S_FALSE leaves every keystroke to MSHTML's normal handling.
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
    {
        // S_FALSE leaves each URL untranslated.
        throw new COMException(StringDecoder.Decode(""), 1);
    }

    void MsHtmHstInterop.IDocHostUIHandler.UpdateUI()
    {
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    /// <summary>
    /// Forwards to the document's command target cached at the last top-level DocumentComplete,
    /// then reports S_OK.
    /// </summary>
    void IOleCommandTarget.QueryStatus(Guid pguidCmdGroup, uint cCmds, ref OLECMD prgCmds, IntPtr pCmdText)
    {
        mDocOleCommandTarget.QueryStatus(pguidCmdGroup, cCmds, ref prgCmds, pCmdText);
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    /// <summary>
    /// Command 4 goes to the browser application's cached target, command 40 is acknowledged
    /// without action, and everything else goes to the current document. All paths report S_OK
    /// except when ExecOnDocument's target throws.
    /// </summary>
    void IOleCommandTarget.Exec(Guid pguidCmdGroup, uint nCmdId, OLECMDEXECOPT nCmdExecOpt, IntPtr pvaIn, IntPtr pvaOut)
    {
        switch (nCmdId)
        {
            case 4:
                mAppOleCommandTarget.Exec(pguidCmdGroup, nCmdId, nCmdExecOpt, pvaIn, pvaOut);
                throw new COMException(StringDecoder.Decode(""), 0);
            case 40:
                throw new COMException(StringDecoder.Decode(""), 0);
            default:
                ExecOnDocument(pguidCmdGroup, nCmdId, nCmdExecOpt, pvaIn, pvaOut);
                return;
        }
    }

    private void ExecOnDocument(Guid pguidCmdGroup, uint nCmdId, OLECMDEXECOPT nCmdExecOpt, IntPtr pvaIn, IntPtr pvaOut)
    {
        // Looked up fresh on each call instead of using the cached target, so it follows the
        // document that is loaded now.
        IOleCommandTarget target = mBrowser.Document as IOleCommandTarget;
        if (target != null)
        {
            target.Exec(pguidCmdGroup, nCmdId, nCmdExecOpt, pvaIn, pvaOut);
        }
        throw new COMException(StringDecoder.Decode(""), 0);
    }

    internal void ExecuteDocumentCommand()
    {
        try
        {
            // Any failure, including a null document that reaches Exec, is swallowed, so callers
            // get no indication whether the command ran.
            IOleCommandTarget target = (IOleCommandTarget)(object)GetDocument();
            target.Exec(sCGID_MSHTML, 3u, OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, IntPtr.Zero, IntPtr.Zero);
        }
        catch
        {
        }
    }

    internal mshtml.HTMLDocument GetDocument()
    {
        try
        {
            // The 'as' cast gives null for non-HTML content; only COM errors reach the catch,
            // which rethrows them with a decoded prefix.
            mshtml.HTMLDocument doc = mBrowser.Document as mshtml.HTMLDocument;
            return doc;
        }
        catch (Exception ex)
        {
            throw new Exception(StringDecoder.Decode("ᒰᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒣᒉ") + ex.Message);
        }
    }

    private void NavigateTo(string szUrl)
    {
        try
        {
            Logger.LogDebug(StringDecoder.Decode("ᒫᒱᒗᒷᓊᓟᒣᒉᓋᓎᓐᓒᓗᒉ") + szUrl);
            object oNull = null;
            // Navigate returns once the request is queued, so the closing debug line does not mean
            // the page has loaded.
            mBrowser.Navigate(szUrl, ref oNull, ref oNull, ref oNull, ref oNull);
            Logger.LogDebug(StringDecoder.Decode("ᒫᒱᒗᒷᓊᓟᒣᒉᓎᓗᓍᒉ") + szUrl);
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒱᒗᒷᓊᓟᒣᒉ") + ex.Message);
        }
    }

    private bool IsHostPage()
    {
        // True when the current location matches the host-page pattern built in the constructor;
        // as a regex, any metacharacters in the base URL keep their regex meaning.
        return Regex.Match(this.LocationUrl, mszTextHostClassName).Success;
    }

    /// <summary>
    /// Signatures for the BrowserTabControl methods invoked through BeginInvoke; each object[]
    /// built above must match its delegate's parameter order and types, or the call fails when it
    /// runs on the tab control's thread.
    /// </summary>
    internal delegate void DownloadBeginHandler(TabPage tabPage, BrowserTab helper);

    internal delegate void DownloadCompleteHandler(TabPage tabPage, BrowserTab helper);

    internal delegate void NavigateCompleteHandler(BrowserTab helper, string prevUrl, string locationUrl, string sLocationName,
		 string subUrl);

    internal delegate void ProgressHandler(TabPage tabPage, BrowserTab helper, int nProgress, int nProgressMax);

    internal delegate void SecureLockIconHandler(BrowserTab helper, int securityLevel);

    internal delegate void StatusTextHandler(BrowserTab helper, string sText);

    internal delegate void EnableModelessHandler(BrowserTab helper, bool bEnable);
}
