using System;
using System.Globalization;

using ZalvoTra;

/// <summary>
/// The time texts of the result pages: end/start times and the time left
/// </summary>
internal static class TextFormatter
{
    private static ProspectorSettings settings;

    /// <summary>clock: the scheduler that keeps SiteContext's offset to eBay's clock up to date</summary>
    internal static void Initialize(ProspectorSettings prefs, RefreshScheduler clock)
    {
        settings = prefs;
    }

    /// <summary>now on eBay's clock when the clock is synchronized (the offset's part under the hour; the rest is the time zone)</summary>
    internal static DateTime Now()
    {
        return settings != null && settings.SyncClock ? DateTime.Now - SiteContext.TimeZoneCorrection : DateTime.Now;
    }

    internal static string FormatTime(DateTime dt, ResultFormatterCfg.eTimeFormat format)
    {
        string pattern = format == ResultFormatterCfg.eTimeFormat.Fmt12Hr ? "MMM-dd-yy h:mm tt" : "MMM-dd-yy HH:mm";
        return dt.ToString(pattern, CultureInfo.InvariantCulture).Replace(" ", "&nbsp;");
    }

    /// <summary>the time left until end, "Ended" once it is past</summary>
    internal static string FormatCountdown(DateTime end)
    {
        TimeSpan left = end - Now();
        if (left <= TimeSpan.Zero)
            return "Ended";
        if (left.TotalDays >= 1)
            return string.Format("{0}d&nbsp;{1}h&nbsp;{2}m", left.Days, left.Hours, left.Minutes);
        if (left.TotalHours >= 1)
            return string.Format("{0}h&nbsp;{1}m", left.Hours, left.Minutes);
        return string.Format("<font color=\"red\">{0}m&nbsp;{1}s</font>", left.Minutes, left.Seconds);
    }
}
