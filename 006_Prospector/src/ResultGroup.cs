using System.Collections;

namespace ZalvoTra
{
    /// <summary>
    /// One page of a search page's listings: the ranges of its result pages' item lists shown on it, in order
    /// </summary>
    internal class ResultGroup
    {
        private readonly ArrayList ranges = new ArrayList();

        internal void Add(PageRange range) { ranges.Add(range); }

        internal ArrayList Ranges { get { return ranges; } }

        internal bool ContainsResultPage(ResultPage rp)
        {
            foreach (PageRange range in ranges)
                if (range.Page == rp)
                    return true;
            return false;
        }
    }
}
