using System;
using System.Collections;
using ZalvoTra;

// Which watched items the export writes (in the order of the wizard's list).
internal enum WriteOption { All, Active, Won, Ended }

// The rest of ItemListWriter: the choice of items.
partial class ItemListWriter
{
    private WriteOption as_WriteOption;

    private ArrayList GetItemsToWrite()
    {
        ArrayList items = new ArrayList();
        lock (ai_WatchedItems.Items.SyncRoot)
            foreach (eBayItem item in ai_WatchedItems.Items)
            {
                bool ended = item.GetEndTime() <= DateTime.Now;
                bool won = ended && item.GetHighBidderId() == eBayUser.GetUserId();
                if (as_WriteOption == WriteOption.All || (as_WriteOption == WriteOption.Active && !ended)
                    || (as_WriteOption == WriteOption.Ended && ended) || (as_WriteOption == WriteOption.Won && won))
                    items.Add(item);
            }
        return items;
    }
}
