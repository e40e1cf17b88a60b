namespace ZalvoTra
{
    // The rest of LicenseManager: what the diagnostics and the registration wizard ask of it.
    public partial class LicenseManager
    {
        // unregistered, the program runs as Lite with its search and snipe limits
        internal string GetName() { return IsRegistered() ? "Prospector" : "Prospector Lite"; }
        internal string GetVersion() { return XmlHelper.GetVersion().ToString(); }
        internal int GetItemCount() { return m_iSearchesDone; }
        internal bool IsLicensed() { return HasLicenseId(); }
        // a licence the server has failed to confirm
        internal bool IsExpired() { return GetFailureCountRaw() > 0; }
    }
}
