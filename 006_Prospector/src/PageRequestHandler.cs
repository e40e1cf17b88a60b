/// <summary>
/// Turns a requested page key plus query parameters into either rendered page bytes or a list of
/// listings. Three fixed keys go to the watch list, each picking a different item range. Every
/// other key goes through FindPage, which either builds a fresh page from the prospector or returns
/// a stored one from the search tree, latestListings or rpPages. The two sorted lists and the other
/// collaborators come in through the constructor, and this class only reads them. BuildMissingPage
/// builds a page string that embeds the escaped key.
/// </summary>
internal class PageRequestHandler
{
    private ZalvoTra.Prospector prospector;
    private ZalvoTra.ProspectorSettings settings;
    private SearchTreeView searchTreeView;
    private ZalvoTra.WatchList watchList;
    private System.Collections.SortedList latestListings;
    private System.Collections.SortedList rpPages;
    public PageRequestHandler(ZalvoTra.Prospector prospector, ZalvoTra.ProspectorSettings prefs, SearchTreeView searchTreeView, ZalvoTra.WatchList watchList, System.Collections.SortedList latestListings, System.Collections.SortedList rpPages)
    {
        this.prospector = prospector;
        settings = prefs;
        this.searchTreeView = searchTreeView;
        this.watchList = watchList;
        this.latestListings = latestListings;
        this.rpPages = rpPages;
    }
    /// <summary>
    /// Returns false only when the key is none of the three watch-list keys and FindPage yields
    /// null; in that case c is left unchanged. Page text is turned into bytes with the encoding
    /// from SiteContext.
    /// </summary>
    public bool TryGetBytes(string a, System.Collections.Specialized.ListDictionary b, ref byte[] c)
    {
        System.Text.Encoding e = SiteContext.GetTextEncoding();
        ZalvoTra.SearchPage f;
        if (a == StringDecoder.Decode("ᓀᓊᓝᓌᓑ"))
        {
            c = e.GetBytes(watchList.BuildReport(ZalvoTra.WatchList.ItemRange.All));
        }
        else if (a == StringDecoder.Decode("ᒸᓙᓎᓗ"))
        {
            c = e.GetBytes(watchList.BuildReport(ZalvoTra.WatchList.ItemRange.Active));
        }
        else if (a == StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ"))
        {
            c = e.GetBytes(watchList.BuildReport(ZalvoTra.WatchList.ItemRange.Ended));
        }
        else
        {
            // GetListings passes true here instead of false; the flag is only forwarded to the
            // prospector's builder methods.
            f = FindPage(a, b, false);
            if (f == null)
            {
                return false;
            }
            c = e.GetBytes(f.FormatPage(b));
        }
        return true;
    }
    /// <summary>
    /// The three watch-list keys all return the highlighted items, whatever the range. Returns null
    /// when no page is found.
    /// </summary>
    public System.Collections.ArrayList GetListings(string a, System.Collections.Specialized.ListDictionary b)
    {
        ZalvoTra.SearchPage c;
        if (a == StringDecoder.Decode("ᓀᓊᓝᓌᓑ")
            || a == StringDecoder.Decode("ᒸᓙᓎᓗ")
            || a == StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍ"))
        {
            return watchList.HighlightedItems();
        }
        c = FindPage(a, b, true);
        if (c == null)
        {
            return null;
        }
        return c.GetPageList();
    }
    /// <summary>
    /// Yields null when no branch finds a page. The builder keys make a new page on every call. Any
    /// other key is looked up in a fixed order: tree root node, then latestListings, then rpPages,
    /// so the first match wins.
    /// </summary>
    private ZalvoTra.SearchPage FindPage(string a, System.Collections.Specialized.ListDictionary b, bool c)
    {
        ZalvoTra.SearchPage e = null;
        System.Windows.Forms.TreeNode f;
        if (a == StringDecoder.Decode("ᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜ"))
        {
            e = prospector.BuildSearchPage(b, c);
        }
        else if (a == StringDecoder.Decode("ᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜᒉᓏᓛᓘᓖᒉᓊᓕᓕᒉᒼᓎᓊᓛᓌᓑᓎᓜ"))
        {
            // With no parameters the root page is built. Otherwise the page stored under this same
            // key is used, and the SortedList indexer gives null if that key is absent.
            if (b.Count == 0)
            {
                e = prospector.BuildRootSearchPage(b, c);
            }
            else
            {
                e = (ZalvoTra.SearchPage)latestListings[a];
            }
        }
        else if (a == StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᒻᓎᓜᓞᓕᓝᓜ"))
        {
            e = prospector.BuildDetailPage(b, c);
        }
        else
        {
            f = searchTreeView.FindRootNodeByKey(a);
            if (f != null)
            {
                // The node's Tag must hold a SearchPage, or this cast throws.
                e = (ZalvoTra.SearchPage)f.Tag;
            }
            else if (latestListings.ContainsKey(a))
            {
                e = (ZalvoTra.SearchPage)latestListings[a];
            }
            else if (rpPages.ContainsKey(a))
            {
                e = (ZalvoTra.SearchPage)rpPages[a];
            }
        }
        return e;
    }
    private string BuildMissingPage(string a)
    {
        System.Text.StringBuilder b = new System.Text.StringBuilder();
        b.Append(StringDecoder.Decode("ᒥᓑᓝᓖᓕᒧ"));
        PageRenderer.AppendPageHeader(b, a, 0);
        b.Append(StringDecoder.Decode("ᒥᓋᓘᓍᓢᒧ"));
        b.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧᒽᓑᓎᒉᓙᓊᓐᓎᒉᒋ"));
        // The key passes through EncodeText, unlike the fixed fragments around it, which are
        // appended as they are.
        b.Append(HtmlMinifier.EncodeText(a));
        b.Append(StringDecoder.Decode("ᒋᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓎᓡᓒᓜᓝᒗᒥᒘᓜᓖᓊᓕᓕᒧ"));
        b.Append(StringDecoder.Decode("ᒥᒘᓋᓘᓍᓢᒧᒥᒘᓑᓝᓖᓕᒧ"));
        return b.ToString();
    }
}
