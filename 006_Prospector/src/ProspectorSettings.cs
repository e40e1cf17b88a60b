using System;

namespace ZalvoTra
{
    public partial class ProspectorSettings
    {
        private System.Version versionNumber = new System.Version(1, 0);
        private eBay.Service.Core.Soap.CountryCodeType countryCode = eBay.Service.Core.Soap.CountryCodeType.US;
        private eBay.Service.Core.Soap.CurrencyCodeType currencyCode = eBay.Service.Core.Soap.CurrencyCodeType.USD;
        private int newWinX;
        private int newWinY;
        private int newWinWidth;
        private int newWinHeight;
        private bool initialRun = true;
        private bool bidStatusAutoHidden;
        private ItemSearch.eRegRestr regRestr;
        private bool bidStatusHidden;
        private bool amazonSiteSet;
        private int left;
        private int top;
        private bool haveBarState;
        private bool toolbarsLocked;
        private bool maximized = true;
        private System.Drawing.Size clientSize = new System.Drawing.Size(800, 600);
        private eBay.Service.Core.Soap.SiteCodeType site;
        private System.TimeSpan ebayLatency;
        private System.TimeSpan ebayOffset;
        private bool showIntro = true;
        private bool expandSearchTree = true;
        private ProspectorSettings.eStartupUpdate startupUpdate;
        private bool dontMapLocalhost = true;
        private ushort port = 8188;
        private bool useExternalBidder;
        private string externalBidderUrl;
        private bool optimizeSubtractiveSearching;
        private bool showSubtractiveResults;
        private System.DateTime aceSniperConsent = System.DateTime.MinValue;
        private bool aceSniperEmailOutcome = true;
        private int resultFormat;
        private bool useListingImage;
        private bool dedicatedBrowserForListings;
        private uint maxResults = 1000u;
        private bool warnIfPagesUnfetched = true;
        private uint itemsPerPage = 50u;
        private string clrHitHighlight = StringDecoder.Decode("");
        private int indexCheckedRegRestr;
        private int indexRegRestrReg;
        private int indexRegRestrAvail;
        private int indexRegRestrLoc;
        private int indexRegRestrCur;
        private ProspectorSettings.ePostUpdateNotify postUpdateNotify;
        private string postUpdateWavFile = StringDecoder.Decode("ᒼᓘᓞᓗᓍᓜᓅᓗᓘᓝᓒᓏᓢᒗᓠᓊᓟ");
        private bool autoUpdate;
        private int autoUpdateMsecs = 7200000;
        private bool newListingPlaySound;
        private bool showTrackNewListingsWarning = true;
        private bool newListingNotif;
        private ProspectorSettings.eThumbnailSize thumbnailSize = ProspectorSettings.eThumbnailSize.Medium;
        private string newListingWavFile = StringDecoder.Decode("ᒼᓘᓞᓗᓍᓜᓅᓗᓘᓝᓒᓏᓢᒛᒗᓠᓊᓟ");
        private bool newListingNotifSecure;
        private bool newListingNotifAuthReqd;
        private string newListingNotifFrom = StringDecoder.Decode("");
        private string newListingNotifTo = StringDecoder.Decode("");
        private string newListingNotifHost = StringDecoder.Decode("");
        private int newListingNotifPort = 25;
        private string newListingNotifAuthLogin = StringDecoder.Decode("");
        private string newListingNotifAuthPasswd = StringDecoder.Decode("");
        private bool newListingNotifHtml = true;
        private bool dividedWatchList = true;
        private int watchedItemExpiration = 30;
        private bool autoWatchNotes = true;
        private bool autoWatchHighlights = true;
        private bool autoWatchBids = true;
        private bool retainHighlighting;
        private bool autoTracking = true;
        private bool progressIcons = true;
        private bool syncClock;
        private string archivePath = System.IO.Path.Combine(AppPaths.DataDirectory, StringDecoder.Decode("ᒵᓒᓜᓝᓒᓗᓐᓜ"));
        private bool archiveUseTitle = true;
        private bool archiveUseItemId;
        private bool archivePrefixItemId = true;
        private int connectionTimeout = 120;
        private bool serverBidding;
        private int defBidBuffer = 5;
        private bool incrOK;
        private bool sellerBlockerUpdateEnabled = true;
        private int sellerBlockerUpdateInterval = 30;
        private bool sellerBlockerFilterEnabled = true;
        private System.DateTime sellerBlockerLastUpdate;
        private bool bidEndPreview;
        private bool bidNoSvrConf;
        private bool useIEForNewWindows = true;
        private string keyText = StringDecoder.Decode("");
        private string logoUrl = StringDecoder.Decode("");
        private System.DateTime logoUpdate = System.DateTime.MinValue;
        private int logoHeight;
        private int logoWidth;
        private System.DateTime catCheck = System.DateTime.MinValue;
        private System.Collections.ArrayList listViewBidsColWidths;
        private int maxCachedPictures = 1000;
        private int maxFeedbackItems = 2000;
        private bool deferHideRefresh = true;
        private static ProspectorSettings instance;

        public ProspectorSettings()
        {
        }

        internal static ProspectorSettings GetInstance()
        {
            if (instance == null)
            {
                instance = LoadSettings();
            }
            return instance;
        }

        #region Window state properties
        public System.Version VersionNumber
        {
            get => this.versionNumber;
            set => this.versionNumber = value;
        }

        public bool Maximized
        {
            get => this.maximized;
            set => this.maximized = value;
        }

        public System.Drawing.Size ClientSize
        {
            get => this.clientSize;
            set
            {
                this.clientSize = value;
                if (this.clientSize.Width < 800)
                {
                    this.clientSize.Width = 800;
                }
                if (this.clientSize.Height < 600)
                {
                    this.clientSize.Height = 600;
                }
            }
        }

        public int Left
        {
            get => this.left;
            set => this.left = (value < 0) ? 0 : value;
        }

        public int Top
        {
            get => this.top;
            set => this.top = (value < 0) ? 0 : value;
        }

        public bool HaveBarState
        {
            get => this.haveBarState;
            set => this.haveBarState = value;
        }

        public bool ToolbarsLocked
        {
            get => this.toolbarsLocked;
            set => this.toolbarsLocked = value;
        }
        #endregion

        #region eBay Site Properties
        public eBay.Service.Core.Soap.SiteCodeType Site
        {
            get => this.site;
            set => this.site = value;
        }

        public System.TimeSpan EbayLatency
        {
            get => this.ebayLatency;
            set => this.ebayLatency = value;
        }

        public System.TimeSpan EbayOffset
        {
            get => this.ebayOffset;
            set => this.ebayOffset = value;
        }
        #endregion

        #region New window properties
        public int NewWinX
        {
            get => this.newWinX;
            set => this.newWinX = value;
        }

        public int NewWinY
        {
            get => this.newWinY;
            set => this.newWinY = value;
        }

        public int NewWinWidth
        {
            get => this.newWinWidth;
            set => this.newWinWidth = value;
        }

        public int NewWinHeight
        {
            get => this.newWinHeight;
            set => this.newWinHeight = value;
        }

        public bool ShowIntro
        {
            get => this.showIntro;
            set => this.showIntro = value;
        }
        #endregion

        #region Search properties
        public bool ExpandSearchTree
        {
            get => this.expandSearchTree;
            set => this.expandSearchTree = value;
        }
        #endregion

        #region Update properties
        public eStartupUpdate StartupUpdate
        {
            get => this.startupUpdate;
            set => this.startupUpdate = value;
        }

        public bool DontMapLocalhost
        {
            get => this.dontMapLocalhost;
            set => this.dontMapLocalhost = value;
        }

        public ushort Port
        {
            get => this.port;
            set => this.port = value;
        }
        #endregion

        #region Results browser properties
        public bool UseExternalBidder
        {
            get => this.useExternalBidder;
            set => this.useExternalBidder = value;
        }

        public string ExternalBidderUrl
        {
            get => this.externalBidderUrl;
            set => this.externalBidderUrl = value;
        }

        public bool OptimizeSubtractiveSearching
        {
            get => this.optimizeSubtractiveSearching;
            set => this.optimizeSubtractiveSearching = value;
        }

        public bool ShowSubtractiveResults
        {
            get => this.showSubtractiveResults;
            set => this.showSubtractiveResults = value;
        }

        public System.DateTime CatCheck
        {
            get => this.catCheck;
            set => this.catCheck = value;
        }

        public int ResultFormat
        {
            get => this.resultFormat;
            set => this.resultFormat = value;
        }

        public bool UseListingImage
        {
            get => this.useListingImage;
            set => this.useListingImage = value;
        }

        public bool DedicatedBrowserForListings
        {
            get => this.dedicatedBrowserForListings;
            set => this.dedicatedBrowserForListings = value;
        }

        public bool UseIEForNewWindows
        {
            get => this.useIEForNewWindows;
            set => this.useIEForNewWindows = value;
        }

        internal string GetFixedText() => StringDecoder.Decode("ᒘᒼᓟᓛᒘᒼᓎᓊᓛᓌᓑᒗᓐᓒᓏ");

        public string K
        {
            get => this.keyText;
            set => this.keyText = value;
        }

        internal string GetKeywordText() => this.keyText;

        internal void SetKeywordText(string a) => this.keyText = a;

        public string LogoUrl
        {
            get => this.logoUrl;
            set
            {
                this.logoUrl = value;
                this.logoUpdate = System.DateTime.Now;
            }
        }

        public int LogoHeight
        {
            get => this.logoHeight;
            set => this.logoHeight = value;
        }

        public int LogoWidth
        {
            get => this.logoWidth;
            set => this.logoWidth = value;
        }

        public System.DateTime LogoUpdate
        {
            get => this.logoUpdate;
            set => this.logoUpdate = value;
        }
        #endregion

        #region Search results display properties
        public int IndexCheckedRegRestr
        {
            get => this.indexCheckedRegRestr;
            set => this.indexCheckedRegRestr = value;
        }

        public int IndexRegRestrReg
        {
            get => this.indexRegRestrReg;
            set => this.indexRegRestrReg = value;
        }

        public int IndexRegRestrAvail
        {
            get => this.indexRegRestrAvail;
            set => this.indexRegRestrAvail = value;
        }

        public int IndexRegRestrLoc
        {
            get => this.indexRegRestrLoc;
            set => this.indexRegRestrLoc = value;
        }

        public int IndexRegRestrCur
        {
            get => this.indexRegRestrCur;
            set => this.indexRegRestrCur = value;
        }

        public ItemSearch.eRegRestr RegRestr
        {
            get => this.regRestr;
            set => this.regRestr = value;
        }

        public eBay.Service.Core.Soap.CountryCodeType CountryCode
        {
            get => this.countryCode;
            set => this.countryCode = value;
        }

        public eBay.Service.Core.Soap.CurrencyCodeType CurrencyCode
        {
            get => this.currencyCode;
            set => this.currencyCode = value;
        }

        public uint MaxResults
        {
            get => this.maxResults;
            set => this.maxResults = System.Math.Min(value, 5000u);
        }

        public bool WarnIfPagesUnfetched
        {
            get => this.warnIfPagesUnfetched;
            set => this.warnIfPagesUnfetched = value;
        }

        public uint ItemsPerPage
        {
            get => this.itemsPerPage;
            set
            {
                this.itemsPerPage = value;
                if (this.itemsPerPage < 10u)
                {
                    this.itemsPerPage = 10u;
                }
                else if (this.itemsPerPage > 250u)
                {
                    this.itemsPerPage = 250u;
                }
            }
        }

        internal bool HasHitHighlight() => false;

        public string ClrHitHighlight
        {
            get => StringDecoder.Decode("");
            set => this.clrHitHighlight = value;
        }

        public ProspectorSettings.ePostUpdateNotify PostUpdateNotify
        {
            get => this.postUpdateNotify;
            set => this.postUpdateNotify = value;
        }

        public string PostUpdateWavFile
        {
            get => this.postUpdateWavFile;
            set => this.postUpdateWavFile = value;
        }

        public bool AutoUpdate
        {
            get => this.autoUpdate;
            set => this.autoUpdate = value;
        }

        public int AutoUpdateMsecs
        {
            get
            {
                this.ClampAutoUpdateMsecs();
                return this.autoUpdateMsecs;
            }
            set
            {
                this.autoUpdateMsecs = value;
                this.ClampAutoUpdateMsecs();
            }
        }

        private void ClampAutoUpdateMsecs()
        {
            if (this.autoUpdateMsecs < 300000)
            {
                this.autoUpdateMsecs = 300000;
            }
            else if (this.autoUpdateMsecs > 86400000)
            {
                this.autoUpdateMsecs = 86400000;
            }
        }

        public ProspectorSettings.eThumbnailSize ThumbnailSize
        {
            get => this.thumbnailSize;
            set => this.thumbnailSize = value;
        }

        internal int GetThumbnailPixelSize() => this.thumbnailSize switch
        {
            ProspectorSettings.eThumbnailSize.Small => 64,
            ProspectorSettings.eThumbnailSize.Medium => 80,
            ProspectorSettings.eThumbnailSize.Large => 96,
            _ => throw new Exception(StringDecoder.Decode("ᒾᓗᓎᓡᓙᓎᓌᓝᓎᓍᒉᓝᓑᓞᓖᓋᓗᓊᓒᓕᒼᓒᓣᓎ")),
        };

        public bool NewListingPlaySound
        {
            get => this.newListingPlaySound;
            set => this.newListingPlaySound = value;
        }

        public string NewListingWavFile
        {
            get => this.newListingWavFile;
            set => this.newListingWavFile = value;
        }

        public bool ShowTrackNewListingsWarning
        {
            get => this.showTrackNewListingsWarning;
            set => this.showTrackNewListingsWarning = value;
        }

        public bool NewListingNotif
        {
            get => this.newListingNotif;
            set => this.newListingNotif = value;
        }

        public string NewListingNotifFrom
        {
            get => this.newListingNotifFrom;
            set => this.newListingNotifFrom = value;
        }

        public string NewListingNotifTo
        {
            get => this.newListingNotifTo;
            set => this.newListingNotifTo = value;
        }

        public string NewListingNotifHost
        {
            get => this.newListingNotifHost;
            set => this.newListingNotifHost = value;
        }

        public int NewListingNotifPort
        {
            get => this.newListingNotifPort;
            set => this.newListingNotifPort = value;
        }

        public bool NewListingNotifSecure
        {
            get => this.newListingNotifSecure;
            set => this.newListingNotifSecure = value;
        }

        public bool NewListingNotifAuthReqd
        {
            get => this.newListingNotifAuthReqd;
            set => this.newListingNotifAuthReqd = value;
        }

        public string NewListingNotifAuthLogin
        {
            get => this.newListingNotifAuthLogin;
            set => this.newListingNotifAuthLogin = value;
        }

        public string NewListingNotifAuthPasswd
        {
            get => this.newListingNotifAuthPasswd;
            set => this.newListingNotifAuthPasswd = value;
        }

        public bool NewListingNotifHtml
        {
            get => this.newListingNotifHtml;
            set => this.newListingNotifHtml = value;
        }

        internal bool HasNewListingNotifFrom() => this.newListingNotifFrom.Length > 0;
        #endregion

        #region Watch List properties
        public bool DividedWatchList
        {
            get => this.dividedWatchList;
            set => this.dividedWatchList = value;
        }

        public int WatchedItemExpiration
        {
            get => this.watchedItemExpiration;
            set => this.watchedItemExpiration = (value > 75) ? 75 : value;
        }

        public bool AutoWatchNotes
        {
            get => this.autoWatchNotes;
            set => this.autoWatchNotes = value;
        }

        public bool AutoWatchHighlights
        {
            get => this.autoWatchHighlights;
            set => this.autoWatchHighlights = value;
        }

        public bool AutoWatchBids
        {
            get => this.autoWatchBids;
            set => this.autoWatchBids = value;
        }

        public bool RetainHighlighting
        {
            get => this.retainHighlighting;
            set => this.retainHighlighting = value;
        }

        public bool AutoTracking
        {
            get => this.autoTracking;
            set => this.autoTracking = value;
        }

        public bool ProgressIcons
        {
            get => this.progressIcons;
            set => this.progressIcons = value;
        }

        public bool SyncClock
        {
            get => this.syncClock;
            set => this.syncClock = value;
        }
        #endregion

        #region Archiver properties
        public string ArchivePath
        {
            get => this.archivePath;
            set => this.archivePath = value;
        }

        public bool ArchiveUseTitle
        {
            get => this.archiveUseTitle;
            set => this.archiveUseTitle = value;
        }

        public bool ArchiveUseItemId
        {
            get => this.archiveUseItemId;
            set => this.archiveUseItemId = value;
        }

        public bool ArchivePrefixItemId
        {
            get => this.archivePrefixItemId;
            set => this.archivePrefixItemId = value;
        }
        #endregion

        #region Internet related data
        public int ConnectionTimeout
        {
            get => this.connectionTimeout;
            set
            {
                this.connectionTimeout = value;
                if (this.connectionTimeout < 10)
                {
                    this.connectionTimeout = 10;
                }
                if (this.connectionTimeout > 240)
                {
                    this.connectionTimeout = 240;
                }
            }
        }
        #endregion

        #region Seller Blocker properties
        public bool SellerBlockerUpdateEnabled
        {
            get => this.sellerBlockerUpdateEnabled;
            set => this.sellerBlockerUpdateEnabled = value;
        }

        public int SellerBlockerUpdateInterval
        {
            get => this.sellerBlockerUpdateInterval;
            set => this.sellerBlockerUpdateInterval = value;
        }

        public DateTime SellerBlockerLastUpdate
        {
            get => this.sellerBlockerLastUpdate;
            set => this.sellerBlockerLastUpdate = value;
        }

        public bool SellerBlockerFilterEnabled
        {
            get => this.sellerBlockerFilterEnabled;
            set => this.sellerBlockerFilterEnabled = value;
        }
        #endregion

        #region Bidding properties
        public bool BidEndPreview
        {
            get => this.bidEndPreview;
            set => this.bidEndPreview = value;
        }

        public bool BidNoSvrConf
        {
            get => this.bidNoSvrConf;
            set => this.bidNoSvrConf = value;
        }
        #endregion

        #region ACE Server Usage
        public bool ServerBidding
        {
            get => false;
            set => this.serverBidding = value;
        }

        public int DefBidBuffer
        {
            get => this.defBidBuffer;
            set => this.defBidBuffer = value;
        }

        public bool IncrOK
        {
            get => this.incrOK;
            set => this.incrOK = value;
        }

        public bool AceSniperEmailOnOutbid => false;

        public bool AceSniperEmailOutcome
        {
            get => this.aceSniperEmailOutcome;
            set => this.aceSniperEmailOutcome = value;
        }
        #endregion

        public bool InitialRun
        {
            get => this.initialRun;
            set => this.initialRun = value;
        }

        public bool BidStatusAutoHidden
        {
            get => this.bidStatusAutoHidden;
            set => this.bidStatusAutoHidden = value;
        }

        public bool BidStatusHidden
        {
            get => this.bidStatusHidden;
            set => this.bidStatusHidden = value;
        }

        public bool AmazonSiteSet
        {
            get => this.amazonSiteSet;
            set => this.amazonSiteSet = value;
        }

        public string AmazonSite
        {
            get => AmazonSiteHelper.GetSite().ToString();
            set
            {
                AmazonSearch.eAmazonSite site;
                if (value == StringDecoder.Decode("ᒬᒪ"))
                {
                    site = AmazonSearch.eAmazonSite.CA;
                }
                else if (value == StringDecoder.Decode("ᒯᒻ"))
                {
                    site = AmazonSearch.eAmazonSite.FR;
                }
                else if (value == StringDecoder.Decode("ᒭᒮ"))
                {
                    site = AmazonSearch.eAmazonSite.DE;
                }
                else if (value == StringDecoder.Decode("ᒳᒹ"))
                {
                    site = AmazonSearch.eAmazonSite.JP;
                }
                else if (value == StringDecoder.Decode("ᒾᒴ"))
                {
                    site = AmazonSearch.eAmazonSite.UK;
                }
                else
                {
                    site = AmazonSearch.eAmazonSite.US;
                }
                AmazonSiteHelper.ApplySite(site);
            }
        }

        public string AmazonSearchIndex
        {
            get => AmazonSiteHelper.GetCategory();
            set => AmazonSiteHelper.ApplyLocale(value);
        }

        public enum eBiddingReminder
        {
            ShowAlways,
            ShowIf,
            DontShow
        }

        internal void SaveSettings()
        {
            try
            {
                this.initialRun = false;
                string text = StringDecoder.Decode("ᓙᒗᓌᓏᓐ");
                SerializationHelper.EncryptObject(this, typeof(ProspectorSettings), StorageFormat.Default, ref text);
            }
            catch (Exception ex)
            {
                Logger.LogError(StringDecoder.Decode("ᒹᒉᒼᓎᓛᓒᓊᓕᓒᓣᓎᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + ex.Message);
            }
        }

        public enum ePostUpdateNotify
        {
            WithDialog,
            WithStats,
            WithPopup,
            None,
            PlaySound
        }

        public enum eStartupUpdate
        {
            None,
            Watch,
            All
        }

        public enum eThumbnailSize
        {
            Small,
            Medium,
            Large
        }

        public enum eUpdateCheck
        {
            Daily,
            Weekly,
            Manually
        }

        public System.Collections.ArrayList ListViewBidsColWidths
        {
            get => this.listViewBidsColWidths;
            set => this.listViewBidsColWidths = value;
        }

        internal int GetBidsColumnCount() => this.ServerBidding ? 11 : 9;

        internal System.Collections.ArrayList CreateListViewBidsColWidths()
        {
            if (this.ServerBidding)
            {
                this.listViewBidsColWidths = new System.Collections.ArrayList(new int[] { 70, 110, 65, 65, 65, 45, 120, 150, 80, 80, 150 });
            }
            else
            {
                this.listViewBidsColWidths = new System.Collections.ArrayList(new int[] { 70, 110, 65, 65, 65, 120, 150, 80, 150 });
            }
            return this.listViewBidsColWidths;
        }

        public int MaxCachedPictures
        {
            get => this.maxCachedPictures;
            set => this.maxCachedPictures = value;
        }

        public int MaxFeedbackItems
        {
            get => this.maxFeedbackItems;
            set => this.maxFeedbackItems = value;
        }

        public bool DeferHideRefresh
        {
            get => this.deferHideRefresh;
            set => this.deferHideRefresh = value;
        }

        public long TicksDtAceSniperConsent
        {
            get => this.aceSniperConsent.Ticks;
            set
            {
                this.aceSniperConsent = DateTime.MinValue;
                this.aceSniperConsent = this.aceSniperConsent.AddTicks(value);
            }
        }

        internal System.DateTime GetAceSniperConsent() => this.aceSniperConsent;

        internal void SetAceSniperConsent(System.DateTime a) => this.aceSniperConsent = a;

        internal bool GetServerBidding() => this.serverBidding;

        private static ProspectorSettings LoadSettings()
        {
            ProspectorSettings p = null;
            try
            {
                p = (ProspectorSettings)SerializationHelper.DecryptObject(typeof(ProspectorSettings), StorageFormat.Default, StringDecoder.Decode("ᓙᒗᓌᓏᓐ"));
            }
            catch (Exception ex)
            {
                Logger.LogWarning(StringDecoder.Decode("ᒹᒉᒭᓎᓜᓎᓛᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + ex.Message);
            }
            if (p == null)
            {
                p = new ProspectorSettings();
                try
                {
                    ProspectorSettings legacy = (ProspectorSettings)SerializationHelper.DecryptObject(typeof(ProspectorSettings), StorageFormat.Legacy, AppPaths.DataDirectory + StringDecoder.Decode("ᓙᒗᓌᓏᓐ"));
                    p.ExpandSearchTree = legacy.ExpandSearchTree;
                    p.StartupUpdate = legacy.StartupUpdate;
                    p.DontMapLocalhost = legacy.DontMapLocalhost;
                    p.MaxResults = legacy.MaxResults;
                    p.WarnIfPagesUnfetched = legacy.WarnIfPagesUnfetched;
                    p.ItemsPerPage = legacy.ItemsPerPage;
                    p.UseListingImage = legacy.UseListingImage;
                    p.PostUpdateNotify = legacy.PostUpdateNotify;
                    p.AutoUpdate = legacy.AutoUpdate;
                    p.AutoUpdateMsecs = legacy.AutoUpdateMsecs;
                    p.NewListingNotif = legacy.NewListingNotif;
                    p.NewListingNotifAuthLogin = legacy.NewListingNotifAuthLogin;
                    p.NewListingNotifAuthPasswd = legacy.NewListingNotifAuthPasswd;
                    p.NewListingNotifAuthReqd = legacy.NewListingNotifAuthReqd;
                    p.NewListingNotifFrom = legacy.NewListingNotifFrom;
                    p.NewListingNotifHost = legacy.NewListingNotifHost;
                    p.NewListingNotifTo = legacy.NewListingNotifTo;
                    p.WatchedItemExpiration = legacy.WatchedItemExpiration;
                    p.ArchivePath = legacy.ArchivePath;
                    p.ArchiveUseTitle = legacy.ArchiveUseTitle;
                    p.ArchiveUseItemId = legacy.ArchiveUseItemId;
                    p.ArchivePrefixItemId = legacy.ArchivePrefixItemId;
                    p.ServerBidding = legacy.ServerBidding;
                    p.SetAceSniperConsent(legacy.GetAceSniperConsent());
                    p.DefBidBuffer = legacy.DefBidBuffer;
                    p.AceSniperEmailOutcome = legacy.AceSniperEmailOutcome;
                }
                catch (Exception ex2)
                {
                    Logger.LogWarning(StringDecoder.Decode("ᒹᒗᒭᓎᓜᓎᓛᒿᒜᒣᒉ") + ex2.Message);
                }
            }
            AppInfo.Initialize(p);
            return p;
        }
    }
}
