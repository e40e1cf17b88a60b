using System;
using ZalvoTra;

// The program's name and the addresses of its pages: its own pages come from the local web server
// (ProspectorWebServer, ?pg=<page>), the rest are eBay's.
internal static class AppInfo
{
    internal static string GetName() { return "Bay Prospector " + XmlHelper.GetVersion(); }
    static ProspectorSettings settings;
    // the settings as loaded (ProspectorSettings hands them over before GetInstance returns)
    internal static void Initialize(ProspectorSettings loaded) { settings = loaded; }
    internal static string GetBaseUrl() { return AppPaths.GetBaseUrl(settings ?? ProspectorSettings.GetInstance()) + "/"; }
    internal static string ItemListMarker() { return "?pg="; }
    static string Page(string name) { return GetBaseUrl() + "?pg=" + XmlHelper.UrlEncode(name); }
    internal static string WatchListUrl() { return Page("Watch"); }
    internal static string ActiveWatchListUrl() { return Page("Open"); }
    internal static string EndedWatchListUrl() { return Page("Closed"); }
    internal static string HomeHtml() { return WatchListUrl(); }
    internal static string IntroHtml() { return HomeHtml(); }
    internal static string WatchedHtml() { return ActiveWatchListUrl(); }
    internal static string UnwatchedHtml() { return EndedWatchListUrl(); }
    internal static string LinkPrefix() { return GetBaseUrl() + "?loc="; }
    internal static string GetRedirectBase() { return LinkPrefix(); }

    internal static string GetHomeUrl() { return Page("Latest Listings from all Searches"); }
    internal static string ItemUrl() { return "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item="; }
    internal static string SearchUrl() { return GetBaseUrl() + ItemListMarker(); }
    internal static string GetSearchUrl() { return Page("Latest Listings"); }
    internal static string GetPasteSearchUrl() { return "http://search.ebay.com/ws/search/AdvSearch"; }
    internal static string GetFeedbackUrl() { return "http://feedback.ebay.com/ws/eBayISAPI.dll?ViewFeedback2&userid="; }

    internal static string GetMainTabTip() { return "Search results and the watch list"; }
    internal static string GetDividedMainTabTip() { return "Search results and open watched items"; }
    internal static string GetDividedWatchTabTip() { return "Closed watched items"; }
}
