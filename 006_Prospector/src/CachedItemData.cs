using System;
using System.Collections;
using StringCollection = System.Collections.Specialized.StringCollection;
using System.Text;
using System.Windows.Forms;
using eBay.Service.Core.Soap;
using ZalvoTra;

// What an item's bidders are bidding on ("Bidders' Bids", ?fn=bb): built once per item and kept on it for a while.
internal class CachedItemData
{
    static ProspectorSettings settings;
    static DevComponents.DotNetBar.ControlContainerItem progressItem;
    static ProgressBar progressBar;

    readonly string itemId;
    readonly DateTime timestamp = DateTime.Now;
    readonly int categoryId;
    readonly SortedList bidderItems = new SortedList();   // bidder id -> ArrayList of eBayItem
    readonly ArrayList items = new ArrayList();

    // the status bar's progress bar shows the bidders being fetched
    internal static void Initialize(ProspectorSettings prefs, DevComponents.DotNetBar.ControlContainerItem container, ProgressBar bar)
    {
        settings = prefs;
        progressItem = container;
        progressBar = bar;
    }

    // fetches the item's bidders and the items each of them bids on; categoryId stays 0 when the item can't be had
    internal CachedItemData(string itemId)
    {
        this.itemId = itemId;
        ItemType item = EbayService.GetItem(itemId);
        if (item == null)
            return;
        int.TryParse(item.PrimaryCategory == null ? "" : item.PrimaryCategory.CategoryID, out categoryId);
        StringCollection bidders = EbayService.GetBidderIds(itemId) ?? new StringCollection();
        for (int i = 0; i < bidders.Count; i++)
        {
            ShowProgress(i, bidders.Count);
            ArrayList list = new ArrayList();
            ItemTypeCollection bids = EbayService.GetBidderItems(bidders[i], false);
            if (bids != null)
                foreach (ItemType bid in bids)
                    if (bid.ItemID != itemId)
                        list.Add(ItemCache.FromItem(bid));
            bidderItems[bidders[i]] = list;
            items.AddRange(list);
        }
        ShowProgress(0, 0);
    }

    static void ShowProgress(int value, int max)
    {
        if (progressBar == null || !progressBar.IsHandleCreated)
            return;
        progressBar.BeginInvoke(new MethodInvoker(delegate
        {
            progressBar.Maximum = Math.Max(max, 1);
            progressBar.Value = Math.Min(value, progressBar.Maximum);
        }));
    }

    internal int GetCategoryId() { return categoryId; }
    internal DateTime GetTimestamp() { return timestamp; }
    internal ArrayList GetItems() { return items; }

    // the page: per bidder, the other listings bid on
    internal string GetDiagnosis()
    {
        StringBuilder sb = new StringBuilder("<html><body>");
        sb.AppendFormat("<h3>Bidders' bids for item {0}</h3>", itemId);
        if (bidderItems.Count == 0)
            sb.Append("<p><small>No bidders were found.</small></p>");
        foreach (DictionaryEntry e in bidderItems)
        {
            sb.AppendFormat("<p><b>{0}</b></p><ul>", HtmlMinifier.EncodeText((string)e.Key));
            foreach (eBayItem item in (ArrayList)e.Value)
                sb.AppendFormat("<li><a href=\"{0}{1}\">{2}</a></li>", AppInfo.ItemUrl(), item.ItemID, HtmlMinifier.EncodeText(item.Title));
            sb.Append("</ul>");
        }
        return sb.Append("</body></html>").ToString();
    }
}
