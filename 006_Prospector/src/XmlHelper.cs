using System;
using System.Collections;
using System.Collections.Specialized;
using StringCollection = System.Collections.Specialized.StringCollection;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using eBay.Service.Core.Soap;

// XML, URL and text helpers shared by the parsers, the web server and the dialogs.
internal static class XmlHelper
{
    internal static string Encode(string s) { return HttpUtility.UrlEncode(s ?? ""); }
    internal static string UrlEncode(string s) { return HttpUtility.UrlEncode(s ?? ""); }
    internal static string UrlDecode(string s) { return HttpUtility.UrlDecode(s ?? ""); }
    internal static string Unescape(string s) { return Uri.UnescapeDataString((s ?? "").Replace('+', ' ')); }
    internal static string Escape(string s) { return HttpUtility.HtmlAttributeEncode(s ?? ""); }
    internal static string NormalizeUrl(string url) { return (url ?? "").Trim().TrimEnd('/'); }
    internal static string NormalizeKey(string id) { return (id ?? "").Trim().ToLowerInvariant(); }
    internal static string MakeItemId(string code) { return (code ?? "").Trim(); }
    internal static string TruncateCaption(string s) { return s.Length > 80 ? s.Substring(0, 77) + "..." : s; }
    internal static Version GetVersion() { return typeof(XmlHelper).Assembly.GetName().Version; }
    internal static StringCollection Copy(StringCollection src) { StringCollection c = new StringCollection(); foreach (string s in src) c.Add(s); return c; }

    internal static string ExtractItemId(string url)
    {
        Match m = Regex.Match(url ?? "", @"(?:item=|/)(\d{6,})");
        return m.Success ? m.Groups[1].Value : "";
    }
    internal static string ParseHalfItemIdFromUrl(string url)
    {
        Match m = Regex.Match(url ?? "", @"(\d+)(?!.*\d)");
        return m.Success ? m.Groups[1].Value : "";
    }

    internal static StringCollection SplitUserIds(string s) { return CollectionFromDelimitedString(s); }
    internal static StringCollection CollectionFromDelimitedString(string s)
    {
        StringCollection c = new StringCollection();
        foreach (string part in (s ?? "").Split(new char[] { ',', ';', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) c.Add(part.Trim());
        return c;
    }
    internal static ICollection ParseCategories(string s) { return CollectionFromDelimitedString(s); }

    // "a=1&b=2" -> dictionary; false when a pair has no '='
    internal static bool TryParseParameters(string query, out ListDictionary parameters)
    {
        parameters = new ListDictionary();
        AddParameters(query, ref parameters);
        foreach (string pair in (query ?? "").TrimStart('?').Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            if (pair.IndexOf('=') < 0) return false;
        return true;
    }
    internal static void AddParameters(string query, ref ListDictionary parameters)
    {
        foreach (string pair in (query ?? "").TrimStart('?').Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            if (eq < 0) continue;
            parameters[Unescape(pair.Substring(0, eq))] = Unescape(pair.Substring(eq + 1));
        }
    }

    internal static string FormatDate(DateTime dt) { return dt.ToString("d", CultureInfo.CurrentCulture); }
    internal static string FormatDateTime(DateTime dt) { return dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
    internal static string FormatTimeSpan(TimeSpan ts, bool seconds)
    {
        if (ts < TimeSpan.Zero) return "ended";
        string s = ts.Days > 0 ? ts.Days + "d " + ts.Hours + "h " + ts.Minutes + "m" : ts.Hours > 0 ? ts.Hours + "h " + ts.Minutes + "m" : ts.Minutes + "m";
        return seconds ? s + " " + ts.Seconds + "s" : s;
    }

    internal static XmlElement CreateElement(XmlDocument doc, string name, string text)
    {
        XmlElement e = doc.CreateElement(name);
        e.InnerText = text ?? "";
        return e;
    }
    internal static XmlNode GetChildNode(XmlNode parent, string name)
    {
        if (parent == null) return null;
        foreach (XmlNode n in parent.ChildNodes) if (n.LocalName == name) return n;
        return null;
    }
    internal static string GetChildText(XmlNode parent, string name) { XmlNode n = GetChildNode(parent, name); return n == null ? "" : n.InnerText; }
    internal static string GetAttribute(XmlNode node, string name) { XmlAttribute a = node == null ? null : node.Attributes[name]; return a == null ? "" : a.Value; }
    // depth-first search for the first descendant with this local name
    internal static XmlNode Find(XmlNode parent, string name)
    {
        if (parent == null) return null;
        foreach (XmlNode n in parent.ChildNodes)
        {
            if (n.LocalName == name) return n;
            XmlNode f = Find(n, name);
            if (f != null) return f;
        }
        return null;
    }
    internal static string getValue(XmlNode parent, string name) { XmlNode n = Find(parent, name); return n == null ? "" : n.InnerText; }

    internal static int ParseInt(string s) { int i; return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0; }
    internal static bool ParseBool(string s) { return string.Equals((s ?? "").Trim(), "true", StringComparison.OrdinalIgnoreCase); }
    internal static DateTime ParseDateTime(string s) { DateTime d; return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out d) ? d : DateTime.MinValue; }
    internal static ListingStatusCodeType ParseListingStatus(string s) { return (ListingStatusCodeType)Enum.Parse(typeof(ListingStatusCodeType), s, true); }
    internal static CurrencyCodeType ParseCurrencyCode(string s) { return (CurrencyCodeType)Enum.Parse(typeof(CurrencyCodeType), s, true); }
    // <X currencyID="USD">12.50</X>
    internal static void ParseAmount(XmlNode node, ref double amount, ref CurrencyCodeType currency)
    {
        if (node == null) return;
        amount = double.Parse(node.InnerText, CultureInfo.InvariantCulture);
        string cur = GetAttribute(node, "currencyID");
        if (cur.Length > 0) currency = ParseCurrencyCode(cur);
    }
}
