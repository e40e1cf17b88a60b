// EntryLink = wraps a browser travel log entry
internal struct EntryLink
{
    ITravelLogEntry entry;
    string title;
    string url;

    internal EntryLink(ITravelLogEntry entry)
    {
        this.entry = entry;
        entry.GetTitle(out this.title);
        entry.GetURL(out this.url);
    }

    // getters
    public string Title()
        {
            entry.GetTitle(out this.title);
            return this.title;
        }
    public string Url()
        {
            this.entry.GetURL(out this.url);
            return this.url;
        }
    internal ITravelLogEntry Entry
    {
        get { return this.entry; }
    }
}
