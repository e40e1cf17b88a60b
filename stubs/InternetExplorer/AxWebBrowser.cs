// Stands in for AxSHDocVw (the Windows Forms ActiveX wrapper of Internet Explorer's WebBrowser control):
// AxWebBrowser is a plain control that fetches the page (http through the default proxy, file:, about:),
// raises the DWebBrowserEvents2 events in IE's order (BeforeNavigate2 with its cancel, DownloadBegin,
// NavigateError, NavigateComplete2, CommandStateChange, DownloadComplete, DocumentComplete ...), exposes the
// parsed page as Document, keeps a back/forward history, honours Stop and GoHome, saves or prints the page
// through ExecWB, and shows the page's text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using mshtml;
using SHDocVw;

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
    public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_SetSecureLockIconEventHandler(object sender, DWebBrowserEvents2_SetSecureLockIconEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object pDisp, uRL, flags, targetFrameName, postData, headers;
        public bool cancel;

        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
        {
            this.pDisp = pDisp; this.uRL = uRL; this.flags = flags; this.targetFrameName = targetFrameName;
            this.postData = postData; this.headers = headers; this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;
        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable) { this.command = command; this.enable = enable; }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp, uRL;
        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp, uRL;
        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }

    public class DWebBrowserEvents2_NavigateErrorEvent
    {
        public object pDisp, uRL, frame, statusCode;
        public bool cancel;

        public DWebBrowserEvents2_NavigateErrorEvent(object pDisp, object uRL, object frame, object statusCode, bool cancel)
        {
            this.pDisp = pDisp; this.uRL = uRL; this.frame = frame; this.statusCode = statusCode; this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_NewWindow2Event
    {
        public object ppDisp;
        public bool cancel;
        public DWebBrowserEvents2_NewWindow2Event(object ppDisp, bool cancel) { this.ppDisp = ppDisp; this.cancel = cancel; }
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress, progressMax;
        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
    }

    public class DWebBrowserEvents2_SetSecureLockIconEvent
    {
        public int secureLockIcon;
        public DWebBrowserEvents2_SetSecureLockIconEvent(int secureLockIcon) { this.secureLockIcon = secureLockIcon; }
    }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_StatusTextChangeEvent(string text) { this.text = text; }
    }

    public class AxWebBrowser : Control, ISupportInitialize, SHDocVw.WebBrowser, IOleObject
    {
        private const int ProgressMax = 10000;
        private const int InetResourceNotFound = unchecked((int)0x800C0005);
        private static readonly CookieContainer Cookies = new CookieContainer();

        private readonly TextBox view = new TextBox();
        private readonly List<string> history = new List<string>();
        private int historyIndex = -1;
        private int travelTo = -1;  // the history entry that a Back or Forward under way goes to: the next move counts from it
        private int navigation;
        private WebRequest pending;
        private HTMLDocument document;
        private string locationUrl = "", locationName = "";
        private tagREADYSTATE readyState = tagREADYSTATE.READYSTATE_UNINITIALIZED;
        private IOleClientSite clientSite;

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
        public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_SetSecureLockIconEventHandler SetSecureLockIcon;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event EventHandler DownloadBegin;
        public event EventHandler DownloadComplete;

        public AxWebBrowser()
        {
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Both;
            view.BackColor = SystemColors.Window;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        /// <summary>Lays the view out again once made: Mono's TextBox takes back its first height when its window is made (a tab page shown later).</summary>
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The underlying browser object (this control), as IOleObject and IWebBrowser2.</summary>
        public object GetOcx() { return this; }
        public object Application { get { return this; } }
        public object Document { get { return document; } }
        public string LocationURL { get { return locationUrl; } }
        public string LocationName { get { return locationName; } }
        public tagREADYSTATE ReadyState { get { return readyState; } }
        public bool RegisterAsBrowser { get; set; }
        public bool RegisterAsDropTarget { get; set; }
        public bool Silent { get; set; }

        void IOleObject.SetClientSite(IOleClientSite pClientSite) { clientSite = pClientSite; }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            Go(URL, Flags is int ? (int)Flags : 0, TargetFrameName as string, PostData as byte[], Headers as string, -1);
        }

        public void GoBack() { int at = travelTo >= 0 ? travelTo : historyIndex; if (at > 0) Go(history[at - 1], 0, null, null, null, at - 1); }
        public void GoForward() { int at = travelTo >= 0 ? travelTo : historyIndex; if (at < history.Count - 1) Go(history[at + 1], 0, null, null, null, at + 1); }

        /// <summary>IE's Refresh: the page shown is loaded again (the control's repaint is Control.Refresh).</summary>
        public new void Refresh() { if (historyIndex >= 0 && historyIndex < history.Count) Go(history[historyIndex], 0, null, null, null, historyIndex); }

        /// <summary>The home page of this stand-in is the blank page.</summary>
        public void GoHome() { Go("about:blank", 0, null, null, null, -1); }

        public void Stop()
        {
            WebRequest request = pending;
            Interlocked.Increment(ref navigation);
            pending = null;
            travelTo = -1;
            if (request != null)
            {
                request.Abort();
                readyState = tagREADYSTATE.READYSTATE_COMPLETE;
                if (DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts a navigation: BeforeNavigate2 (cancel honoured), DownloadBegin, then the fetch, in the background
        /// once the control has a window; Finish raises the rest on the control's thread. A target of "_blank"
        /// (or flag navOpenInNewWindow) goes through NewWindow2 instead.
        /// </summary>
        internal void Go(string url, int flags, string frame, byte[] post, string headers, int historyAt)
        {
            if ((flags & 1) != 0 || frame == "_blank")
            {
                var nw = new DWebBrowserEvents2_NewWindow2Event(null, false);
                if (NewWindow2 != null) NewWindow2(this, nw);
                if (nw.cancel)
                    return;
                IWebBrowser2 target = nw.ppDisp as IWebBrowser2;
                if (target == null)
                {
                    target = new InternetExplorerClass();
                    target.Visible = true;
                }
                object f = null, t = null, p = post, h = headers;
                target.Navigate(url, ref f, ref t, ref p, ref h);
                return;
            }
            var before = new DWebBrowserEvents2_BeforeNavigate2Event(this, url, flags, frame, post, headers, false);
            if (BeforeNavigate2 != null) BeforeNavigate2(this, before);
            if (before.cancel)
                return;
            Stop();
            if (historyAt < 0 && document != null && url.Contains("#") && url.Split('#')[0] == locationUrl.Split('#')[0])
            {   // a jump to an anchor of the page shown: IE completes it at once, with a history entry and no download
                Finish(navigation, new Page { Url = url, Html = null }, historyAt);
                return;
            }
            travelTo = historyAt;
            int id = navigation;
            readyState = tagREADYSTATE.READYSTATE_LOADING;
            if (DownloadBegin != null) DownloadBegin(this, EventArgs.Empty);
            Status("Opening page " + url + "...");
            Progress(0);
            if (!IsHandleCreated)
            {
                Finish(id, Fetch(url, post, headers, id), historyAt);
                return;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                Page page = Fetch(url, post, headers, id);
                try { BeginInvoke(new MethodInvoker(delegate { Finish(id, page, historyAt); })); }
                catch (InvalidOperationException) { }   // the control is gone
            });
        }

        private class Page
        {
            public string Url, Html = "", Type = "text/html";
            public int Status;
        }

        private Page Fetch(string url, byte[] post, string headers, int id)
        {
            var page = new Page { Url = url };
            HttpWebResponse failed = null;
            try
            {
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                    throw new UriFormatException("Invalid address: " + url);
                page.Url = uri.AbsoluteUri;
                if (uri.Scheme == "about")
                {
                    string rest = url.Substring(url.IndexOf(':') + 1);
                    page.Html = rest == "blank" ? "" : WebUtility.UrlDecode(rest);
                    return page;
                }
                if (uri.IsFile)
                {
                    ReadFile(uri.LocalPath, page);
                    return page;
                }
                WebRequest request = WebRequest.Create(uri);
                var http = request as HttpWebRequest;
                if (http != null)
                    http.CookieContainer = Cookies;
                foreach (string line in (headers ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int colon = line.IndexOf(':');
                    if (colon <= 0)
                        continue;
                    string name = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                    if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                        request.ContentType = value;
                    else if (name.Equals("Referer", StringComparison.OrdinalIgnoreCase) && http != null)
                        http.Referer = value;
                    else
                        request.Headers[name] = value;
                }
                if (post != null)
                {
                    int length = post.Length > 0 && post[post.Length - 1] == 0 ? post.Length - 1 : post.Length;
                    request.Method = "POST";
                    if (request.ContentType == null)
                        request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = length;
                    using (Stream s = request.GetRequestStream())
                        s.Write(post, 0, length);
                }
                if (id == navigation)
                    pending = request;
                using (WebResponse response = request.GetResponse())
                {
                    page.Url = response.ResponseUri.AbsoluteUri;
                    if (response is HttpWebResponse) page.Status = (int)((HttpWebResponse)response).StatusCode;
                    ReadBody(response, page);
                }
            }
            catch (WebException ex) when ((failed = ex.Response as HttpWebResponse) != null)
            {
                page.Status = (int)failed.StatusCode;
                using (failed)
                    ReadBody(failed, page);
            }
            catch (Exception ex)
            {
                page.Status = InetResourceNotFound;
                page.Html = "<html><head><title>Cannot find server</title></head><body>" + WebUtility.HtmlEncode(ex.Message) + "</body></html>";
            }
            return page;
        }

        private static void ReadBody(WebResponse response, Page page)
        {
            page.Type = response.ContentType ?? "text/html";
            Match charset = Regex.Match(page.Type, @"charset=[""']?([\w.:-]+)", RegexOptions.IgnoreCase);
            Encoding encoding = Encoding.UTF8;
            try { if (charset.Success) encoding = Encoding.GetEncoding(charset.Groups[1].Value); }
            catch (ArgumentException) { }
            using (var reader = new StreamReader(response.GetResponseStream(), encoding))
                page.Html = reader.ReadToEnd();
            if (page.Type.StartsWith("text/", StringComparison.OrdinalIgnoreCase) && !page.Type.StartsWith("text/html", StringComparison.OrdinalIgnoreCase))
                page.Html = "<pre>" + WebUtility.HtmlEncode(page.Html) + "</pre>";
        }

        /// <summary>A local file is shown as it is (text files as text); a folder as a list of links to its entries.</summary>
        private static void ReadFile(string path, Page page)
        {
            if (Directory.Exists(path))
            {
                var sb = new StringBuilder("<html><head><title>" + WebUtility.HtmlEncode(Path.GetFileName(path.TrimEnd('/', '\\'))) + "</title></head><body>");
                foreach (string entry in Directory.GetFileSystemEntries(path).OrderBy(e => e))
                    sb.Append("<a href=\"" + WebUtility.HtmlEncode(new Uri(entry).AbsoluteUri) + "\">" + WebUtility.HtmlEncode(Path.GetFileName(entry)) + "</a><br>");
                page.Html = sb.Append("</body></html>").ToString();
                return;
            }
            page.Html = File.ReadAllText(path);
            if (!Regex.IsMatch(Path.GetExtension(path), @"^\.(s?html?|mht|xml)$", RegexOptions.IgnoreCase))
                page.Html = "<html><head><title>" + WebUtility.HtmlEncode(Path.GetFileName(path)) + "</title></head><body><pre>"
                    + WebUtility.HtmlEncode(page.Html) + "</pre></body></html>";
        }

        /// <summary>Raises the rest of a navigation's events, in IE's order, unless it was stopped or overtaken.</summary>
        private void Finish(int id, Page page, int historyAt)
        {
            if (id != navigation)
                return;
            pending = null;
            travelTo = -1;
            var error = new DWebBrowserEvents2_NavigateErrorEvent(this, page.Url, null, page.Status, false);
            if ((page.Status >= 400 || page.Status < 0) && NavigateError != null) NavigateError(this, error);
            if (error.cancel || id != navigation || page.Status == 204)    // 204 No Content: the page shown stays, as in IE
            {
                readyState = tagREADYSTATE.READYSTATE_COMPLETE;
                if (DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
                return;
            }
            Progress(ProgressMax / 2);
            if (page.Html != null)  // null: an anchor of the page shown, whose document stays
                document = new HTMLDocument(this, page.Url, page.Html);
            locationUrl = page.Url;
            locationName = document.title != "" ? document.title : page.Url;
            if (historyAt >= 0)
                historyIndex = historyAt;
            else if (historyIndex < 0 || history[historyIndex] != page.Url)  // the page shown asked for again: no new entry, as in IE
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(page.Url);
                historyIndex = history.Count - 1;
            }
            readyState = tagREADYSTATE.READYSTATE_INTERACTIVE;
            if (NavigateComplete2 != null) NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, page.Url));
            if (CommandStateChange != null)
            {
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(1, historyIndex < history.Count - 1));
                CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(2, historyIndex > 0));
            }
            if (SetSecureLockIcon != null) SetSecureLockIcon(this, new DWebBrowserEvents2_SetSecureLockIconEvent(page.Url.StartsWith("https:") ? 6 : 0));
            ShowText();
            Progress(ProgressMax);
            if (page.Html != null && DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
            readyState = tagREADYSTATE.READYSTATE_COMPLETE;
            if (DocumentComplete != null) DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, page.Url));
            Status("Done");
            Progress(-1);
        }

        private void Status(string text)
        {
            if (StatusTextChange != null) StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent(text));
        }

        private void Progress(int value)
        {
            if (ProgressChange != null) ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(value, ProgressMax));
        }

        /// <summary>Shows the text of the page's body.</summary>
        internal void ShowText()
        {
            IHTMLElement body = document == null ? null : document.body;
            view.Text = body == null ? "" : body.innerText;
        }

        public OLECMDF QueryStatusWB(OLECMDID cmdID)
        {
            switch (cmdID)
            {
                case OLECMDID.OLECMDID_SAVEAS:
                case OLECMDID.OLECMDID_PRINT:
                case OLECMDID.OLECMDID_PRINTPREVIEW:
                case OLECMDID.OLECMDID_PAGESETUP:
                case OLECMDID.OLECMDID_PROPERTIES:
                    return document == null ? OLECMDF.OLECMDF_SUPPORTED : OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Save as writes the page (HTML, or its text for a .txt name) to the file named in pvaIn or chosen by the user;
        /// page setup, print and print preview use the WinForms dialogs on the page's text; properties tells the address, type and size.
        /// </summary>
        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
            if (document == null)
                throw new InvalidOperationException("No document is loaded.");
            bool prompt = cmdexecopt != OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER;
            switch (cmdID)
            {
                case OLECMDID.OLECMDID_SAVEAS:
                    string file = pvaIn as string;
                    if (file == null || cmdexecopt == OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER)
                        using (var dialog = new SaveFileDialog())
                        {
                            dialog.Filter = "Web Page, HTML only (*.htm;*.html)|*.htm;*.html|Text File (*.txt)|*.txt";
                            dialog.FileName = file ?? Regex.Replace(locationName, @"[\\/:*?""<>|]", "_");
                            if (dialog.ShowDialog(this) != DialogResult.OK)
                                return;
                            file = dialog.FileName;
                        }
                    File.WriteAllText(file, file.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? view.Text : document.Html);
                    break;
                case OLECMDID.OLECMDID_PAGESETUP:
                    using (var dialog = new PageSetupDialog { Document = PrintJob() })
                        dialog.ShowDialog(this);
                    break;
                case OLECMDID.OLECMDID_PRINT:
                    using (PrintDocument job = PrintJob())
                    using (var dialog = new PrintDialog { Document = job })
                        if (!prompt || dialog.ShowDialog(this) == DialogResult.OK)
                            job.Print();
                    break;
                case OLECMDID.OLECMDID_PRINTPREVIEW:
                    using (var dialog = new PrintPreviewDialog { Document = PrintJob() })
                        dialog.ShowDialog(this);
                    break;
                case OLECMDID.OLECMDID_PROPERTIES:
                    MessageBox.Show(this, "Address: " + locationUrl + "\r\nTitle: " + document.title + "\r\nSize: " + document.Html.Length + " bytes",
                        "Properties");
                    break;
                default:
                    throw new NotSupportedException(cmdID.ToString());
            }
        }

        private static PageSettings pageSettings;

        /// <summary>A print job of the page's text, page after page.</summary>
        private PrintDocument PrintJob()
        {
            var job = new PrintDocument { DocumentName = locationName };
            if (pageSettings == null)
                pageSettings = job.DefaultPageSettings;
            job.DefaultPageSettings = pageSettings;
            string[] lines = view.Lines;
            int next = 0;
            job.BeginPrint += delegate { next = 0; };
            job.PrintPage += (sender, e) =>
            {
                float y = e.MarginBounds.Top, height = Font.GetHeight(e.Graphics);
                while (next < lines.Length && y + height <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y);
                    y += height;
                }
                e.HasMorePages = next < lines.Length;
            };
            return job;
        }
    }
}
