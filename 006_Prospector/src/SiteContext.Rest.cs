using System;
using eBay.Service.Core.Soap;

// What the site is reached through: its web pages, or also the purchase history.
internal enum SiteTier { WebPage, PurchaseHistory }

// The rest of SiteContext: the site's culture, clock, addresses and toolbar links under the names their callers use.
internal partial class SiteContext
{
	public static IFormatProvider GetFormatProvider() { return Culture; }
	public static IFormatProvider FormatProvider() { return Culture; }
	public static IFormatProvider GetCulture() { return Culture; }
	public static IFormatProvider NumberFormat() { return Culture; }
	public static IFormatProvider GetNumberFormat() { return Culture; }
	public static bool IsNumber(string text) { return IsValidNumber(text); }
	public static CurrencyCodeType GetSearchCurrency() { return Currency; }

	public static TimeSpan GetOffset() { return Offset; }
	public static TimeSpan ServerTimeOffset { get { return Offset; } }
	public static TimeSpan GetLatency() { return Latency; }
	public static TimeSpan GetLocalOffset() { return TimeZoneCorrection; }

	// eBay Motors is a category tree of the US site only
	public static bool MotorsEnabled { get { return IsUsSite; } }
	public static string SiteName { get { return SiteDomain; } }
	public static string GetSiteName() { return SiteDomain; }
	public static string GetSiteUrl() { return HomeUrl; }
	public static string GetImageBaseUrl() { return PicturesBaseUrl; }
	public static string ImageBaseUrl() { return PicturesBaseUrl; }
	public static string GetLiveAuctionBidIncrementAsString() { return PicturesBaseUrl; }
	public static string ImagesHost() { return ThumbnailBaseUrl; }
	public static string ThumbnailImagesHost() { return ThumbnailBaseUrl; }

	// the eBay toolbar's links (btnEbay .. btnEbayHelp)
	public static string QuickFilterUrl1() { return HomeUrl; }
	public static string QuickFilterUrl2() { return BuyHubUrl; }
	public static string QuickFilterUrl3() { return AdvancedSearchUrl; }
	public static string QuickFilterUrl4() { return MyEbayUrl; }
	public static string QuickFilterUrl5() { return AnnouncementsUrl; }
	public static string QuickFilterUrl6() { return ChatterUrl; }
	public static string QuickFilterUrl7() { return MarketingUrl; }
	public static string QuickFilterUrl8() { return CommunityUrl; }
	public static string QuickFilterUrl9() { return SiteMapUrl; }
	public static string QuickFilterUrl10() { return HelpUrl; }
}
