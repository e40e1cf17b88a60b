/*
 * Defines an abstract request holding seven values (item id, auth string, quantity, max bid,
 * buffer, bid group, adaptive Dutch increment), plus three subclasses that add no data, so only
 * the concrete type tells them apart. Each value lives in one private field that is reached two
 * ways: a public single-letter property and an internal Get/Set pair. Both read and write the same
 * field, so a change made through either one is seen by the other.
 */
namespace ZalvoTra
{
    /// <summary>
    /// XmlSerializer only handles derived types it is told about, so any subclass that must be
    /// serialized where RqBI is the declared type has to be listed here.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(RqBR))]
    [System.Xml.Serialization.XmlInclude(typeof(RqBA))]
    [System.Xml.Serialization.XmlInclude(typeof(RqBS))]
    public abstract class RqBI : RqB
    {
        /// <summary>
        /// Unless the seven-argument constructor runs, these fields keep their defaults: 0 for
        /// numbers and null for strings.
        /// </summary>
        long itemId;
        string auth;
        uint quantity;
        double maxBid;
        uint buffer;
        string bidGroup;
        double adaptiveDutchIncrement;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor so it can create the object
        /// before filling in its properties.
        /// </summary>
        public RqBI()
        {
        }

        /// <summary>
        /// Copies every argument into its field without checks, so null strings and zero values are
        /// stored as given.
        /// </summary>
        public RqBI(long nItemId, string sAuth, uint nQty, double nMaxBid, uint nBuffer, string sBidGroup, double nAdaptiveDutchIncrement)
        {
            this.itemId = nItemId;
            this.auth = sAuth;
            this.quantity = nQty;
            this.maxBid = nMaxBid;
            this.buffer = nBuffer;
            this.bidGroup = sBidGroup;
            this.adaptiveDutchIncrement = nAdaptiveDutchIncrement;
        }

        /// <summary>
        /// XmlSerializer writes public read/write properties by name, so the serialized form uses p
        /// through v and skips the internal Get/Set methods.
        /// </summary>
        public long p
        {
            get { return itemId; }
            set { itemId = value; }
        }
        internal long GetItemId() { return itemId; }
        internal void SetItemId(long value) { itemId = value; }

        public string q
        {
            get { return auth; }
            set { auth = value; }
        }
        internal string GetAuth() { return auth; }
        internal void SetAuth(string value) { auth = value; }

        public uint r
        {
            get { return quantity; }
            set { quantity = value; }
        }
        internal uint GetQuantity() { return quantity; }
        internal void SetQuantity(uint value) { quantity = value; }

        public double s
        {
            get { return maxBid; }
            set { maxBid = value; }
        }
        internal double GetMaxBid() { return maxBid; }
        internal void SetMaxBid(double value) { maxBid = value; }

        public uint t
        {
            get { return buffer; }
            set { buffer = value; }
        }
        internal uint GetBuffer() { return buffer; }
        internal void SetBuffer(uint value) { buffer = value; }

        public string u
        {
            get { return bidGroup; }
            set { bidGroup = value; }
        }
        internal string GetBidGroup() { return bidGroup; }
        internal void SetBidGroup(string value) { bidGroup = value; }

        public double v
        {
            get { return adaptiveDutchIncrement; }
            set { adaptiveDutchIncrement = value; }
        }
        internal double GetAdaptiveDutchIncrement() { return adaptiveDutchIncrement; }
        internal void SetAdaptiveDutchIncrement(double value) { adaptiveDutchIncrement = value; }

    }

    public class RqBA : RqBI
    {
        /// <summary>
        /// The parameterless constructor serves XmlSerializer, and the other passes all seven
        /// arguments unchanged to RqBI.
        /// </summary>
        public RqBA()
        {
        }

        public RqBA(long nItemId, string sAuth, uint nQty, double nMaxBid, uint nBuffer, string sBidGroup, double nAdaptiveDutchIncrement)
            : base(nItemId, sAuth, nQty, nMaxBid, nBuffer, sBidGroup, nAdaptiveDutchIncrement)
        {
        }

    }

    /// <summary>
    /// Built the same way as RqBA; only the type differs.
    /// </summary>
    public class RqBR : RqBI
    {
        public RqBR()
        {
        }

        public RqBR(long nItemId, string sAuth, uint nQty, double nMaxBid, uint nBuffer, string sBidGroup, double nAdaptiveDutchIncrement)
            : base(nItemId, sAuth, nQty, nMaxBid, nBuffer, sBidGroup, nAdaptiveDutchIncrement)
        {
        }

    }

    /// <summary>
    /// Built the same way as RqBA; only the type differs.
    /// </summary>
    public class RqBS : RqBI
    {
        public RqBS()
        {
        }

        public RqBS(long nItemId, string sAuth, uint nQty, double nMaxBid, uint nBuffer, string sBidGroup, double nAdaptiveDutchIncrement)
            : base(nItemId, sAuth, nQty, nMaxBid, nBuffer, sBidGroup, nAdaptiveDutchIncrement)
        {
        }

    }
}
