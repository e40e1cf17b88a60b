namespace ZalvoTra
{
    // The update summary's figures under the names the summary dialog's caller uses.
    public partial class UpdateStats
    {
        internal int Polled() { return GetAdded(); }      // searches made
        internal int Checked() { return GetUpdated(); }   // items retrieved
        internal int Updated() { return GetRemoved(); }   // connection errors
        internal bool Recorder() { return GetIsActive(); } // incremental searches made
    }
}
