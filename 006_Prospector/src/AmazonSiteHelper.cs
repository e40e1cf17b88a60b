/*
 * Keeps process-wide state for one selected marketplace site, a selected category and the number
 * format culture that goes with the site. It maps eBay site codes to a site and a currency, and it
 * gives each site's hosts and associate tag. GetSite sets the site once from the saved settings.
 * After that, ApplySite can change it, and the parameterless GetSiteSettings and SiteCategories
 * read whatever site is current. TryDownloadSearch builds and signs an item lookup request for an
 * explicit site. It then downloads the result under a lock that spaces calls at least one second
 * apart across all threads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using ZalvoTra;
using eBay.Service.Core.Soap;

internal static class AmazonSiteHelper
{
    /// <summary>
    /// Each site has its own fixed list of decoded category names. SiteCategories and CategoriesFor
    /// return these same public array instances, not copies.
    /// </summary>
    public static string[] UsCategories = new string[] { StringDecoder.Decode("ᒪᓙᓙᓊᓛᓎᓕ"), StringDecoder.Decode("ᒫᓊᓋᓢ"), StringDecoder.Decode("ᒫᓎᓊᓞᓝᓢ"), StringDecoder.Decode("ᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒬᓕᓊᓜᓜᓒᓌᓊᓕ"), StringDecoder.Decode("ᒭᓒᓐᓒᓝᓊᓕᒉᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒭᒿᒭ"), StringDecoder.Decode("ᒮᓕᓎᓌᓝᓛᓘᓗᓒᓌᓜ"), StringDecoder.Decode("ᒰᓘᓞᓛᓖᓎᓝᒉᒯᓘᓘᓍ"), StringDecoder.Decode("ᒱᓎᓊᓕᓝᓑᒉᒏᒉᒹᓎᓛᓜᓘᓗᓊᓕᒉᒬᓊᓛᓎ"), StringDecoder.Decode("ᒳᓎᓠᓎᓕᓛᓢ"), StringDecoder.Decode("ᒴᓒᓝᓌᓑᓎᓗ"), StringDecoder.Decode("ᒶᓊᓐᓊᓣᓒᓗᓎᓜ"), StringDecoder.Decode("ᒶᓎᓛᓌᓑᓊᓗᓝᓜ"), StringDecoder.Decode("ᒶᓒᓜᓌᓎᓕᓕᓊᓗᓎᓘᓞᓜ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌᓊᓕᒉᒲᓗᓜᓝᓛᓞᓖᓎᓗᓝᓜ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌᒉᒽᓛᓊᓌᓔᓜ"), StringDecoder.Decode("ᒸᓏᓏᓒᓌᓎᒉᒹᓛᓘᓍᓞᓌᓝᓜ"), StringDecoder.Decode("ᒸᓞᓝᓍᓘᓘᓛᒉᒵᓒᓟᓒᓗᓐ"), StringDecoder.Decode("ᒹᒬᒉᒱᓊᓛᓍᓠᓊᓛᓎ"), StringDecoder.Decode("ᒹᓎᓝᒉᒼᓞᓙᓙᓕᓒᓎᓜ"), StringDecoder.Decode("ᒹᓑᓘᓝᓘ"), StringDecoder.Decode("ᒻᓎᓜᓝᓊᓞᓛᓊᓗᓝᓜ"), StringDecoder.Decode("ᒼᓑᓘᓎᓜ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎ"), StringDecoder.Decode("ᒼᓙᓘᓛᓝᓒᓗᓐᒉᒰᓘᓘᓍᓜ"), StringDecoder.Decode("ᒽᓘᓘᓕᓜ"), StringDecoder.Decode("ᒽᓘᓢᓜ"), StringDecoder.Decode("ᒿᒱᒼ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ"), StringDecoder.Decode("ᓀᓒᓛᓎᓕᓎᓜᓜ"), StringDecoder.Decode("ᓀᓒᓛᓎᓕᓎᓜᓜᒉᒪᓌᓌᓎᓜᓜᓘᓛᓒᓎᓜ") };
    public static string[] UkCategories = new string[] { StringDecoder.Decode("ᒫᓎᓊᓞᓝᓢ"), StringDecoder.Decode("ᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒬᓕᓊᓜᓜᓒᓌᓊᓕ"), StringDecoder.Decode("ᒭᒿᒭ"), StringDecoder.Decode("ᒮᓕᓎᓌᓝᓛᓘᓗᓒᓌᓜ"), StringDecoder.Decode("ᒱᓎᓊᓕᓝᓑᒉᒏᒉᒹᓎᓛᓜᓘᓗᓊᓕᒉᒬᓊᓛᓎ"), StringDecoder.Decode("ᒱᓘᓖᓎᒉᒰᓊᓛᓍᓎᓗ"), StringDecoder.Decode("ᒱᓘᓖᓎᒉᒲᓖᓙᓛᓘᓟᓎᓖᓎᓗᓝ"), StringDecoder.Decode("ᒳᓎᓠᓎᓕᓛᓢ"), StringDecoder.Decode("ᒴᓒᓝᓌᓑᓎᓗ"), StringDecoder.Decode("ᒶᒹᒜᒉᒭᓘᓠᓗᓕᓘᓊᓍᓜ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌᒉᒽᓛᓊᓌᓔᓜ"), StringDecoder.Decode("ᒸᓏᓏᓒᓌᓎᒉᒹᓛᓘᓍᓞᓌᓝᓜ"), StringDecoder.Decode("ᒸᓞᓝᓍᓘᓘᓛᒉᒵᓒᓟᓒᓗᓐ"), StringDecoder.Decode("ᒼᓑᓘᓎᓜ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎᒉᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ"), StringDecoder.Decode("ᒽᓘᓢᓜ"), StringDecoder.Decode("ᒿᒱᒼ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ") };
    public static string[] DeCategories = new string[] { StringDecoder.Decode("ᒪᓞᓝᓘᓖᓘᓝᓒᓟᓎ"), StringDecoder.Decode("ᒫᓎᓊᓞᓝᓢ"), StringDecoder.Decode("ᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒬᓕᓊᓜᓜᓒᓌᓊᓕ"), StringDecoder.Decode("ᒭᒿᒭ"), StringDecoder.Decode("ᒮᓕᓎᓌᓝᓛᓘᓗᓒᓌᓜ"), StringDecoder.Decode("ᒯᓘᓛᓎᓒᓐᓗᒉᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒱᓎᓊᓕᓝᓑᒉᒹᓎᓛᓜᓘᓗᓊᓕᒉᒬᓊᓛᓎ"), StringDecoder.Decode("ᒱᓘᓖᓎᒉᒰᓊᓛᓍᓎᓗ"), StringDecoder.Decode("ᒱᓘᓖᓎᒉᒲᓖᓙᓛᓘᓟᓎᓖᓎᓗᓝ"), StringDecoder.Decode("ᒳᓎᓠᓎᓕᓛᓢ"), StringDecoder.Decode("ᒴᓒᓝᓌᓑᓎᓗ"), StringDecoder.Decode("ᒶᓊᓐᓊᓣᓒᓗᓎᓜ"), StringDecoder.Decode("ᒶᒹᒜᒉᒭᓘᓠᓗᓕᓘᓊᓍᓜ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌᒉᒽᓛᓊᓌᓔᓜ"), StringDecoder.Decode("ᒸᓏᓏᓒᓌᓎᒉᒹᓛᓘᓍᓞᓌᓝᓜ"), StringDecoder.Decode("ᒸᓞᓝᓍᓘᓘᓛᒉᒵᓒᓟᓒᓗᓐ"), StringDecoder.Decode("ᒹᒬᒉᒱᓊᓛᓍᓠᓊᓛᓎ"), StringDecoder.Decode("ᒹᓑᓘᓝᓘ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎᒉᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ"), StringDecoder.Decode("ᒽᓘᓘᓕᓜ"), StringDecoder.Decode("ᒽᓘᓢᓜ"), StringDecoder.Decode("ᒿᒱᒼ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ") };
    public static string[] JpCategories = new string[] { StringDecoder.Decode("ᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒬᓕᓊᓜᓜᓒᓌᓊᓕ"), StringDecoder.Decode("ᒭᒿᒭ"), StringDecoder.Decode("ᒮᓕᓎᓌᓝᓛᓘᓗᓒᓌᓜ"), StringDecoder.Decode("ᒯᓘᓛᓎᓒᓐᓗᒉᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒰᓛᓘᓌᓎᓛᓢ"), StringDecoder.Decode("ᒳᓎᓠᓎᓕᓛᓢ"), StringDecoder.Decode("ᒴᓒᓝᓌᓑᓎᓗ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌᒉᒽᓛᓊᓌᓔᓜ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎ"), StringDecoder.Decode("ᒽᓘᓢᓜ"), StringDecoder.Decode("ᒿᒱᒼ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ") };
    public static string[] FrCategories = new string[] { StringDecoder.Decode("ᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒬᓕᓊᓜᓜᓒᓌᓊᓕ"), StringDecoder.Decode("ᒭᒿᒭ"), StringDecoder.Decode("ᒯᓘᓛᓎᓒᓐᓗᒉᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌᒉᒽᓛᓊᓌᓔᓜ"), StringDecoder.Decode("ᒳᓎᓠᓎᓕᓛᓢ"), StringDecoder.Decode("ᒸᓏᓏᓒᓌᓎᒉᒹᓛᓘᓍᓞᓌᓝᓜ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎᒉᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ"), StringDecoder.Decode("ᒽᓘᓢᓜ"), StringDecoder.Decode("ᒿᒱᒼ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ") };
    public static string[] CaCategories = new string[] { StringDecoder.Decode("ᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒬᓕᓊᓜᓜᓒᓌᓊᓕ"), StringDecoder.Decode("ᒭᒿᒭ"), StringDecoder.Decode("ᒮᓕᓎᓌᓝᓛᓘᓗᓒᓌᓜ"), StringDecoder.Decode("ᒯᓘᓛᓎᓒᓐᓗᒉᒫᓘᓘᓔᓜ"), StringDecoder.Decode("ᒶᓞᓜᓒᓌ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎ"), StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎᒉᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ"), StringDecoder.Decode("ᒽᓘᓢᓜ"), StringDecoder.Decode("ᒿᒱᒼ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘ"), StringDecoder.Decode("ᒿᓒᓍᓎᓘᒉᒰᓊᓖᓎᓜ") };

    /// <summary>
    /// Starts from a fixed decoded culture name. Only ApplySite replaces it, so GetSite alone does
    /// not change it.
    /// </summary>
    private static IFormatProvider formatProvider = new CultureInfo(StringDecoder.Decode("ᓎᓗᒖᒾᒼ"), true);
    /// <summary>
    /// Serialises every download and guards lastDownload, so concurrent lookups cannot break the
    /// spacing between requests.
    /// </summary>
    private static object downloadLock = new object();
    /// <summary>
    /// MinValue makes the first elapsed time huge, so the first download never sleeps.
    /// </summary>
    private static DateTime lastDownload = DateTime.MinValue;
    private static TimeSpan minDownloadInterval = TimeSpan.FromSeconds(1d);
    private static AmazonSearch.eAmazonSite currentSite = AmazonSearch.eAmazonSite.US;
    /// <summary>
    /// Default category until ApplyLocale replaces it. Nothing here checks it against the current
    /// site's category list.
    /// </summary>
    private static string currentCategory = StringDecoder.Decode("ᒫᓘᓘᓔᓜ");

    /// <summary>
    /// On the first call, while the settings flag is unset, the site is derived from the saved eBay
    /// site code and the flag is set. Later calls return currentSite, which may have changed
    /// through ApplySite. This path does not update formatProvider.
    /// </summary>
    public static AmazonSearch.eAmazonSite GetSite()
    {
        ProspectorSettings settings = ProspectorSettings.GetInstance();
        if (!settings.AmazonSiteSet)
        {
            currentSite = ToAmazonSite(settings.Site);
            settings.AmazonSiteSet = true;
        }
        return currentSite;
    }

    /// <summary>
    /// Changes the current site and rebuilds the format provider from a Windows locale identifier
    /// (LCID) chosen for that site. The second CultureInfo argument lets user overrides of that
    /// culture's settings apply.
    /// </summary>
    public static void ApplySite(AmazonSearch.eAmazonSite site)
    {
        currentSite = site;
        int cultureId;
        switch (currentSite)
        {
            case AmazonSearch.eAmazonSite.CA:
                cultureId = 4105;
                break;
            case AmazonSearch.eAmazonSite.FR:
                cultureId = 1036;
                break;
            case AmazonSearch.eAmazonSite.DE:
                cultureId = 1031;
                break;
            case AmazonSearch.eAmazonSite.JP:
                cultureId = 1041;
                break;
            case AmazonSearch.eAmazonSite.UK:
                cultureId = 2057;
                break;
            case AmazonSearch.eAmazonSite.US:
            // Any enum value not listed falls back to the same LCID as US.
            default:
                cultureId = 1033;
                break;
        }
        formatProvider = new CultureInfo(cultureId, true);
    }

    public static string GetCategory()
    {
        return currentCategory;
    }

    /// <summary>
    /// Only stores the category. Its argument is not checked against SiteCategories.
    /// </summary>
    public static void ApplyLocale(string category)
    {
        currentCategory = category;
    }

    public static IFormatProvider FormatProvider
    {
        get
        {
            return formatProvider;
        }
    }

    /// <summary>
    /// Builds a new six-element array on each read, so callers may change the result freely.
    /// </summary>
    public static string[] SiteNames
    {
        get
        {
            string[] names = new string[6];
            names[0] = StringDecoder.Decode("ᒬᓊᓗᓊᓍᓊᒉᒑᒬᒪᒒ");
            names[1] = StringDecoder.Decode("ᒯᓛᓊᓗᓌᓎᒉᒑᒯᒻᒒ");
            names[2] = StringDecoder.Decode("ᒰᓎᓛᓖᓊᓗᓢᒉᒑᒭᒮᒒ");
            names[3] = StringDecoder.Decode("ᒳᓊᓙᓊᓗᒉᒑᒳᒹᒒ");
            names[4] = StringDecoder.Decode("ᒾᓗᓒᓝᓎᓍᒉᒴᓒᓗᓐᓍᓘᓖᒉᒑᒾᒴᒒ");
            names[5] = StringDecoder.Decode("ᒾᓗᓒᓝᓎᓍᒉᒼᓝᓊᓝᓎᓜᒉᒑᒾᒼᒒ");
            return names;
        }
    }

    /// <summary>
    /// Does the same mapping as CategoriesFor, but for currentSite. An unlisted site value gets the
    /// US list.
    /// </summary>
    public static string[] SiteCategories
    {
        get
        {
            switch (currentSite)
            {
                case AmazonSearch.eAmazonSite.CA:
                    return CaCategories;
                case AmazonSearch.eAmazonSite.FR:
                    return FrCategories;
                case AmazonSearch.eAmazonSite.DE:
                    return DeCategories;
                case AmazonSearch.eAmazonSite.JP:
                    return JpCategories;
                case AmazonSearch.eAmazonSite.UK:
                    return UkCategories;
                case AmazonSearch.eAmazonSite.US:
                default:
                    return UsCategories;
            }
        }
    }

    public static string[] CategoriesFor(AmazonSearch.eAmazonSite site)
    {
        switch (site)
        {
            case AmazonSearch.eAmazonSite.CA:
                return CaCategories;
            case AmazonSearch.eAmazonSite.FR:
                return FrCategories;
            case AmazonSearch.eAmazonSite.DE:
                return DeCategories;
            case AmazonSearch.eAmazonSite.JP:
                return JpCategories;
            case AmazonSearch.eAmazonSite.UK:
                return UkCategories;
            case AmazonSearch.eAmazonSite.US:
            default:
                return UsCategories;
        }
    }

    /// <summary>
    /// Linear search that uses ordinal, case-sensitive string.Equals. It returns the first matching
    /// index, or -1 when no entry matches or the array is empty. A null value matches a null entry,
    /// and a null array throws.
    /// </summary>
    public static int IndexOfValue(string[] values, string value)
    {
        for (int index = 0; index < values.Length; index++)
        {
            if (string.Equals(values[index], value))
            {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns true with the response text in result when the download succeeds. It returns false
    /// after logging when the request cannot be built or the download throws. The keywords argument
    /// is used only for non-ASIN code types, where it becomes a request parameter instead of search
    /// text.
    /// </summary>
    public static bool TryDownloadSearch(AmazonSearch.eAmazonProductCodeType codeType, string itemId, AmazonSearch.eAmazonSite site, string keywords, int page, out string result)
    {
        // result is assigned before any step can fail, so the out parameter is set on every return
        // path.
        result = StringDecoder.Decode("");
        try
        {
            string webHost;
            string serviceHost;
            string associateTag;
            GetSiteSettings(site, out webHost, out serviceHost, out associateTag);
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            parameters[StringDecoder.Decode("ᒪᓜᓜᓘᓌᓒᓊᓝᓎᒽᓊᓐ")] = associateTag;
            parameters[StringDecoder.Decode("ᒬᓘᓗᓍᓒᓝᓒᓘᓗ")] = StringDecoder.Decode("ᒪᓕᓕ");
            parameters[StringDecoder.Decode("ᒲᓝᓎᓖᒲᓍ")] = itemId;
            parameters[StringDecoder.Decode("ᒸᓙᓎᓛᓊᓝᓒᓘᓗ")] = StringDecoder.Decode("ᒲᓝᓎᓖᒵᓘᓘᓔᓞᓙ");
            parameters[StringDecoder.Decode("ᒻᓎᓜᓙᓘᓗᓜᓎᒰᓛᓘᓞᓙ")] = StringDecoder.Decode("ᒲᓖᓊᓐᓎᓜᒕᒸᓏᓏᓎᓛᒼᓞᓖᓖᓊᓛᓢᒕᒼᓖᓊᓕᓕ");
            parameters[StringDecoder.Decode("ᒼᓎᓛᓟᓒᓌᓎ")] = StringDecoder.Decode("ᒪᓀᒼᒮᒬᓘᓖᓖᓎᓛᓌᓎᒼᓎᓛᓟᓒᓌᓎ");
            parameters[StringDecoder.Decode("ᒼᓞᓋᓜᓌᓛᓒᓙᓝᓒᓘᓗᒲᓍ")] = StringDecoder.Decode("ᒙᒙᒳᒫᒴᒷᒼᒠᒝᒻᒙᒬᒝᓂᓀᒮᒛᒱᒻᒛ");
            // ASIN lookups send only the id type. The other code types also need the stripped
            // keywords parameter below.
            if (codeType == AmazonSearch.eAmazonProductCodeType.ASIN)
            {
                parameters[StringDecoder.Decode("ᒲᓍᒽᓢᓙᓎ")] = StringDecoder.Decode("ᒪᒼᒲᒷ");
            }
            else
            {
                string idType;
                if (codeType == AmazonSearch.eAmazonProductCodeType.EAN)
                {
                    // For EAN, Japan uses a different decoded id-type value from every other site.
                    idType = site == AmazonSearch.eAmazonSite.JP ? StringDecoder.Decode("ᒳᒪᒷ") : StringDecoder.Decode("ᒮᒪᒷ");
                }
                else
                {
                    // For other code types, the enum member name is sent exactly as written.
                    idType = codeType.ToString();
                }
                parameters[StringDecoder.Decode("ᒲᓍᒽᓢᓙᓎ")] = idType;
                // Two decoded characters are removed from keywords. For example, if they were "&"
                // and " ", then "Home & Garden" would become "HomeGarden". A null keywords value
                // throws here, and the outer catch logs it and returns false.
                string searchIndex = keywords.Replace(StringDecoder.Decode("ᒏ"), StringDecoder.Decode(""));
                searchIndex = searchIndex.Replace(StringDecoder.Decode("ᒉ"), StringDecoder.Decode(""));
                parameters[StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒲᓗᓍᓎᓡ")] = searchIndex;
            }
            // Page 1 is the default, so the page parameter is added only for later pages. A zero
            // or negative page is treated the same as page 1.
            if (page > 1)
            {
                parameters[StringDecoder.Decode("ᒲᓝᓎᓖᒹᓊᓐᓎ")] = page.ToString();
            }
            UrlBuilder2 urlBuilder = new UrlBuilder2(StringDecoder.Decode("ᒚᒳᒿᒢᒜᒼᒹᒯᒯᓁᒿᓂᒟᒛᒟᒹᒪᒜᒙᒛ"), StringDecoder.Decode("ᒴᓑᓃᒬᓏᓠᒚᒙᒱᒙᓔᒛᒵᓂᒷᒼᓎᒜᓕᓞᓞᒝᒝᓝᓀᒟᒻᓊᓚᓡᓌᒝᒘᓂᓣᒚᒽᒬᒰᒫ"), serviceHost);
            // Signing happens before the lock is taken, so only the network call and the timing
            // check are serialised.
            string url = urlBuilder.Sign(parameters);
            lock (downloadLock)
            {
                // Elapsed time is measured from the end of the previous download, because
                // lastDownload is stamped in finally. For example, if the last call finished 400
                // ms ago, the wait is 1000 - 400 = 600 ms.
                TimeSpan elapsed = DateTime.Now - lastDownload;
                if (elapsed < minDownloadInterval)
                {
                    TimeSpan wait = minDownloadInterval - elapsed;
                    // The value logged is the elapsed time, not the length of the sleep.
                    Logger.LogDebug(string.Format(StringDecoder.Decode("ᒲᓝᓎᓖᒵᓘᓘᓔᓞᓙᒣᒉᓜᓕᓎᓎᓙᓒᓗᓐᒉᓏᓘᓛᒉᓤᒙᓦᒉᓖᓜᓎᓌᓜ"), elapsed.TotalMilliseconds));
                    Thread.Sleep(wait);
                }
                try
                {
                    Logger.LogDebug(string.Format(StringDecoder.Decode("ᒶᓊᓔᓒᓗᓐᒉᒲᓝᓎᓖᒵᓘᓘᓔᓞᓙᒉᓌᓊᓕᓕᒉᓏᓘᓛᒉᓤᒙᓦᒉᓘᓗᒉᓤᒚᓦ"), itemId, site));
                    // A new WebClient is made for each call. DownloadString blocks while the lock
                    // is held, so other lookups queue behind it.
                    WebClient client = new WebClient();
                    result = client.DownloadString(url);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogError(StringDecoder.Decode("ᒲᓝᓎᓖᒵᓘᓘᓔᓞᓙᒣᒉ") + ex.Message);
                    return false;
                }
                finally
                {
                    // The timestamp is updated on failure too, so a failed request still delays
                    // the next one by the full interval.
                    lastDownload = DateTime.Now;
                }
            }
        }
        catch (Exception ex)
        {
            // Catches failures outside the download, such as site settings or signing, and logs
            // the full exception text rather than just the message.
            Logger.LogError(StringDecoder.Decode("ᒲᓝᓎᓖᒵᓘᓘᓔᓞᓙᒛᒣᒉ") + ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// Several eBay site codes collapse onto one site: both Canada codes go to CA, and Austria,
    /// Germany and Switzerland go to DE. No code maps to JP, so every unlisted code, including any
    /// Japanese one, gives US.
    /// </summary>
    public static AmazonSearch.eAmazonSite ToAmazonSite(SiteCodeType siteCode)
    {
        switch (siteCode)
        {
            case SiteCodeType.Canada:
            case SiteCodeType.CanadaFrench:
                return AmazonSearch.eAmazonSite.CA;
            case SiteCodeType.France:
                return AmazonSearch.eAmazonSite.FR;
            case SiteCodeType.Austria:
            case SiteCodeType.Germany:
            case SiteCodeType.Switzerland:
                return AmazonSearch.eAmazonSite.DE;
            case SiteCodeType.UK:
                return AmazonSearch.eAmazonSite.UK;
            default:
                return AmazonSearch.eAmazonSite.US;
        }
    }

    /// <summary>
    /// France and Germany share EUR. Unlisted sites fall back to USD, matching the US default used
    /// elsewhere.
    /// </summary>
    public static CurrencyCodeType CurrencyFor(AmazonSearch.eAmazonSite site)
    {
        switch (site)
        {
            case AmazonSearch.eAmazonSite.CA:
                return CurrencyCodeType.CAD;
            case AmazonSearch.eAmazonSite.FR:
            case AmazonSearch.eAmazonSite.DE:
                return CurrencyCodeType.EUR;
            case AmazonSearch.eAmazonSite.JP:
                return CurrencyCodeType.JPY;
            case AmazonSearch.eAmazonSite.UK:
                return CurrencyCodeType.GBP;
            case AmazonSearch.eAmazonSite.US:
            default:
                return CurrencyCodeType.USD;
        }
    }

    /// <summary>
    /// Reads the settings for currentSite. BuildMessage depends on this, so its links follow the
    /// last ApplySite or GetSite result.
    /// </summary>
    internal static void GetSiteSettings(out string webHost, out string serviceHost, out string associateTag)
    {
        GetSiteSettings(currentSite, out webHost, out serviceHost, out associateTag);
    }

    /// <summary>
    /// Each branch assigns all three out values and returns, and the default branch gives unlisted
    /// site values the US settings.
    /// </summary>
    private static void GetSiteSettings(AmazonSearch.eAmazonSite site, out string webHost, out string serviceHost, out string associateTag)
    {
        switch (site)
        {
            case AmazonSearch.eAmazonSite.CA:
                webHost = StringDecoder.Decode("ᓠᓠᓠᒗᓊᓖᓊᓣᓘᓗᒗᓌᓊ");
                serviceHost = StringDecoder.Decode("ᓎᓌᓜᒗᓊᓖᓊᓣᓘᓗᓊᓠᓜᒗᓌᓊ");
                associateTag = StringDecoder.Decode("ᓖᓘᓡᓙᓛᓘᒖᒛᒙ");
                return;
            case AmazonSearch.eAmazonSite.FR:
                webHost = StringDecoder.Decode("ᓠᓠᓠᒗᓊᓖᓊᓣᓘᓗᒗᓏᓛ");
                serviceHost = StringDecoder.Decode("ᓎᓌᓜᒗᓊᓖᓊᓣᓘᓗᓊᓠᓜᒗᓏᓛ");
                associateTag = StringDecoder.Decode("ᓖᓘᓡᓙᓛᓘᒖᒛᒚ");
                return;
            case AmazonSearch.eAmazonSite.DE:
                webHost = StringDecoder.Decode("ᓠᓠᓠᒗᓊᓖᓊᓣᓘᓗᒗᓍᓎ");
                serviceHost = StringDecoder.Decode("ᓎᓌᓜᒗᓊᓖᓊᓣᓘᓗᓊᓠᓜᒗᓍᓎ");
                associateTag = StringDecoder.Decode("ᓖᓘᓡᓙᓛᓘᒙᓍᒖᒛᒚ");
                return;
            case AmazonSearch.eAmazonSite.JP:
                webHost = StringDecoder.Decode("ᓠᓠᓠᒗᓊᓖᓊᓣᓘᓗᒗᓌᓘᒗᓓᓙ");
                serviceHost = StringDecoder.Decode("ᓎᓌᓜᒗᓊᓖᓊᓣᓘᓗᓊᓠᓜᒗᓓᓙ");
                associateTag = StringDecoder.Decode("ᓖᓘᓡᓙᓛᓘᒖᒛᒛ");
                return;
            case AmazonSearch.eAmazonSite.UK:
                webHost = StringDecoder.Decode("ᓠᓠᓠᒗᓊᓖᓊᓣᓘᓗᒗᓌᓘᒗᓞᓔ");
                serviceHost = StringDecoder.Decode("ᓎᓌᓜᒗᓊᓖᓊᓣᓘᓗᓊᓠᓜᒗᓌᓘᒗᓞᓔ");
                associateTag = StringDecoder.Decode("ᓖᓘᓡᓙᓛᓘᒙᒞᒖᒛᒚ");
                return;
            case AmazonSearch.eAmazonSite.US:
            default:
                webHost = StringDecoder.Decode("ᓠᓠᓠᒗᓊᓖᓊᓣᓘᓗᒗᓌᓘᓖ");
                serviceHost = StringDecoder.Decode("ᓎᓌᓜᒗᓊᓖᓊᓣᓘᓗᓊᓠᓜᒗᓌᓘᓖ");
                associateTag = StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒖᒛᒙ");
                return;
        }
    }
}
