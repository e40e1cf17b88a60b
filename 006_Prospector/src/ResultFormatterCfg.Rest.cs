namespace ZalvoTra
{
    /// <summary>
    /// The rest of ResultFormatterCfg: the action column (watch/hide boxes and the bid, notes and preview icons).
    /// </summary>
    public abstract partial class ResultFormatterCfg
    {
        internal bool ShowCheckBoxColumn() { return GetShowButtonSet(); }

        internal int GetCheckBoxColumnCount() { return ShowCheckBoxColumn() ? GetNumButtons() : 0; }

        internal bool AreSPsShown { get { return GetShowButtonSet(); } }
    }
}
