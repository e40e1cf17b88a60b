using ZalvoTra;

/// <summary>
/// The rest of Formatters: which of the three formats (List, Tile, Report) the result pages use.
/// </summary>
internal partial class Formatters
{
    /// <summary>the formats, in the order of settings.ResultFormat and of the options dialog's format list</summary>
    internal enum ItemState { List, Tile, Report }

    private static ItemState currentState = ItemState.List;

    /// <summary>the formatter of the current format</summary>
    internal static ListingFormatter Instance { get { return currentFormatter; } }

    internal static ListingFormatter GetListFormatter() { return listRenderer; }

    internal static int GetResultFormat() { return (int)currentState; }

    internal static void SetMode(ItemState state)
    {
        currentState = state;
        switch (state)
        {
            case ItemState.Tile: currentFormatter = tileFormatter; break;
            case ItemState.Report: currentFormatter = reportFormatter; break;
            default: currentState = ItemState.List; currentFormatter = listRenderer; break;
        }
    }

    private static void SelectFormat(int format) { SetMode((ItemState)format); }
}
