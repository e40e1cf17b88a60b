/*
 * Holds one bid request, made of an item id, a quantity and a maximum bid, alongside the five key
 * values kept by ItemKeySet.
 */
using System.Xml.Serialization;

namespace ZalvoTra
{
    public class SnipeBid: ItemKeySet
    {
        private string itemId;
        private int qty;
        private double maxBid;

        /// <summary>
        /// Leaves the item id null and the quantity and maximum bid at zero.
        /// </summary>
        public SnipeBid()
            : base()
        {
        }

        /// <summary>
        /// Fills the base with 0 and four nulls, so only the bid fields carry data.
        /// </summary>
        public SnipeBid(string itemId, int qty, double maxBid)
            : base(0, null, null, null, null)
        {
            this.itemId = itemId;
            this.qty = qty;
            this.maxBid = maxBid;
        }

        /// <summary>
        /// Passes the five key values straight to ItemKeySet and stores the bid fields here.
        /// </summary>
        public SnipeBid(int bpid, string lid, string nid, string eid, string epw, string itemId, int qty, double maxBid)
            : base(bpid, lid, nid, eid, epw)
        {
            this.itemId = itemId;
            this.qty = qty;
            this.maxBid = maxBid;
        }

        public string ItemId
        {
            set
            {
                itemId = value;
            }
            get
            {
                return itemId;
            }
        }

        public int Qty
        {
            set
            {
                qty = value;
            }
            get
            {
                return qty;
            }
        }

        public double MaxBid
        {
            set
            {
                maxBid = value;
            }
            get
            {
                return maxBid;
            }
        }
    }
}
