using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
	public partial class Prospector : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.DotNetBarManager barManager;
		private DevComponents.DotNetBar.DockSite dockSiteTop;
		private DevComponents.DotNetBar.DockSite dockSiteBottom;
		private DevComponents.DotNetBar.DockSite dockSiteLeft;
		private DevComponents.DotNetBar.DockSite dockSiteRight;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.MainMenu mainMenu;
		private PersistentComboBox searchBox;
		private System.Windows.Forms.Button defaultButton;
		private System.Windows.Forms.CheckBox exactMatchCheck;
		private System.Windows.Forms.CheckBox includeEndedCheck;
		private System.Windows.Forms.CheckBox hideCheck;
		private DevComponents.Editors.ComboBoxEx bidCombo;
		private DevComponents.Editors.ComboItem categoryItem01;
		private DevComponents.Editors.ComboItem categoryItem02;
		private DevComponents.Editors.ComboItem categoryItem03;
		private DevComponents.Editors.ComboItem categoryItem04;
		private DevComponents.Editors.ComboItem categoryItem05;
		private DevComponents.Editors.ComboItem siteItem;
		private DevComponents.Editors.ComboItem categoryItem07;
		private DevComponents.Editors.ComboItem categoryItem08;
		private DevComponents.Editors.ComboItem categoryItem09;
		private DevComponents.Editors.ComboItem categoryItem10;
		private DevComponents.Editors.ComboItem categoryItem11;
		private DevComponents.Editors.ComboItem categoryItem12;
		private System.Windows.Forms.ComboBox autoCompleteCombo;
		private System.Windows.Forms.CheckBox autoLoadCheckBox;
		private System.Windows.Forms.Button browseButton;
		private SearchTreeView searchTree;
		private PropertyListView detailPanel;
		private System.Windows.Forms.Panel mainPanel;
		private BrowserTabControl browser;
		private System.Windows.Forms.ImageList statusImages;
		private System.Windows.Forms.ImageList toolbarImages;
		private System.Windows.Forms.ImageList treeImages;
		private System.Windows.Forms.ImageList menuImages;
		private System.Windows.Forms.MenuItem menuItem01;
		private System.Windows.Forms.MenuItem menuItem02;
		private System.Windows.Forms.MenuItem menuItem001;
		private System.Windows.Forms.MenuItem menuItem002;
		private System.Windows.Forms.MenuItem menuItem003;
		private System.Windows.Forms.MenuItem menuItem06;
		private System.Windows.Forms.MenuItem menuItem004;
		private System.Windows.Forms.MenuItem menuItem005;
		private System.Windows.Forms.MenuItem menuItem006;
		private System.Windows.Forms.MenuItem menuItem007;
		private System.Windows.Forms.MenuItem menuItem008;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem009;
		private System.Windows.Forms.MenuItem menuItem010;
		private System.Windows.Forms.MenuItem menuItem011;
		private System.Windows.Forms.MenuItem menuItem012;
		private System.Windows.Forms.MenuItem menuItem013;
		private System.Windows.Forms.MenuItem menuItem014;
		private System.Windows.Forms.MenuItem menuItem015;
		private System.Windows.Forms.MenuItem menuItem016;
		private System.Windows.Forms.MenuItem menuItem017;
		private System.Windows.Forms.MenuItem menuItem018;
		private System.Windows.Forms.MenuItem menuItem019;
		private System.Windows.Forms.MenuItem menuItem020;
		private System.Windows.Forms.MenuItem menuItem021;
		private System.Windows.Forms.MenuItem menuItem022;
		private System.Windows.Forms.MenuItem menuItem023;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItem024;
		private System.Windows.Forms.MenuItem menuItem025;
		private System.Windows.Forms.MenuItem menuItem026;
		private System.Windows.Forms.MenuItem menuItem027;
		private System.Windows.Forms.MenuItem menuItem028;
		private System.Windows.Forms.MenuItem menuItem029;
		private System.Windows.Forms.MenuItem filterMenuItem;
		private System.Windows.Forms.MenuItem menuItem030;
		private System.Windows.Forms.MenuItem menuItem031;
		private System.Windows.Forms.MenuItem menuItem032;
		private System.Windows.Forms.MenuItem menuItem033;
		private System.Windows.Forms.MenuItem menuItem41;
		private System.Windows.Forms.MenuItem menuItem034;
		private System.Windows.Forms.MenuItem menuItem035;
		private System.Windows.Forms.MenuItem menuItem036;
		private System.Windows.Forms.MenuItem menuItem037;
		private System.Windows.Forms.MenuItem menuItem038;
		private System.Windows.Forms.MenuItem menuItem039;
		private System.Windows.Forms.MenuItem exportMenuItem;
		private System.Windows.Forms.MenuItem menuItem040;
		private System.Windows.Forms.MenuItem menuItem041;
		private System.Windows.Forms.MenuItem menuItem042;
		private System.Windows.Forms.MenuItem menuItem52;
		private System.Windows.Forms.MenuItem menuItem53;
		private System.Windows.Forms.MenuItem menuItem043;
		private System.Windows.Forms.MenuItem menuItem044;
		private System.Windows.Forms.MenuItem menuItem045;
		private System.Windows.Forms.MenuItem menuItem046;
		private System.Windows.Forms.MenuItem menuItem047;
		private System.Windows.Forms.MenuItem menuItem048;
		private System.Windows.Forms.MenuItem menuItem049;
		private System.Windows.Forms.MenuItem menuItem050;
		private System.Windows.Forms.MenuItem menuItem051;
		private System.Windows.Forms.MenuItem menuItem052;
		private System.Windows.Forms.MenuItem menuItem64;
		private System.Windows.Forms.MenuItem menuItem053;
		private System.Windows.Forms.MenuItem menuItem66;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem menuItem054;
		private System.Windows.Forms.MenuItem hideMenuItem;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem deleteMenuItem;
		private System.Windows.Forms.MenuItem itemMenuItem;
		private System.Windows.Forms.MenuItem itemDetailsMenuItem;
		private System.Windows.Forms.MenuItem copyMenuItem;
		private System.Windows.Forms.MenuItem menuItem75;
		private System.Windows.Forms.MenuItem menuItem061;
		private System.Windows.Forms.MenuItem menuItem062;
		private System.Windows.Forms.MenuItem menuItem063;
		private System.Windows.Forms.MenuItem menuItem79;
		private System.Windows.Forms.MenuItem menuItem064;
		private System.Windows.Forms.MenuItem menuItem065;
		private System.Windows.Forms.MenuItem menuItem066;
		private System.Windows.Forms.MenuItem menuItem067;
		private System.Windows.Forms.MenuItem menuItem84;
		private System.Windows.Forms.MenuItem menuItem068;
		private System.Windows.Forms.MenuItem menuItem069;
		private System.Windows.Forms.MenuItem menuItem070;
		private System.Windows.Forms.MenuItem menuItem071;
		private System.Windows.Forms.MenuItem menuItem072;
		private System.Windows.Forms.MenuItem menuItem073;
		private System.Windows.Forms.MenuItem menuItem074;
		private System.Windows.Forms.MenuItem menuItem075;
		private System.Windows.Forms.MenuItem menuItem076;
		private System.Windows.Forms.MenuItem menuItem077;
		private System.Windows.Forms.MenuItem menuItem078;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem079;
		private System.Windows.Forms.MenuItem menuItem080;
		private System.Windows.Forms.MenuItem menuItem081;
		private System.Windows.Forms.MenuItem menuItem082;
		private System.Windows.Forms.MenuItem menuItem083;
		private System.Windows.Forms.MenuItem menuItem101;
		private System.Windows.Forms.MenuItem menuItem102;
		private System.Windows.Forms.MenuItem menuItem103;
		private System.Windows.Forms.MenuItem menuItem084;
		private System.Windows.Forms.MenuItem menuItem105;
		private System.Windows.Forms.MenuItem menuItem085;
		private System.Windows.Forms.MenuItem menuItem086;
		private System.Windows.Forms.MenuItem menuItem087;
		private System.Windows.Forms.MenuItem menuItem109;
		private System.Windows.Forms.MenuItem menuItem088;
		private System.Windows.Forms.MenuItem menuItem089;
		private System.Windows.Forms.MenuItem menuItem090;
		private System.Windows.Forms.MenuItem menuItem091;
		private System.Windows.Forms.MenuItem menuItem092;
		private System.Windows.Forms.MenuItem menuItem093;
		private System.Windows.Forms.MenuItem menuItem094;
		private System.Windows.Forms.ProgressBar loadProgress;
		private System.Windows.Forms.ProgressBar refreshProgress;
		private System.Windows.Forms.ImageList listImages;
		private bool hasSavedLayout;
		private bool isLoaded;
		private System.DateTime lastRefreshTime;
		private bool isBusy;
		private System.EventHandler refreshHandler;
		private System.Windows.Forms.TreeNode selectedNode;
		private System.Windows.Forms.TreeNode rootNode;
		internal static Prospector ActiveInstance;
		private static DevComponents.DotNetBar.BaseItem activeItem;
		private Prospector.ColumnState columnState;
		private Prospector.BusyChangedHandler sortState;
		private System.Collections.ArrayList bidColumnWidths;
		private bool isInitialized;
		private static bool isStartupComplete;
		private static bool isShuttingDown;
		private SplashForm splashScreen;
		private LicenseManager listManager;
		private string lastSearch;
		private HideList hideList;
		private NotesList notesList;
		private HighlightList highlightList;
		private ExcludedSellers excludedSellers;
		private ProspectorSettings settings;
		private RefreshScheduler sessionState;
		private System.Windows.Forms.TabPage mainTab;
		private System.Windows.Forms.TabPage dividedMainTab;
		private System.Windows.Forms.TabPage dividedWatchTab;
		private WatchList watchList;
		private BidList bidLedger;
		private BidListPanel bidListHost;
		private QSEntryList quickSearchEntries;
		private QSMruList quickSearchMru;
		private FeedbackItems feedbackItems;
		private global::AutoComplete.AutoComplete autoComplete;
		private ProspectorWebServer searchBuilder;
		private System.Threading.Thread monitorThread;
		private bool isWorkerRunning;
		private System.Threading.Timer pollTimer;
		private bool isRefreshPending;
		private System.EventHandler hideCheckedHandler;
		private System.EventHandler hideCheckChanged;
		private System.Windows.Forms.TreeViewEventHandler afterSelectHandler;
		private System.EventHandler expandHandler;
		private DevComponents.DotNetBar.Bar bar01;
		private DevComponents.DotNetBar.Bar bar02;
		private DevComponents.DotNetBar.Bar bar03;
		private DevComponents.DotNetBar.Bar bar04;
		private DevComponents.DotNetBar.Bar bar05;
		private DevComponents.DotNetBar.Bar bar06;
		private DevComponents.DotNetBar.Bar bar07;
		private DevComponents.DotNetBar.Bar bar08;
		private DevComponents.DotNetBar.Bar bar09;
		private DevComponents.DotNetBar.Bar statusBar;
		private DevComponents.DotNetBar.DockContainerItem dockContainerItem;
		private DevComponents.DotNetBar.Bar extraBar;
		private DevComponents.DotNetBar.BaseItem barItem01;
		private DevComponents.DotNetBar.BaseItem barItem02;
		private DevComponents.DotNetBar.BaseItem barItem03;
		private DevComponents.DotNetBar.BaseItem barItem04;
		private DevComponents.DotNetBar.BaseItem barItem05;
		private DevComponents.DotNetBar.BaseItem barItem06;
		private DevComponents.DotNetBar.BaseItem barItem07;
		private DevComponents.DotNetBar.BaseItem barItem08;
		private DevComponents.DotNetBar.BaseItem barItem09;
		private DevComponents.DotNetBar.BaseItem barItem10;
		private DevComponents.DotNetBar.BaseItem barItem11;
		private DevComponents.DotNetBar.ButtonItem barItem12;
		private DevComponents.DotNetBar.BaseItem barItem13;
		private DevComponents.DotNetBar.BaseItem barItem14;
		private DevComponents.DotNetBar.BaseItem alignMenu;
		private DevComponents.DotNetBar.BaseItem barItem16;
		private DevComponents.DotNetBar.BaseItem barItem17;
		private DevComponents.DotNetBar.BaseItem barItem18;
		private DevComponents.DotNetBar.BaseItem barItem19;
		private DevComponents.DotNetBar.BaseItem barItem20;
		private DevComponents.DotNetBar.BaseItem barItem21;
		private DevComponents.DotNetBar.BaseItem barItem22;
		private DevComponents.DotNetBar.BaseItem barItem23;
		private DevComponents.DotNetBar.BaseItem barItem24;
		private DevComponents.DotNetBar.ControlContainerItem progressContainerItem;
		private DevComponents.DotNetBar.ControlContainerItem containerItem2;
		private DevComponents.DotNetBar.ButtonItem buttonItem01;
		private DevComponents.DotNetBar.ButtonItem buttonItem02;
		private DevComponents.DotNetBar.ButtonItem buttonItem03;
		private DevComponents.DotNetBar.ButtonItem buttonItem04;
		private DevComponents.DotNetBar.ButtonItem buttonItem05;
		private DevComponents.DotNetBar.ButtonItem buttonItem06;
		private DevComponents.DotNetBar.ButtonItem buttonItem07;
		private DevComponents.DotNetBar.ButtonItem buttonItem08;
		private DevComponents.DotNetBar.ButtonItem buttonItem09;
		private DevComponents.DotNetBar.ButtonItem buttonItem10;
		private DevComponents.DotNetBar.ButtonItem buttonItem11;
		private DevComponents.DotNetBar.ButtonItem buttonItem12;
		private DevComponents.DotNetBar.ButtonItem buttonItem13;
		private DevComponents.DotNetBar.ButtonItem buttonItem14;
		private DevComponents.DotNetBar.ButtonItem buttonItem15;
		private DevComponents.DotNetBar.ButtonItem buttonItem16;
		private DevComponents.DotNetBar.ButtonItem buttonItem17;
		private DevComponents.DotNetBar.ButtonItem buttonItem18;
		private DevComponents.DotNetBar.ButtonItem buttonItem19;
		private DevComponents.DotNetBar.ButtonItem buttonItem20;
		private DevComponents.DotNetBar.ButtonItem buttonItem21;
		private DevComponents.DotNetBar.ButtonItem buttonItem22;
		private DevComponents.DotNetBar.ButtonItem buttonItem23;
		private DevComponents.DotNetBar.ButtonItem buttonItem24;
		private DevComponents.DotNetBar.ButtonItem buttonItem25;
		private DevComponents.DotNetBar.ButtonItem buttonItem26;
		private DevComponents.DotNetBar.ButtonItem buttonItem27;
		private System.Collections.ArrayList firstHistoryList;
		private System.Collections.ArrayList pendingWatches;

		[DllImport("User32")]
		private static extern IntPtr FindWindow(string name, string title);
		[DllImport("User32")]
		private static extern bool IsIconic(IntPtr handle);
		[DllImport("User32")]
		private static extern bool ShowWindow(IntPtr handle, int cmd);
		[ DllImport("User32")]
		private static extern bool SetForegroundWindow(IntPtr handle);
		[ DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int _controlfp(int n, int mask);
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr handle, int msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		public static extern int MessageBeep(uint n);

		private System.Drawing.Color highlightColor = System.Drawing.Color.SlateBlue;
		private ItemIdRegistry activityLog = new ItemIdRegistry();
		private SortedList columnSortList = new SortedList();
		private SortedList detailPageCache = new SortedList();
		private System.DateTime lastRefreshAt = DateTime.MinValue;
		private System.TimeSpan refreshInterval = System.TimeSpan.FromMinutes(1);
		private string currentItemId = StringDecoder.Decode("");

		private System.Threading.Mutex instanceLock = new System.Threading.Mutex();

		private System.DateTime lastUpdateCheck = System.DateTime.MinValue;
		private DevComponents.DotNetBar.ButtonItem buttonItem28;
		private static System.Threading.Mutex singleInstanceMutex;
		private DevComponents.DotNetBar.ButtonItem buttonItem29;

		public Prospector()
		{
			_controlfp(0x9001F, 0xFFFFF);

			InitializeComponent();

			menuItem077.Text = StringDecoder.Decode("ᒮᒖᓖᓊᓒᓕᒉᒏᒶᓘᓡᓒᓎᒉᒹᓛᓘᓡᓢᒗᒗᒗ");
			SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(this.OnPowerModeChanged);

			splashScreen = new SplashForm();
			splashScreen.Owner = this;
			splashScreen.Show();
			splashScreen.Update();

			if (new FileInfo(Application.StartupPath + StringDecoder.Decode("ᓅᓍᓎᓏᓗᒗᓍᓗᓋ")).Exists)
			{
				hasSavedLayout = true;
				barManager.DefinitionName = StringDecoder.Decode("");
			}
		}
 
		private int progressStep;

		internal static ushort serverPort;

		private void LoadApplication()
		{
			ServicePointManager.DefaultConnectionLimit = 6;

			Logger.LogInfo(StringDecoder.Decode("ᒸᒼᒉᓟᓎᓛᓜᓒᓘᓗᒣᒉ") + System.Environment.OSVersion);
			Logger.LogInfo(StringDecoder.Decode("ᒮᓡᓎᓌᓞᓝᓊᓋᓕᓎᒉᓙᓊᓝᓑᒣᒉ") + Application.ExecutablePath);
			Logger.LogInfo(StringDecoder.Decode("ᒼᓝᓊᓛᓝᓞᓙᒉᓙᓊᓝᓑᒣᒉ") + Application.StartupPath);

			IWebProxy proxy = WebRequest.DefaultWebProxy;

			ReportStep(StringDecoder.Decode(""));

			listManager = LicenseManager.LoadInstance();

			ReportStep(StringDecoder.Decode("ᓙᓛᓎᓏᓎᓛᓎᓗᓌᓎᓜ"));

			settings = ProspectorSettings.GetInstance();
			bidListHost = new BidListPanel(settings, menuImages);
			ReportStep(StringDecoder.Decode("ᓝᓘᓘᓕᓋᓊᓛᓜ"));

			LoadBarLayout();

			ReportStep(StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜ"));

			RegisterStatusTarget();

			ReportStep(StringDecoder.Decode("ᓑᓒᓍᓎᒉᓕᓒᓜᓝ"));

			hideList = HideList.Load();
			
			ReportStep(StringDecoder.Decode("ᓗᓘᓝᓎᓜᒉᓕᓒᓜᓝ"));

			notesList = NotesList.Load();

			ReportStep(StringDecoder.Decode("ᓑᓒᓐᓑᓕᓒᓐᓑᓝᒉᓕᓒᓜᓝ"));

			highlightList = HighlightList.Load();

			eBayUser.Load();

			ReportStep(StringDecoder.Decode("ᓊᓙᓒ"));

			EbayService.SetSession(settings);
			AmountConverter.Initialize(settings);

			ReportStep(StringDecoder.Decode("ᓎᓡᓌᓕᓞᓍᓎᓍᒉᓜᓎᓕᓕᓎᓛᓜ"));
			excludedSellers = ExcludedSellers.Load();

			ReportStep(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᓎᓜ"));
			SearchFilter.Configure(settings, hideList, highlightList, excludedSellers, AppInfo.SearchUrl());

			ReportStep(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒉᓝᓛᓎᓎ"));
			SearchTree st = SearchTree.Load(settings);
			
			ReportStep(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒉᓝᓛᓎᓎᒉᓟᓒᓎᓠ"));
			searchTree.LoadTree(bar08, st);

			ReportStep(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒉᓕᓒᓜᓝᒉᓟᓒᓎᓠ"));
			detailPanel.AddColumns();

			if (settings.ExpandSearchTree == true)
			{
				searchTree.ExpandAll();
			}

			serverPort = settings.Port;

			ReportStep(StringDecoder.Decode("ᓠᓎᓋ"));
			HttpCookieHelper.SetProfile(settings);

			ReportStep(StringDecoder.Decode("ᓝᓒᓖᓎᒉᓜᓢᓗᓌ"));
			SiteContext.Initialize(settings, null);	// the site and settings before the scheduler's first tick (at once) syncs the clock
			sessionState = new RefreshScheduler();
			SiteContext.Initialize(settings, sessionState);

			barItem24.Text = SiteContext.SiteName;
			SiteCodeType ct = SiteContext.Site;
			siteItem.Text = (ct == SiteCodeType.US || ct == SiteCodeType.Canada) ? StringDecoder.Decode("ᒼᓝᓘᓛᓎᓜ") : StringDecoder.Decode("ᒼᓑᓘᓙᓜ");
			sessionState.WaitBetweenTicks();

			ReportStep(StringDecoder.Decode("ᓋᓛᓘᓠᓜᓎᓛ"));
			BrowserTabControl.Setup(this, settings, isStartupComplete, bar08, bar09, contextMenu);
			browser.SetTabImages(settings.ProgressIcons, false);

			ReportStep(StringDecoder.Decode("ᓙᓊᓐᓎᓜ"));
			BuildTabs();

			ReportStep(StringDecoder.Decode(""));
			ResponseHandler.SetLicenseManager(listManager);

			ReportStep(StringDecoder.Decode("ᓒᓝᓎᓖ"));
			eBayItem.Initialize(settings, sessionState);

			ReportStep(StringDecoder.Decode("ᓠᓊᓝᓌᓑᒉᓕᓒᓜᓝᒗᒗᒗ"));
			Logger.LogDebug(StringDecoder.Decode("ᓀᓊᓝᓌᓑᒉᓕᓒᓜᓝᒣᒉᓋᓎᓐᓒᓗᒉᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎ"));
			watchList = WatchList.Load(settings, splashScreen);

			AmazonSearch.InitStatics(watchList);
			HalfSearch.InitStatics(watchList);
			Logger.LogDebug(StringDecoder.Decode("ᓀᓊᓝᓌᓑᒉᓕᓒᓜᓝᒣᒉᓍᓘᓗᓎᒉᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎ"));

			ReportStep(StringDecoder.Decode("ᓋᓒᓍᒉᓕᓒᓜᓝᒗᒗᒗ"));

			Logger.LogDebug(StringDecoder.Decode("ᒫᓒᓍᒉᓕᓒᓜᓝᒣᒉᓋᓎᓐᓒᓗᒉᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎ"));
			bidLedger = BidList.LoadBids(settings);
			BidWatcher.SetBidLog(bidLedger);
			ItemCache.Initialize(watchList, bidLedger);

			Logger.LogDebug(StringDecoder.Decode("ᒫᓒᓍᒉᓕᓒᓜᓝᒣᒉᓋᓎᓐᓒᓗᒉᓞᓙᓍᓊᓝᓎᒉᓘᓏᒉᓒᓝᓎᓖᓜ"));
			Job updateJob = ItemCache.UpdateBidItems(bidLedger.BidCount());
			
			ReportStep(StringDecoder.Decode(""));
			TextFormatter.Initialize(settings, sessionState);
			CachedItemData.Initialize(settings, progressContainerItem, loadProgress);
			BidderSearchReport.SetProgressControls(progressContainerItem, loadProgress);

			ReportStep(StringDecoder.Decode("ᓚᓞᓒᓌᓔᒉᓜᓎᓊᓛᓌᓑ"));
			LoadQuickSearches();
			LoadMruList();
			
			ReportStep(StringDecoder.Decode("ᓙᓐᒉᓏᓖᓝ"));
			ReportFormatter2.CreateInstance();

			ReportStep(StringDecoder.Decode("ᓐᓛᓙᒉᓏᓖᓝ"));
			ItemRenderer.CreateInstance();

			ReportStep(StringDecoder.Decode("ᓛᓎᓜᒉᓏᓖᓝ"));
			Formatters.Initialize(settings, watchList, hideList, notesList, highlightList, bidLedger, AppInfo.GetBaseUrl(), AppInfo.SearchUrl());

			ReportStep(StringDecoder.Decode("ᓏᓎᓎᓍᓋᓊᓌᓔ"));
			feedbackItems = FeedbackItems.Load();

			ReportStep(StringDecoder.Decode("ᓜᓎᓛᓟᓎᓛ"));
			searchBuilder = ProspectorWebServer.GetInstance(this, ref settings, ref searchTree, ref browser, ref watchList, ref hideList, ref highlightList, ref notesList, columnSortList, detailPageCache);

			ReportStep(StringDecoder.Decode("ᓏᓊᓟᓘᓛᓒᓝᓎᓜ"));
			SavedSearchMenu.Start(this, browser, menuItem66, toolbarImages);

			ReportStep(StringDecoder.Decode("ᓖᓎᓗᓞᒉᓑᓊᓗᓍᓕᓎᓛᓜ"));
			InitMenus();

			ReportStep(StringDecoder.Decode("ᓗᓎᓠᒉᓕᓒᓜᓝᓒᓗᓐᓜ"));
			NewListingNotifier.SetSettings(settings);

			ReportStep(StringDecoder.Decode("ᓊᓕᓎᓛᓝᒉᓙᓘᓙᓞᓙᒉᓖᓐᓛ"));
			AlertNotifier.SetOwner(this);

			Logger.LogDebug(StringDecoder.Decode("ᒫᓒᓍᒉᓕᓒᓜᓝᒣᒉᓋᓎᓐᓒᓗᒉᓠᓊᓝᓒᓗᓐᒉᓏᓘᓛᒉᓌᓘᓖᓙᓕᓎᓝᓒᓘᓗᒉᓘᓏᒉᓞᓙᓍᓊᓝᓎ"));
			updateJob.WaitForCompletion();
			Logger.LogDebug(StringDecoder.Decode("ᒫᓒᓍᒉᓕᓒᓜᓝᒣᒉᓍᓘᓗᓎᒉᓞᓙᓍᓊᓝᓎ"));

			ReportStep(StringDecoder.Decode("ᓋᓒᓍᒉᓕᓒᓜᓝᒉᓞᓒ"));
			bidListHost.Bind(this, browser, bidLedger);

			ReportStep(StringDecoder.Decode("ᓋᓒᓍᒉᓕᓒᓜᓝᒉᓞᓒᒉᓌᓘᓖᓙᓕᓎᓝᓎ"));
			ArrayList bidsWidths = settings.ListViewBidsColWidths;
			if (bidsWidths == null || bidsWidths.Count != settings.GetBidsColumnCount())
			{
				bidsWidths = settings.CreateListViewBidsColWidths();
			}
			ListView lvBids = bidListHost.BidList();
			int i;
			for (i = 0; i < bidsWidths.Count; ++i)
			{
				lvBids.Columns[i].Width = (int)bidsWidths[i];
			}

			dockContainerItem.Control = (Control)bidListHost.mainPanel;

			ReportStep(StringDecoder.Decode("ᓕᓘᓊᓍᒉᓕᓊᓢᓘᓞᓝ"));
			if (settings.HaveBarState)
			{
				try
				{
					barManager.LoadLayout(AppPaths.DataDirectory + StringDecoder.Decode("ᓋᓊᓛᓜᒗᓌᓏᓐ"));
				}
				catch 
				{
				}
			}
			SetToolbarsDockable(settings.ToolbarsLocked);

			ReportStep(StringDecoder.Decode("ᓎᓟᓎᓗᓝᒉᓑᓊᓗᓍᓕᓎᓛᓜ"));

			searchBox.GotFocus+=new EventHandler(FocusSearchBox);
			exactMatchCheck.Click+=new EventHandler(OnSearchPageChanged);
			hideCheckedHandler = new EventHandler(OnWatchCheckChanged);
			includeEndedCheck.CheckedChanged+=hideCheckedHandler;
			hideCheckChanged = new EventHandler(OnHideCheckChanged);
			hideCheck.CheckedChanged+=hideCheckChanged;
			defaultButton.Click+=new EventHandler(ApplyCurrentSearch);
			browseButton.Click += new EventHandler(OnSearchButtonClick);

			EventHandler g1 = new EventHandler(OnActivatedSetSecondary);
			EventHandler g2 = new EventHandler(OnDeactivatedSetDefault);

			((ListControl)(bidCombo)).SelectedIndex = 0;
			((Control)bidCombo).GotFocus += g1;
			((Control)bidCombo).LostFocus += g2;
			autoCompleteCombo.GotFocus += g1;
			autoCompleteCombo.GotFocus += new EventHandler(SelectSearchBox);
			autoCompleteCombo.LostFocus += g2;
			autoLoadCheckBox.GotFocus += g1;
			autoLoadCheckBox.LostFocus += g2;
			browseButton.GotFocus += g1;
			browseButton.LostFocus += g2;

			WireTreeEvents();

			AcceptButton = defaultButton;

			Application.Idle += new EventHandler(this.OnMaintenanceTick);
			Closing += new CancelEventHandler(this.OnFormClosing);
			
			Logger.LogTrace(StringDecoder.Decode("ᒬᓕᓘᓜᓒᓗᓐᒉᒼᓙᓕᓊᓜᓑ"));
			splashScreen.Close();

			ClientSize = settings.ClientSize;
			Left = settings.Left;
			Top = settings.Top;
			if (settings.Maximized)
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			}
		}

		private void ReportStep(string text)
		{
			if (text.Length > 0)
			{
				Logger.LogTrace(StringDecoder.Decode("ᒲᓗᓒᓝᓒᓊᓕᓒᓣᓒᓗᓐᒉ") + text);
				if (GetPrimaryFlag())
				{
					splashScreen.SetStatus(text);
				}
			}

			AdvanceProgress();
		}

		private void AdvanceProgress()
		{
			progressStep++;
			splashScreen.LoadProgress.Value = (progressStep * 100 / 37);
			System.Windows.Forms.Application.DoEvents();
		}

		private void ReloadQuickSearch()
		{
			try
			{
				quickSearchEntries.Lock();

				((ComboBox)bidCombo).BeginUpdate();
				int origStart = 12;
				for (int i = bidCombo.Items.Count - origStart, j = 0; j < i; ++j)
				{
					bidCombo.Items.RemoveAt(origStart);
				}

				foreach(QSEntry qsEntry in quickSearchEntries.Entries)
				{
					DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
					item.BackColor = System.Drawing.Color.Empty;
					item.FontName = StringDecoder.Decode("");
					item.FontSize = 8F;
					item.FontStyle = System.Drawing.FontStyle.Regular;
					item.ForeColor = System.Drawing.Color.Empty;
					item.Image = null;
					item.ImageIndex = -1;
					item.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
					item.Tag = null;
					item.Text = qsEntry.Name;
					item.TextAlignment = StringAlignment.Near;
					item.TextLineAlignment = StringAlignment.Near;
					bidCombo.Items.Insert(origStart++, item);
				}
				
				((ListControl)(bidCombo)).SelectedIndex = 0;
 			}
			finally
			{
				((ComboBox)bidCombo).EndUpdate();
 				quickSearchEntries.Unlock();
			}
		}
	}
}
