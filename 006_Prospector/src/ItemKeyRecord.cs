namespace ZalvoTra
{
    /// <summary>
    /// Concrete ItemKeySet; the parameterless constructor leaves BPID at zero and all four strings
    /// null.
    /// </summary>
    public class ItemKeyRecord : ItemKeySet
    {
        /// <summary>
        /// Creates a new empty record.
        /// </summary>
        public ItemKeyRecord() : base(0, null, null, null, null)
        {
        }

        /// <summary>
        /// Creates a record from raw data.
        /// </summary>
        public ItemKeyRecord(int bpid, string lid, string nid, string eid, string epw) : base(bpid, lid, nid, eid, epw)
        {
        }
    }
}
