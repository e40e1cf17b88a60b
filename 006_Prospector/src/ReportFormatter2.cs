using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ZalvoTra;

/// <summary>
/// Builds the whole pages of the local web server: a search page with its pages of listings, or a page of given
/// parts (heading, header blocks and body), with the style of the current result format.
/// </summary>
internal class ReportFormatter2
{
    private static ReportFormatter2 instance;

    internal static void CreateInstance()
    {
        instance = new ReportFormatter2();
    }

    internal static ReportFormatter2 GetInstance()
    {
        if (instance == null)
            CreateInstance();
        return instance;
    }

    internal static ReportFormatter2 Instance { get { return GetInstance(); } }

    /// <summary>
    /// a page: heading (image, a file under the program folder, and title), two header blocks and the body;
    /// bHasItems: the body lists items, so the page gets the style of the result format
    /// </summary>
    internal void Format(StringBuilder page, string image, string title, string header, string info, string body, bool bHasItems)
    {
        page.Append("<html>");
        AppendHead(page, title, bHasItems);
        page.Append("<body><table width=\"100%\" border=\"0\"><tr>");
        string src = ImageUrl(image);
        if (src.Length > 0)
            page.AppendFormat("<td width=\"1%\"><img src=\"{0}\"></td>", src);
        page.AppendFormat("<td class=\"primary\"><b>{0}</b></td></tr></table>", HtmlMinifier.EncodeText(title));
        page.Append(header);
        page.Append(info);
        page.Append(body);
        page.Append("</body></html>");
    }

    /// <summary>
    /// a search page: the listings of its page ixTab (of pages, ResultGroups) between links to its other pages;
    /// listRespage gets the items shown
    /// </summary>
    internal void Format(StringBuilder sb, SearchPage sp, ArrayList pages, int ixTab, bool bContainsSelectedTab,
        bool bHideBidders, string sUrlPage, ref ArrayList listRespage)
    {
        listRespage = new ArrayList();
        if (ixTab < 0 || ixTab >= pages.Count)
            ixTab = 0;
        string url = sUrlPage + XmlHelper.UrlEncode(sp.Name);	// the name the server finds the page by (FindRootNodeByKey)
        sb.Append("<html>");
        AppendHead(sb, sp.Name, true);
        sb.AppendFormat("<body><p class=\"primary\"><b>{0}</b></p>", HtmlMinifier.EncodeText(sp.Name));
        AppendPageLinks(sb, url, pages.Count, ixTab);
        ResultGroup group = pages.Count > 0 ? (ResultGroup)pages[ixTab] : null;
        if (group == null)
            sb.Append("<p class=\"details\">No listings.</p>");
        else
            ItemRenderer.GetInstance().Render(sb, sp.Name, group, sp.Children.Count > 1, bHideBidders, listRespage);	// several searches: each named on every page
        AppendPageLinks(sb, url, pages.Count, ixTab);
        sb.Append("</body></html>");
    }

    private static void AppendPageLinks(StringBuilder sb, string url, int count, int current)
    {
        if (count < 2)
            return;
        sb.Append("<p class=\"details\">Page:");
        for (int i = 0; i < count; i++)
        {
            if (i == current)
                sb.AppendFormat(" <b>{0}</b>", i + 1);
            else
                sb.AppendFormat(" <a href=\"{0}&pi={1}\">{2}</a>", url, i, i + 1);
        }
        if (current + 1 < count)
            sb.AppendFormat(" &nbsp;<a href=\"{0}&pi={1}\">Next</a>", url, current + 1);
        sb.Append("</p>");
    }

    /// <summary>the address, under the local server, of an image file of the program folder ("" if it is none)</summary>
    private static string ImageUrl(string path)
    {
        string ext = Path.GetExtension(path ?? "").ToLowerInvariant();
        if (ext != ".gif" && ext != ".jpg" && ext != ".png")
            return "";
        string start = Application.StartupPath;
        if (path.StartsWith(start))
            path = path.Substring(start.Length);
        return path.Replace('\\', '/').TrimStart('/');
    }

    private static void AppendHead(StringBuilder sb, string title, bool bStyle)
    {
        sb.Append("<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
        sb.AppendFormat("<title>{0}</title>", HtmlMinifier.EncodeText(title));
        ListingFormatter formatter = Formatters.Instance;
        if (bStyle && formatter != null)
            AppendStyle(sb, formatter.FormatterConfig);
        sb.Append("</head>");
    }

    /// <summary>the fonts, colours and background of the format as a style sheet</summary>
    private static void AppendStyle(StringBuilder sb, ResultFormatterCfg cfg)
    {
        sb.Append("<style type=\"text/css\">body{");
        if (cfg.Background == ResultFormatterCfg.eBackground.Color)
            sb.AppendFormat("background-color:#{0:X6};", cfg.Color & 0xFFFFFF);
        else if (cfg.Background == ResultFormatterCfg.eBackground.Image && !string.IsNullOrEmpty(cfg.ImagePath))
            sb.AppendFormat("background-image:url('{0}');", new Uri(Path.GetFullPath(cfg.ImagePath)).AbsoluteUri);
        sb.Append("}");
        AppendFont(sb, ".primary", cfg.PrimaryFont, cfg.PrimaryFontSize, cfg.PrimaryFontStyle, cfg.PrimaryFontColor);
        AppendFont(sb, ".details,.detailsBold", cfg.DetailsFont, cfg.DetailsFontSize, cfg.DetailsFontStyle, cfg.DetailsFontColor);
        sb.Append(".detailsBold{font-weight:bold;}</style>");
    }

    private static void AppendFont(StringBuilder sb, string selector, string font, float size, ResultFormatterCfg.eFontStyle style, int color)
    {
        sb.Append(selector).Append("{");
        if (!string.IsNullOrEmpty(font))
            sb.AppendFormat("font-family:'{0}';", font);
        if (size > 0)
            sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "font-size:{0}pt;", size);
        if (style == ResultFormatterCfg.eFontStyle.Bold || style == ResultFormatterCfg.eFontStyle.BoldItalic)
            sb.Append("font-weight:bold;");
        if (style == ResultFormatterCfg.eFontStyle.Italic || style == ResultFormatterCfg.eFontStyle.BoldItalic)
            sb.Append("font-style:italic;");
        sb.AppendFormat("color:#{0:X6};}}", color & 0xFFFFFF);
    }
}
