/*
 * Keeps a set of item ID strings in a synchronized Hashtable, filled one at a time or in bulk by
 * walking enabled pages and result sets and recording each listed item's ItemID. Only keys matter,
 * because every entry maps to the same shared marker. Adding an ID that is already present just
 * overwrites its entry, so Count reports distinct IDs.
 */
using System;
using System.Windows.Forms;

class ItemIdRegistry
{
    private System.Collections.Hashtable htItems;
    public ItemIdRegistry()
    {
        // The synchronized wrapper serializes each individual read and write on the table.
        htItems = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
    }
    public void Add(string id)
    {
        // Indexer assignment is used instead of Hashtable.Add, so a repeated ID replaces its entry
        // instead of throwing.
        htItems[id] = marker;
    }
    public void Clear()
    {
        htItems.Clear();
    }
    public bool Contains(string id)
    {
        return htItems.ContainsKey(id);
    }
    public int Count
    {
        get { return htItems.Count; }
    }
    public void AddItemsFromPages(System.Collections.ArrayList alPages)
    {
        // This is a two-level filter: a result page's items are read only when both that page and
        // its parent search page are enabled.
        foreach (ZalvoTra.SearchPage pg in alPages)
        {
            if (pg.Enabled)
            {
                foreach (ZalvoTra.ResultPage rp in pg.Children)
                {
                    if (rp.Enabled)
                    {
                        Logger.LogDebug(String.Format(StringDecoder.Decode("ᒼᓞᓋᓝᓛᓊᓌᓝᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒪᓍᓍᒼᓎᓊᓛᓌᓑᒹᓊᓐᓎᓜᒑᓤᒙᓦᒒᒣᒉᓊᓍᓍᓒᓗᓐᒉᓤᒚᓦᒉᓒᓝᓎᓖᓜ"),
                            ((ZalvoTra.SearchFilter)rp).GetAncestorPathAlt().Replace(StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"), StringDecoder.Decode("ᒘ")),
                            rp.ItemList.Count));
                        foreach (ZalvoTra.eBayItem ebItem in rp.ItemList)
                        {
                            htItems[ebItem.ItemID] = marker;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Works like AddItemsFromPages but on a flat list of result pages, so only each page's own
    /// Enabled flag is checked.
    /// </summary>
    public void AddItemsFromResultSets(System.Collections.ArrayList alRP)
    {
        foreach (ZalvoTra.ResultPage rp in alRP)
        {
            if (rp.Enabled)
            {
                Logger.LogDebug(String.Format(StringDecoder.Decode("ᒼᓞᓋᓝᓛᓊᓌᓝᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒪᓍᓍᒻᓎᓜᓞᓕᓝᒹᓛᓘᓟᓒᓍᓎᓛᓜᒑᓤᒙᓦᒒᒣᒉᓊᓍᓍᓒᓗᓐᒉᓤᒚᓦᒉᓒᓝᓎᓖᓜ"),
                    ((ZalvoTra.SearchFilter)rp).GetAncestorPathAlt().Replace(StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"), StringDecoder.Decode("ᒘ")),
                    rp.ItemList.Count));
                foreach (ZalvoTra.eBayItem ebItem in rp.ItemList)
                {
                    htItems[ebItem.ItemID] = marker;
                }
            }
        }
    }

    /// <summary>
    /// One shared value for every key; the values are never read, and lookups go through
    /// ContainsKey only.
    /// </summary>
    private static Object marker = true;
}
