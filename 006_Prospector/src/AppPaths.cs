using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using eBay.Service.Core.Soap;
using ZalvoTra;

// Where the program keeps its files, and the site/country/currency tables the search editors index.
internal static class AppPaths
{
    internal enum SearchSource { ItemSearch, StoresSearch, ProductIdSearch, SellerSearch, BidderSearch, CategorySearch, CapturedSearch, HalfSearch, RssSearch, AmazonSearch }
    internal enum NodeKind { okIrrelevant, okContainsActiveListingsOnly, okContainsFinishedListingsOnly, okContainsActiveAndFinished }

    // the user's data folder, ending with a separator (callers both append and Path.Combine)
    internal static readonly string DataDirectory = MakeDataDirectory();
    internal static readonly string DataFolder = DataDirectory, ManagedFolder = DataDirectory, DefaultsDirectory = DataDirectory;
    static string MakeDataDirectory()
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Prospector") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        return dir;
    }

    internal const int LockTimeout = 30000;
    internal static readonly string DatabaseId = DateTime.Now.Year.ToString();
    internal const string CameraIcon = "http://pics.ebaystatic.com/aw/pics/icon/iconPic_20x20.gif";
    // names of the program's own pages, which a saved search may not take
    internal static readonly Regex PatternHolder = new Regex("^(Watch|Open|Closed|Latest Listings|Latest Listings from all Searches|Search Results)$", RegexOptions.IgnoreCase);
    // bidder ids that eBay shows anonymised (a***b)
    internal static readonly Regex BidderIdPattern = new Regex(@"^.\*\*\*.(\s|$)");
    internal static bool Contains(string userId) { return BidderIdPattern.IsMatch(userId); }

    internal static string GetPath() { return "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; Bay Prospector)"; }
    // the port the local web server was started on (Prospector.serverPort; a new Port in Options takes effect at the next start)
    internal static string GetBaseUrl(ProspectorSettings prefs) { return "http://localhost:" + (Prospector.serverPort != 0 ? Prospector.serverPort : prefs.Port); }

    // indexed by ItemSearch.eSearchSite: UseDefault, AU, AT, BENL, BEFR, CA, FR, DE, HK, IN, IE, IT, NL, PL, SG, ES, CH, TW, UK, US
    internal static readonly SiteCodeType[] s_szEbayServers = { SiteCodeType.US, SiteCodeType.Australia, SiteCodeType.Austria, SiteCodeType.Belgium_Dutch, SiteCodeType.Belgium_French, SiteCodeType.Canada, SiteCodeType.France, SiteCodeType.Germany, SiteCodeType.HongKong, SiteCodeType.India, SiteCodeType.Ireland, SiteCodeType.Italy, SiteCodeType.Netherlands, SiteCodeType.Poland, SiteCodeType.Singapore, SiteCodeType.Spain, SiteCodeType.Switzerland, SiteCodeType.Taiwan, SiteCodeType.UK, SiteCodeType.US };
    internal static readonly string[] s_szSiteShort = { "Default", "AU", "AT", "BENL", "BEFR", "CA", "FR", "DE", "HK", "IN", "IE", "IT", "NL", "PL", "SG", "ES", "CH", "TW", "UK", "US" };

    internal static readonly CountryCodeType[] s_CountryCodes = { CountryCodeType.US, CountryCodeType.AU, CountryCodeType.AT, CountryCodeType.BE, CountryCodeType.CA, CountryCodeType.CN, CountryCodeType.FR, CountryCodeType.DE, CountryCodeType.HK, CountryCodeType.IN, CountryCodeType.IE, CountryCodeType.IT, CountryCodeType.MY, CountryCodeType.NL, CountryCodeType.PH, CountryCodeType.PL, CountryCodeType.SG, CountryCodeType.ES, CountryCodeType.SE, CountryCodeType.CH, CountryCodeType.TW, CountryCodeType.GB };
    internal static readonly CurrencyCodeType[] s_CurrencyCodes = { CurrencyCodeType.USD, CurrencyCodeType.AUD, CurrencyCodeType.CAD, CurrencyCodeType.CHF, CurrencyCodeType.CNY, CurrencyCodeType.EUR, CurrencyCodeType.GBP, CurrencyCodeType.HKD, CurrencyCodeType.INR, CurrencyCodeType.MYR, CurrencyCodeType.PHP, CurrencyCodeType.PLN, CurrencyCodeType.SEK, CurrencyCodeType.SGD, CurrencyCodeType.TWD };
    internal static readonly string[] s_szCurrencyCodes = Array.ConvertAll(s_CurrencyCodes, c => c.ToString());

    // the country lists of the registration dialogs: entry 0 stands for "none", the lists show entries 1..
    internal static readonly CountryCodeType[] CountryCodes = Prepend(CountryCodeType.CustomCode, s_CountryCodes);
    static CountryCodeType[] Prepend(CountryCodeType first, CountryCodeType[] rest) { CountryCodeType[] a = new CountryCodeType[rest.Length + 1]; a[0] = first; rest.CopyTo(a, 1); return a; }
    internal static void FillCountries(IList items, bool withNone)
    {
        items.Clear();
        for (int i = withNone ? 0 : 1; i < CountryCodes.Length; i++)
            items.Add(i == 0 ? "(none)" : CountryName(CountryCodes[i]));
    }
    internal static void FillCountryList(IList items, bool withNone) { FillCountries(items, withNone); }
    internal static int GetCountryIndex(CountryCodeType code, bool withNone)
    {
        int i = Math.Max(Array.IndexOf(CountryCodes, code), withNone ? 0 : 1);
        return withNone ? i : i - 1;
    }
    static string CountryName(CountryCodeType c)
    {
        try { return new RegionInfo(c.ToString()).EnglishName; } catch { return c.ToString(); }
    }
}
