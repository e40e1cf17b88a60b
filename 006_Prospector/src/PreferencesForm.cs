using System;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Edits the settings that Prospector.OnSettingsClick reads back. Each getter below is named after its
	/// ProspectorSettings property (SelectedSite: Site) and shows that property's current value; the Quick
	/// Search entries are edited on a copy (Add runs the Quick Search wizard).
	/// </summary>
	internal class PreferencesForm : FieldDialog
	{
		private readonly QSEntryList quickSearches = new QSEntryList();
		private readonly ListBox quickSearchList = new ListBox();
		private readonly BrowserTab tab;
		private bool quickSearchesChanged;

		public PreferencesForm(ProspectorSettings settings, LicenseManager licenseManager, QSEntryList qsEntries,
			BrowserTab activeTab, global::AutoComplete.AutoComplete autoComplete) : base("Preferences")
		{
			tab = activeTab;
			foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				PropertyInfo p = typeof(ProspectorSettings).GetProperty(m.Name == "SelectedSite" ? "Site" : m.Name);
				if (p != null && m.GetParameters().Length == 0)
					AddField(m.Name, Regex.Replace(m.Name, "(?<=[a-z])(?=[A-Z])", " ") + ":", p.GetValue(settings, null));
			}
			quickSearches.Entries = (ArrayList)qsEntries.Entries.Clone();
			quickSearchList.Height = 80;
			AddControl("Quick Searches:", quickSearchList);
			Button add = AddControl("", new Button());
			add.Text = "Add Quick Search...";
			add.Click += new EventHandler(OnAddQuickSearch);
			Button remove = AddControl("", new Button());
			remove.Text = "Remove Quick Search";
			remove.Click += new EventHandler(OnRemoveQuickSearch);
			ShowQuickSearches();
		}

		private void ShowQuickSearches()
		{
			quickSearchList.Items.Clear();
			foreach (QSEntry entry in quickSearches.Entries)
				quickSearchList.Items.Add(entry.Name);
		}

		private void OnAddQuickSearch(object sender, EventArgs e)
		{
			QuickSearchEntryDialog dlg = new QuickSearchEntryDialog(quickSearches, tab);
			dlg.ShowDialog(this);
			if (dlg.GetResult() == DialogResult.OK)
			{
				QSEntry entry = dlg.GetEntry();
				int at = quickSearchList.Items.IndexOf(entry.Name);	// the wizard asked before replacing
				if (at >= 0)
					quickSearches.Entries[at] = entry;
				else
					quickSearches.Entries.Add(entry);
				quickSearchesChanged = true;
				ShowQuickSearches();
			}
			dlg.Dispose();
		}

		private void OnRemoveQuickSearch(object sender, EventArgs e)
		{
			if (quickSearchList.SelectedIndex < 0)
				return;
			quickSearches.Entries.RemoveAt(quickSearchList.SelectedIndex);
			quickSearchesChanged = true;
			ShowQuickSearches();
		}

		public bool QuickSearchesChanged() { return quickSearchesChanged; }
		public QSEntryList QuickSearches() { return quickSearches; }

		public bool ShowIntro() { return Get<bool>(); }
		public ProspectorSettings.eStartupUpdate StartupUpdate() { return Get<ProspectorSettings.eStartupUpdate>(); }
		public bool ServerBidding() { return Get<bool>(); }
		public bool AceSniperEmailOutcome() { return Get<bool>(); }
		public bool ExpandSearchTree() { return Get<bool>(); }
		public bool DontMapLocalhost() { return Get<bool>(); }
		public ushort Port() { return Get<ushort>(); }
		public ItemSearch.eRegRestr RegRestr() { return Get<ItemSearch.eRegRestr>(); }
		public eBay.Service.Core.Soap.CountryCodeType CountryCode() { return Get<eBay.Service.Core.Soap.CountryCodeType>(); }
		public eBay.Service.Core.Soap.CurrencyCodeType CurrencyCode() { return Get<eBay.Service.Core.Soap.CurrencyCodeType>(); }
		public uint MaxResults() { return Get<uint>(); }
		public bool WarnIfPagesUnfetched() { return Get<bool>(); }
		public bool ProgressIcons() { return Get<bool>(); }
		public bool AutoTracking() { return Get<bool>(); }
		public bool RetainHighlighting() { return Get<bool>(); }
		public bool OptimizeSubtractiveSearching() { return Get<bool>(); }
		public ProspectorSettings.ePostUpdateNotify PostUpdateNotify() { return Get<ProspectorSettings.ePostUpdateNotify>(); }
		public string PostUpdateWavFile() { return Get<string>(); }
		public bool AutoUpdate() { return Get<bool>(); }
		public int AutoUpdateMsecs() { return Get<int>(); }
		public uint ItemsPerPage() { return Get<uint>(); }
		public bool UseListingImage() { return Get<bool>(); }
		public bool DedicatedBrowserForListings() { return Get<bool>(); }
		public bool NewListingPlaySound() { return Get<bool>(); }
		public string NewListingWavFile() { return Get<string>(); }
		public bool NewListingNotif() { return Get<bool>(); }
		public bool DividedWatchList() { return Get<bool>(); }
		public int WatchedItemExpiration() { return Get<int>(); }
		public bool AutoWatchNotes() { return Get<bool>(); }
		public bool AutoWatchHighlights() { return Get<bool>(); }
		public bool AutoWatchBids() { return Get<bool>(); }
		public string ClrHitHighlight() { return Get<string>(); }
		public bool SyncClock() { return Get<bool>(); }
		public string ArchivePath() { return Get<string>(); }
		public bool ArchiveUseTitle() { return Get<bool>(); }
		public bool ArchiveUseItemId() { return Get<bool>(); }
		public bool ArchivePrefixItemId() { return Get<bool>(); }
		public eBay.Service.Core.Soap.SiteCodeType SelectedSite() { return Get<eBay.Service.Core.Soap.SiteCodeType>(); }
		public string AmazonSite() { return Get<string>(); }
		public string AmazonSearchIndex() { return Get<string>(); }
		public bool BidEndPreview() { return Get<bool>(); }
		public bool BidNoSvrConf() { return Get<bool>(); }
		public bool UseExternalBidder() { return Get<bool>(); }
		public string ExternalBidderUrl() { return Get<string>(); }
		public int DefBidBuffer() { return Get<int>(); }
		public bool IncrOK() { return Get<bool>(); }
		public bool UseIEForNewWindows() { return Get<bool>(); }
	}
}
