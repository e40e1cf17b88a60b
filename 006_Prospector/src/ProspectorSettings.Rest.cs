namespace ZalvoTra
{
    // Settings the formatters and the notifier ask for under other names.
    public partial class ProspectorSettings
    {
        internal int GetThumbnailSize() { return GetThumbnailPixelSize(); }
        // new listing alerts are a feature of the registered program
        internal bool IsRegistered() { return LicenseManager.GetLM() != null && LicenseManager.GetLM().IsRegistered(); }
    }
}
