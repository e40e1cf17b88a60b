// Stands in for SHDocVw (Internet Explorer's "Microsoft Internet Controls" interop): the command and
// ready-state enums, the IWebBrowser2 / WebBrowser / InternetExplorer interfaces, InternetExplorerClass
// (a new browser window holding an AxWebBrowser), and the OLE interfaces IOleObject / IOleClientSite
// through which 006's BrowserTab hands the control its client site.
using System.Windows.Forms;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_SAVEAS = 4, OLECMDID_PRINT = 6, OLECMDID_PRINTPREVIEW = 7, OLECMDID_PAGESETUP = 8, OLECMDID_PROPERTIES = 10
    }

    [System.Flags]
    public enum OLECMDF { OLECMDF_SUPPORTED = 1, OLECMDF_ENABLED = 2 }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT = 0, OLECMDEXECOPT_PROMPTUSER = 1, OLECMDEXECOPT_DONTPROMPTUSER = 2
    }

    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0, READYSTATE_LOADING = 1, READYSTATE_INTERACTIVE = 3, READYSTATE_COMPLETE = 4
    }

    public interface IWebBrowser2
    {
        bool RegisterAsBrowser { get; set; }
        bool Visible { get; set; }
        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }

    public interface WebBrowser : IWebBrowser2 { }

    public interface InternetExplorer : IWebBrowser2 { }

    /// <summary>A new browser window: a form around an AxWebBrowser, titled with the page's name.</summary>
    public class InternetExplorerClass : Form, InternetExplorer
    {
        private readonly AxSHDocVw.AxWebBrowser browser = new AxSHDocVw.AxWebBrowser();

        public InternetExplorerClass()
        {
            Width = 800;
            Height = 600;
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            browser.DocumentComplete += delegate { Text = browser.LocationName; };
        }

        public bool RegisterAsBrowser
        {
            get { return browser.RegisterAsBrowser; }
            set { browser.RegisterAsBrowser = value; }
        }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            browser.Navigate(URL, ref Flags, ref TargetFrameName, ref PostData, ref Headers);
        }
    }

    public interface IOleClientSite
    {
        void SaveObject();
        void GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk);
        void GetContainer(ref object ppContainer);
        void ShowObject();
        void OnShowWindow(bool fShow);
        void RequestNewObjectLayout();
    }

    public interface IOleObject
    {
        void SetClientSite(IOleClientSite pClientSite);
    }
}
