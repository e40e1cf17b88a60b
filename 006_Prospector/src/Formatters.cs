/*
 * Keeps one shared, static set of result formatters and their configurations for the results
 * panel. Initialize first sets up ListingFormatter's shared lists. It then loads each of the three
 * configurations by key, wraps each in its renderer or formatter, and selects the active format
 * from the settings. The config setters and RegisterConfigs work on these fields, so Initialize
 * must run before either is used.
 */
using System.Windows.Forms;

using ZalvoTra;

/// <summary>
/// Holds the formatters used by the results display panel to build the
/// html to be displayed, one for each formatting scheme.
/// </summary>
internal partial class Formatters 
{
    /// <summary>
    /// The formatter in use, exposed through CurrentFormatter and switched by SelectFormat.
    /// </summary>
    private static ListingFormatter currentFormatter;
    private static ListingRenderer listRenderer;
    private static TileResultFormatter tileFormatter;
    private static ReportFormatter reportFormatter;
    private static ResultFormatterListCfg listConfig;
    private static ResultFormatterTileCfg tileConfig;
    private static ResultFormatterReportCfg reportConfig;

    internal static void Initialize(ProspectorSettings settings, WatchList watchList, HideList hideList, NotesList notesList,
        HighlightList highlightList, BidList bidList, string first, string second)
    {
        ListingFormatter.Initialize(settings, watchList, hideList, notesList, highlightList, bidList, first, second);

        // Each config is loaded before its renderer or formatter because the constructor takes it.
        // RegisterConfigs reuses the same three keys.
        listConfig = ResultFormatterListCfg.Load(StringDecoder.Decode("ᓏᓕᒗᓌᓏᓐ"));
        listRenderer = new ListingRenderer(listConfig);

        tileConfig = ResultFormatterTileCfg.Load(StringDecoder.Decode("ᓏᓝᒗᓌᓏᓐ"));
        tileFormatter = new TileResultFormatter(tileConfig);

        reportConfig = ResultFormatterReportCfg.Load(StringDecoder.Decode("ᓏᓛᒗᓌᓏᓐ"));
        reportFormatter = new ReportFormatter(reportConfig);

        // Runs last so that whichever formatter is selected already holds its loaded config.
        SelectFormat(settings.ResultFormat);
    }

    internal static ItemState CurrentState 
    {
        get
        {
            return currentState;
        }
    }

    internal static ListingFormatter CurrentFormatter 
    {
        get
        {
            return currentFormatter;
        }
    }

    internal static ResultFormatterListCfg ListConfig 
    {
        get
        {
            return listConfig;
        }
        set
        {
            // Besides storing the new config, the setter pushes it into the live renderer so later
            // output uses it. Called before Initialize, listRenderer is still null and this
            // throws.
            listConfig = value;
            listRenderer.FormatterConfig = listConfig;
        }
    }

    internal static ResultFormatterTileCfg TileConfig 
    {
        get
        {
            return tileConfig;
        }
        set
        {
            tileConfig = value;
            tileFormatter.FormatterConfig = tileConfig;
        }
    }

    internal static ResultFormatterReportCfg ReportConfig 
    {
        get
        {
            return reportConfig;
        }
        set
        {
            reportConfig = value;
            reportFormatter.FormatterConfig = reportConfig;
        }
    }

    /// <summary>
    /// Applies each config currently held, not the one first loaded, under the same key and type it
    /// was loaded with.
    /// </summary>
    internal static void RegisterConfigs()
    {
        listConfig.ApplySetting(typeof(ResultFormatterListCfg), StringDecoder.Decode("ᓏᓕᒗᓌᓏᓐ"));
        tileConfig.ApplySetting(typeof(ResultFormatterTileCfg), StringDecoder.Decode("ᓏᓝᒗᓌᓏᓐ"));
        reportConfig.ApplySetting(typeof(ResultFormatterReportCfg), StringDecoder.Decode("ᓏᓛᒗᓌᓏᓐ"));
    }
}
