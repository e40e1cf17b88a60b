using System.Collections;

namespace ZalvoTra
{
    /// <summary>
    /// items[Start..End] of a result page's item list (End = -1: none of them)
    /// </summary>
    internal class PageRange
    {
        internal readonly ResultPage Page;
        internal readonly ArrayList Items;
        internal readonly int Start;
        internal readonly int End;

        internal PageRange(ResultPage page, ArrayList items, int start, int end)
        {
            Page = page;
            Items = items;
            Start = start;
            End = end;
        }
    }
}
