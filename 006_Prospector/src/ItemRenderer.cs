using System.Collections;
using System.Text;

using ZalvoTra;

/// <summary>
/// Renders one page (ResultGroup) of a search page with the current result format: each result page's range of
/// listings in turn, under the name of its result page. One page at a time: the formatters keep per-page state.
/// </summary>
internal class ItemRenderer
{
    private static ItemRenderer instance;

    internal static void CreateInstance()
    {
        instance = new ItemRenderer();
    }

    internal static ItemRenderer GetInstance()
    {
        if (instance == null)
            CreateInstance();
        return instance;
    }

    /// <summary>appends the listings of group (bNamed: under their result pages' names); those shown are added to displayed</summary>
    internal void Render(StringBuilder sb, string sPgName, ResultGroup group, bool bNamed, bool bHideBidders, ArrayList displayed)
    {
        lock (this)
        {
            int nCounter = 0;
            ResultPage previous = null;
            foreach (PageRange range in group.Ranges)
            {
                ResultPage rp = range.Page;
                if (rp != previous && bNamed)
                    sb.AppendFormat("<p class=\"primary\"><b>{0}</b></p>", HtmlMinifier.EncodeText(rp.Name));
                previous = rp;
                ResultPage.eThumbnails thumbnails = rp.ShowReducedImages ? ResultPage.eThumbnails.ReduceToPicIcon : rp.Thumbnails;
                Formatters.Instance.Format(sb, sPgName, rp, range.Items, range.Start, range.End, true, rp.OptimizeSubtractiveSearching, thumbnails,
                    bHideBidders, ref nCounter, ref displayed);
            }
        }
    }
}
