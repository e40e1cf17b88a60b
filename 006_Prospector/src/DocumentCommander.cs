using System.Collections;
using System.Collections.Generic;
using AxSHDocVw;

// The browser's travel log: the pages a tab went through (kept from its navigation events) and moves in it.
internal class DocumentCommander
{
    class Entry : ITravelLogEntry
    {
        internal string Title, Url;
        public int GetTitle(out string title) { title = Title; return 0; }
        public int GetURL(out string url) { url = Url; return 0; }
    }

    readonly AxWebBrowser browser;
    readonly List<Entry> log = new List<Entry>();
    int current = -1, target = -1;  // target: the entry that GoToHistory goes to

    internal DocumentCommander(AxWebBrowser browser)
    {
        this.browser = browser;
        browser.NavigateComplete2 += delegate(object sender, DWebBrowserEvents2_NavigateComplete2Event e)
        {
            string url = e.uRL as string;
            if (url == null || e.pDisp != browser.GetOcx()) return;
            int to = target; target = -1;
            if (to >= 0 && to < log.Count) { current = to; log[to].Url = url; return; }  // the entry moved to, under its address now
            if (current >= 0 && current < log.Count && log[current].Url == url) return;  // reloaded, or the page shown asked for again
            log.RemoveRange(current + 1, log.Count - current - 1);
            log.Add(new Entry { Title = browser.LocationName, Url = url });
            current = log.Count - 1;
        };
        browser.DocumentComplete += delegate { if (current >= 0) log[current].Title = browser.LocationName; };
    }

    // steps < 0 go back, > 0 go forward
    internal void GoToHistory(int steps)
    {
        target = current + steps;
        for (; steps < 0; steps++) browser.GoBack();
        for (; steps > 0; steps--) browser.GoForward();
    }

    // 16: the entries behind the current page (nearest first), 32: those ahead
    internal ArrayList GetTravelLog(int which)
    {
        ArrayList entries = new ArrayList();
        if (which == 16)
            for (int i = current - 1; i >= 0; i--) entries.Add(new EntryLink(log[i]));
        else
            for (int i = current + 1; i < log.Count; i++) entries.Add(new EntryLink(log[i]));
        return entries;
    }
}
