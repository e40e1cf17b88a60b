using System;
using System.Collections;
using System.Text;

using ZalvoTra;

/// <summary>
/// Common base of the result formatters (list, tile, report): builds the html of a range of
/// listings for the pages of the local web server, and holds the lists the pages show
/// (watched, hidden, notes, highlights, bids).
/// </summary>
internal abstract class ListingFormatter
{
    internal enum SortColumn { Price, Bids, Start, End }
    internal enum SortDetail { ItemId, Price, Start, End }

    private const string NewListingsPage = "Latest Listings";

    private static ProspectorSettings settings;
    private static WatchList watchList;
    private static HideList hideList;
    private static NotesList notesList;
    private static HighlightList highlightList;
    private static BidList bidList;
    private static string baseUrl = "";

    private ResultFormatterCfg config;

    protected ListingFormatter(ResultFormatterCfg cfg)
    {
        config = cfg;
    }

    internal static void Initialize(ProspectorSettings prefs, WatchList watched, HideList hidden, NotesList notes,
        HighlightList highlights, BidList bids, string url, string marker)
    {
        settings = prefs;
        watchList = watched;
        hideList = hidden;
        notesList = notes;
        highlightList = highlights;
        bidList = bids;
        baseUrl = url;
    }

    internal static ProspectorSettings Prospector { get { return settings; } }
    internal static HighlightList HighlightedItems { get { return highlightList; } }
    internal static NotesList ItemNotes { get { return notesList; } }
    internal static BidList BidLedger { get { return bidList; } }

    protected ResultFormatterCfg Config { get { return config; } }

    internal ResultFormatterCfg FormatterConfig
    {
        get { return config; }
        set { config = value; }
    }

    /// <summary>the options were changed in the options dialog since they were loaded</summary>
    internal bool IsDirty() { return config.GetIsCustomized(); }

    /// <summary>
    /// Appends the html of items[nStart..nEnd] of the page sPgName; the items shown are added to displayedItems
    /// </summary>
    internal void Format(StringBuilder sb, string sPgName, ResultPage rp, ArrayList items, int nStart, int nEnd,
        bool bAddSortLinks, bool bShowHide, ResultPage.eThumbnails thumbnails, bool bHideBidders,
        ref int nCounter, ref ArrayList displayedItems)
    {
        if (displayedItems == null)
            displayedItems = new ArrayList();
        bool bNewListingsPg = sPgName != null && sPgName.StartsWith(NewListingsPage);
        object iterState = null;
        PreIterate(sb, sPgName, rp, items, nStart, nEnd, bAddSortLinks, bShowHide, thumbnails, ref iterState);
        Iterate(sb, sPgName, bNewListingsPg, rp, items, nStart, nEnd, bShowHide, thumbnails, bHideBidders,
            ref nCounter, ref displayedItems, ref iterState);
        PostIterate(sb);
    }

    protected abstract void PreIterate(StringBuilder sb, string sPgName, ResultPage rp, ArrayList items, int nStart, int nEnd,
        bool bAddSortLinks, bool bShowHide, ResultPage.eThumbnails thumbnails, ref object iterState);

    protected abstract void Iterate(StringBuilder sb, string sPgName, bool bNewListingsPg, ResultPage rp, ArrayList items,
        int nStart, int nEnd, bool bShowHide, ResultPage.eThumbnails thumbnails, bool bHideBidders,
        ref int nCounter, ref ArrayList displayedItems, ref object iterState);

    protected virtual void PostIterate(StringBuilder sb) { }

    /// <summary>hidden items are left out unless the page shows them</summary>
    internal static bool IsItemVisible(eBayItem item, bool bShowHide)
    {
        return bShowHide || hideList == null || !hideList.IsHidden(item.ItemID);
    }

    protected string FormatTime(DateTime dt)
    {
        return TextFormatter.FormatTime(dt, config.TimeFormat);
    }

    internal static string FormatCountdown(DateTime end)
    {
        return TextFormatter.FormatCountdown(end);
    }

    /// <summary>a column heading that sorts the page by that column, the other way round when it is already sorted by it</summary>
    internal static string BuildLinkTag(SortColumn column, string sPgName, ResultPage rp, string label)
    {
        if (rp == null)
            return label;
        ResultPage.SortEnum asc, desc;
        switch (column)
        {
            case SortColumn.Price: asc = ResultPage.SortEnum.PriceAscending; desc = ResultPage.SortEnum.PriceDescending; break;
            case SortColumn.Bids: asc = ResultPage.SortEnum.BidsAscending; desc = ResultPage.SortEnum.BidsDescending; break;
            case SortColumn.Start: asc = ResultPage.SortEnum.StartAscending; desc = ResultPage.SortEnum.StartDescending; break;
            default: asc = ResultPage.SortEnum.EndAscending; desc = ResultPage.SortEnum.EndDescending; break;
        }
        ResultPage.SortEnum current = rp.PrimarySortOrder;
        ResultPage.SortEnum next = current == asc ? desc : asc;
        int pack = ResultPage.PackSettings(true, rp.ShowReducedImages, next, rp.OptimizeSubtractiveSearching, rp.UseSubtractiveAsTarget);
        string arrow = current == asc ? "&nbsp;&uarr;" : current == desc ? "&nbsp;&darr;" : "";
        return string.Format("<a href=\"{0}&{1}={2}\">{3}</a>{4}", HtmlMinifier.EncodeText(rp.BuildPageUrl()),	// the page's full address
            rp.rpid, pack, label, arrow);
    }

    internal static string BuildLinkTag(SortDetail detail, string sPgName, ResultPage rp, string label)
    {
        return BuildLinkTag((SortColumn)(int)detail, sPgName, rp, label) + "&nbsp; ";
    }

    internal static string GetUnfetchedWarning(ResultPage rp)
    {
        Search search = rp as Search;
        if (settings == null || !settings.WarnIfPagesUnfetched || search == null
            || search.EnableState != Search.eEnableState.UpdatedWithOverflow)
            return "";
        return "Not all listings of this search were fetched: narrow the search to see the rest.";
    }

    protected static void WarnIfPagesUnfetched(StringBuilder sb, ResultPage rp)
    {
        string warning = GetUnfetchedWarning(rp);
        if (warning.Length > 0)
            sb.AppendFormat("<p><small>{0}</small></p>", warning);
    }

    protected static void AppendSearchErrors(StringBuilder sb, ResultPage rp)
    {
        if (rp != null && rp.HaveErrors)
            sb.AppendFormat("<p><small><font color=\"red\">{0}</font></small></p>", rp.GetErrors(true));
    }

    /// <summary>marks a new listing, except on the new listings page where all are new</summary>
    protected static void AddHtml_NewListing(StringBuilder sb, bool bNewListingsPg, ResultPage rp, eBayItem item)
    {
        if (!bNewListingsPg && rp != null && rp.NewListings.Contains(item))
            sb.Append("<b><font color=\"red\">New</font></b>&nbsp;");
    }

    // the source marks after the title: PayPal, Half.com, RSS, Amazon, captured link
    internal static void AppendScriptOne(StringBuilder sb) { AppendMark(sb, "PayPal"); }
    internal static void AppendScriptTwo(StringBuilder sb) { AppendMark(sb, "Half.com"); }
    internal static void AppendScriptThree(StringBuilder sb) { AppendMark(sb, "RSS"); }
    internal static void AppendScriptFour(StringBuilder sb) { AppendMark(sb, "Amazon"); }
    internal static void AppendScriptFive(StringBuilder sb) { AppendMark(sb, "Link"); }

    private static void AppendMark(StringBuilder sb, string mark)
    {
        sb.AppendFormat("&nbsp;<small>[{0}]</small>", mark);
    }

    /// <summary>the current price, with the buy it now price of an auction that still has one</summary>
    internal static void AppendPriceInfo(StringBuilder sb, eBayItem item)
    {
        sb.Append(Currency.FormatAmount(item.GetCurrencyCode(), item.CurrentPriceAmount(), true));
        if (!item.IsFixedPrice() && item.BuyItNowPrice != null && item.BuyItNowPrice.Value > 0 && item.GetBidCount() == 0)
            sb.AppendFormat("<br>BIN {0}", Currency.FormatAmount(item.GetCurrencyCode(), item.BuyItNowPrice.Value, true));
    }

    internal static string FormatBidSummary(Bid bid, eBayItem item)
    {
        return string.Format("{0} ({1})", Currency.FormatAmount(item.GetCurrencyCode(), bid.MaxBid, true), bid.getStatus());
    }

    /// <summary>the seller with his feedback</summary>
    internal static string GetItemDetails(eBayItem item)
    {
        StringBuilder sb = new StringBuilder(HtmlMinifier.EncodeText(item.SellerUserId()));
        if (item.HasFeedbackScore())
            sb.AppendFormat(" ({0})", item.GetFeedbackScore());
        if (item.HasPositiveFeedbackPercent())
            sb.AppendFormat(" {0}", item.PositiveFeedbackText());
        return sb.ToString();
    }

    internal static string FormatSeller(eBayItem item) { return GetItemDetails(item); }

    internal static string GetItemDescription(eBayItem item) { return item.GetAmazonOrSpecificText(true); }

    /// <summary>
    /// the item's action links: watch and hide boxes, bid, notes and preview; each calls the local server (?fn=..&amp;id=..)
    /// </summary>
    internal static void AppendItemIcons(StringBuilder sb, ResultFormatterCfg cfg, string width, string sPgName, bool bShowHideBox,
        eBayItem item, int rowNum)
    {
        string id = item.ItemID;
        sb.AppendFormat("<table width=\"{0}\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr><td class=\"details\"><a name=\"r{1}\"></a>", width, rowNum);
        if (cfg.ShowWatchCheckbox)
            AppendAction(sb, "w", id, "Watch", Box(watchList != null && watchList.ContainsItem(id)) + "Watch");
        if (cfg.ShowHideCheckbox && bShowHideBox)
            AppendAction(sb, "h", id, "Hide", Box(hideList != null && hideList.IsHidden(id)) + "Hide");
        if (cfg.ShowBidIcon)
            AppendAction(sb, "b", id, "Bid or snipe", "Bid");
        if (cfg.ShowNotesIcon)
            AppendAction(sb, "n", id, notesList != null ? HtmlMinifier.EncodeText(notesList.GetNote(id)) : "", "Notes");
        if (cfg.ShowPreviewIcon)
            AppendAction(sb, "p", id, "Preview", "Preview");
        sb.Append("</td></tr></table>");
    }

    private static string Box(bool isChecked)
    {
        return isChecked ? "<input type=\"checkbox\" checked>" : "<input type=\"checkbox\">";
    }

    private static void AppendAction(StringBuilder sb, string fn, string id, string title, string text)
    {
        sb.AppendFormat("<a href=\"{0}?fn={1}&id={2}\" title=\"{3}\">{4}</a>&nbsp;", baseUrl, fn, id, title, text);
    }
}
