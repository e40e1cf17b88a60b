using System;

namespace ZalvoTra
{
    // A hidden listing: its id and until when it is kept (HideList purges it some time after its end).
    public class HideItem
    {
        public string ItemId = "";
        public DateTime End;

        public HideItem() { }
        internal HideItem(string itemId, DateTime end) { ItemId = itemId; End = end; }
    }
}
