// Stands in for mshtml (Internet Explorer's HTML document object model, Microsoft.mshtml interop): the
// document that AxWebBrowser.Document returns, parsed from the fetched HTML by a small tokenizer into an
// element tree (title, body, all, getElementsByTagName, forms with their inputs, action and submit, anchors
// with their href), with innerHTML / innerText / outerHTML read from and written to that tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
        object item(object name = null, object index = null);
    }

    public interface IHTMLElement
    {
        string tagName { get; }
        string id { get; set; }
        string className { get; set; }
        string innerHTML { get; set; }
        string innerText { get; set; }
        string outerHTML { get; }
        IHTMLElement parentElement { get; }
        object getAttribute(string strAttributeName, int lFlags = 0);
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1);
        void click();
    }

    public interface IHTMLAnchorElement
    {
        string href { get; set; }
        string target { get; set; }
    }

    public interface DispHTMLBody
    {
        string innerHTML { get; set; }
        string innerText { get; set; }
    }

    public interface IHTMLDocument2
    {
        string title { get; set; }
        IHTMLElement body { get; }
        IHTMLElementCollection all { get; }
        IHTMLElementCollection forms { get; }
        IHTMLElementCollection anchors { get; }
        string url { get; }
    }

    public interface DispHTMLDocument
    {
        string title { get; set; }
        IHTMLElement body { get; }
        IHTMLElementCollection all { get; }
        IHTMLElementCollection getElementsByTagName(string v);
        void focus();
        bool hasFocus();
    }

    /// <summary>A list of elements, looked up as IE does: by position, or by id/name (then the index-th match).</summary>
    public class HTMLElementCollection : IHTMLElementCollection
    {
        private readonly List<HTMLGenericElement> list;

        internal HTMLElementCollection(IEnumerable<HTMLGenericElement> elements) { list = elements.ToList(); }

        public int length { get { return list.Count; } }

        public object item(object name = null, object index = null)
        {
            if (name == null || name is int)
            {
                int i = name == null ? (index is int ? (int)index : 0) : (int)name;
                return i >= 0 && i < list.Count ? list[i] : null;
            }
            string key = name.ToString();
            List<HTMLGenericElement> found = list.Where(e => e.id == key || e.Attr("name") == key).ToList();
            if (index is int)
                return (int)index < found.Count ? found[(int)index] : null;
            return found.Count == 0 ? null : found.Count == 1 ? (object)found[0] : new HTMLElementCollection(found);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class HTMLGenericElement : IHTMLElement
    {
        private static readonly Regex Token = new Regex(
            @"<!--.*?(?:-->|$)|<[!?][^>]*>?|<(/?)([A-Za-z][\w:.-]*)((?:[^>""']|""[^""]*""|'[^']*')*)>|[^<]+|<", RegexOptions.Singleline);
        private static readonly Regex AttrRx = new Regex(@"([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");
        private static readonly string[] Void = { "AREA", "BASE", "BR", "COL", "EMBED", "HR", "IMG", "INPUT", "LINK", "META", "PARAM", "SOURCE", "WBR" };
        private static readonly string[] RawText = { "SCRIPT", "STYLE", "TEXTAREA", "TITLE" };
        private static readonly string[] Block = { "P", "DIV", "TABLE", "TR", "UL", "OL", "LI", "H1", "H2", "H3", "H4", "H5", "H6",
            "FORM", "PRE", "BLOCKQUOTE", "HR", "DL", "DT", "DD", "CENTER", "ADDRESS", "FIELDSET" };
        private static readonly string[] Hidden = { "SCRIPT", "STYLE", "TITLE", "HEAD", "SELECT", "OPTION" };

        internal readonly string tag;
        internal readonly List<string[]> attrs = new List<string[]>();
        internal readonly List<object> nodes = new List<object>();   // raw HTML text (string) or child element
        internal HTMLGenericElement parent;
        internal HTMLDocument doc;
        internal HTMLFormElement ownerForm;

        internal HTMLGenericElement(string tag, HTMLDocument doc) { this.tag = tag; this.doc = doc; }

        internal static HTMLGenericElement Create(string tag, HTMLDocument doc)
        {
            switch (tag)
            {
                case "A": return new HTMLAnchorElement(tag, doc);
                case "FORM": return new HTMLFormElement(tag, doc);
                case "BODY": return new HTMLBody(tag, doc);
                case "INPUT": case "SELECT": case "TEXTAREA": case "BUTTON": return new HTMLInputElement(tag, doc);
                default: return new HTMLGenericElement(tag, doc);
            }
        }

        /// <summary>Parses an HTML fragment into this element's children.</summary>
        internal void Parse(string html)
        {
            var stack = new List<HTMLGenericElement> { this };
            HTMLFormElement form = this as HTMLFormElement ?? ownerForm;
            int pos = 0;
            while (pos < html.Length)
            {
                Match m = Token.Match(html, pos);
                pos = m.Index + m.Length;
                HTMLGenericElement cur = stack[stack.Count - 1];
                if (!m.Groups[2].Success)
                {
                    if (!m.Value.StartsWith("<!") && !m.Value.StartsWith("<?"))
                        cur.Append(m.Value);
                    continue;
                }
                string name = m.Groups[2].Value.ToUpperInvariant();
                if (m.Groups[1].Length > 0)
                {
                    int i = stack.FindLastIndex(e => e.tag == name);
                    if (i >= 1)
                        stack.RemoveRange(i, stack.Count - i);
                    if (name == "FORM")
                        form = null;
                    continue;
                }
                while (stack.Count > 1 && ClosedBy(stack[stack.Count - 1].tag, name))
                    stack.RemoveAt(stack.Count - 1);
                HTMLGenericElement el = Create(name, doc);
                foreach (Match a in AttrRx.Matches(m.Groups[3].Value))
                    el.attrs.Add(new[] { a.Groups[1].Value.ToLowerInvariant(),
                        WebUtility.HtmlDecode(a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value) });
                stack[stack.Count - 1].Append(el);
                if (el is HTMLInputElement && form != null)
                {
                    el.ownerForm = form;
                    form.controls.Add((HTMLInputElement)el);
                }
                if (el is HTMLFormElement)
                    form = (HTMLFormElement)el;
                if (Array.IndexOf(RawText, name) >= 0)
                {
                    Match end = new Regex("</" + name + @"\s*>", RegexOptions.IgnoreCase).Match(html, pos);
                    int stop = end.Success ? end.Index : html.Length;
                    if (stop > pos)
                        el.Append(html.Substring(pos, stop - pos));
                    pos = end.Success ? end.Index + end.Length : html.Length;
                }
                else if (Array.IndexOf(Void, name) < 0 && !m.Groups[3].Value.TrimEnd().EndsWith("/"))
                    stack.Add(el);
            }
        }

        private static bool ClosedBy(string open, string next)
        {
            switch (open)
            {
                case "P": return Array.IndexOf(Block, next) >= 0;
                case "LI": return next == "LI";
                case "OPTION": return next == "OPTION";
                case "TD": case "TH": return next == "TD" || next == "TH" || next == "TR";
                case "TR": return next == "TR";
                default: return false;
            }
        }

        private void Append(object node)
        {
            var el = node as HTMLGenericElement;
            if (el != null)
                el.parent = this;
            nodes.Add(node);
        }

        internal string Attr(string name)
        {
            string[] a = attrs.FirstOrDefault(x => x[0] == name);
            return a == null ? null : a[1];
        }

        internal void SetAttr(string name, string value)
        {
            string[] a = attrs.FirstOrDefault(x => x[0] == name);
            if (a == null)
                attrs.Add(new[] { name, value });
            else
                a[1] = value;
        }

        internal IEnumerable<HTMLGenericElement> Descendants()
        {
            foreach (HTMLGenericElement e in nodes.OfType<HTMLGenericElement>())
            {
                yield return e;
                foreach (HTMLGenericElement d in e.Descendants())
                    yield return d;
            }
        }

        public string tagName { get { return tag; } }
        public string id { get { return Attr("id") ?? ""; } set { SetAttr("id", value); } }
        public string className { get { return Attr("class") ?? ""; } set { SetAttr("class", value); } }
        public IHTMLElement parentElement { get { return parent != null && parent.tag != "#document" ? parent : null; } }
        public IHTMLElementCollection all { get { return new HTMLElementCollection(Descendants()); } }

        public IHTMLElementCollection getElementsByTagName(string v)
        {
            string name = v.ToUpperInvariant();
            return new HTMLElementCollection(Descendants().Where(e => name == "*" || e.tag == name));
        }

        public object getAttribute(string strAttributeName, int lFlags = 0) { return Attr(strAttributeName.ToLowerInvariant()); }

        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1)
        {
            SetAttr(strAttributeName.ToLowerInvariant(), Convert.ToString(AttributeValue));
            Changed();
        }

        public virtual void click() { }

        public string innerHTML
        {
            get
            {
                var sb = new StringBuilder();
                foreach (object n in nodes)
                    sb.Append(n as string ?? ((HTMLGenericElement)n).outerHTML);
                return sb.ToString();
            }
            set
            {
                nodes.Clear();
                Parse(value ?? "");
                Changed();
            }
        }

        public string outerHTML
        {
            get
            {
                var sb = new StringBuilder("<" + tag);
                foreach (string[] a in attrs)
                    sb.Append(" " + a[0] + "=\"" + a[1].Replace("&", "&amp;").Replace("\"", "&quot;") + "\"");
                sb.Append(">");
                if (Array.IndexOf(Void, tag) >= 0)
                    return sb.ToString();
                return sb.Append(innerHTML).Append("</" + tag + ">").ToString();
            }
        }

        public string innerText
        {
            get
            {
                var sb = new StringBuilder();
                AppendText(sb, tag == "PRE" || tag == "TEXTAREA");
                string text = Regex.Replace(sb.ToString(), @"[ \t]*\r\n[ \t]*", "\r\n");
                return Regex.Replace(text, @"(\r\n){3,}", "\r\n\r\n").Trim();
            }
            set
            {
                nodes.Clear();
                Append(WebUtility.HtmlEncode(value ?? ""));
                Changed();
            }
        }

        private void AppendText(StringBuilder sb, bool pre)
        {
            foreach (object n in nodes)
            {
                var e = n as HTMLGenericElement;
                if (e == null)
                {
                    string s = WebUtility.HtmlDecode((string)n);
                    sb.Append(pre ? s.Replace("\r\n", "\n").Replace("\n", "\r\n") : Regex.Replace(s, @"\s+", " "));
                }
                else if (e.tag == "BR")
                    sb.Append("\r\n");
                else if (Array.IndexOf(Hidden, e.tag) < 0)
                {
                    bool block = Array.IndexOf(Block, e.tag) >= 0;
                    if (block && sb.Length > 0)
                        sb.Append("\r\n");
                    e.AppendText(sb, pre || e.tag == "PRE");
                    if (block)
                        sb.Append("\r\n");
                    else if (e.tag == "TD" || e.tag == "TH")
                        sb.Append('\t');
                }
            }
        }

        internal void Changed()
        {
            if (doc != null)
                doc.OnChanged();
        }

        /// <summary>Makes a URL of the page absolute against the document's address.</summary>
        internal string Resolve(string url)
        {
            Uri baseUri, result;
            string location = doc != null ? doc.url : null;
            if (url != null && location != null && Uri.TryCreate(location, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, url, out result))
                return result.AbsoluteUri;
            return url;
        }
    }

    public class HTMLBody : HTMLGenericElement, DispHTMLBody
    {
        internal HTMLBody(string tag, HTMLDocument doc) : base(tag, doc) { }
    }

    public class HTMLAnchorElement : HTMLGenericElement, IHTMLAnchorElement
    {
        internal HTMLAnchorElement(string tag, HTMLDocument doc) : base(tag, doc) { }

        public string href { get { string h = Attr("href"); return h == null ? "" : Resolve(h); } set { SetAttr("href", value); } }
        public string target { get { return Attr("target") ?? ""; } set { SetAttr("target", value); } }
        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }

        public override void click()
        {
            if (Attr("href") != null && doc != null && doc.owner != null)
                doc.owner.Go(href, 0, target == "" ? null : target, null, null, -1);
        }
    }

    /// <summary>A form field: input, select, textarea or button.</summary>
    public class HTMLInputElement : HTMLGenericElement
    {
        internal HTMLInputElement(string tag, HTMLDocument doc) : base(tag, doc) { }

        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }
        public string type { get { return tag == "INPUT" ? (Attr("type") ?? "text").ToLowerInvariant() : tag == "BUTTON" ? (Attr("type") ?? "submit").ToLowerInvariant() : tag.ToLowerInvariant(); } }
        public HTMLFormElement form { get { return ownerForm; } }
        public bool @checked { get { return Attr("checked") != null; } set { if (value) SetAttr("checked", "checked"); else attrs.RemoveAll(a => a[0] == "checked"); } }

        public string value
        {
            get
            {
                if (tag == "TEXTAREA")
                    return WebUtility.HtmlDecode(string.Concat(nodes.OfType<string>()));
                if (tag == "SELECT")
                {
                    List<HTMLGenericElement> options = Descendants().Where(e => e.tag == "OPTION").ToList();
                    HTMLGenericElement o = options.FirstOrDefault(e => e.Attr("selected") != null) ?? options.FirstOrDefault();
                    return o == null ? "" : o.Attr("value") ?? o.innerText;
                }
                return Attr("value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
            }
            set
            {
                if (tag == "TEXTAREA")
                    innerText = value;
                else if (tag == "SELECT")
                    foreach (HTMLGenericElement o in Descendants().Where(e => e.tag == "OPTION"))
                    {
                        o.attrs.RemoveAll(a => a[0] == "selected");
                        if ((o.Attr("value") ?? o.innerText) == value)
                            o.SetAttr("selected", "selected");
                    }
                else
                    SetAttr("value", value);
            }
        }

        public override void click()
        {
            if (type == "checkbox")
                @checked = !@checked;
            else if (type == "radio")
                @checked = true;
            else if ((type == "submit" || type == "image") && ownerForm != null)
                ownerForm.Submit(this);
        }
    }

    public class HTMLFormElement : HTMLGenericElement
    {
        internal readonly List<HTMLInputElement> controls = new List<HTMLInputElement>();

        internal HTMLFormElement(string tag, HTMLDocument doc) : base(tag, doc) { }

        public string action { get { return Attr("action") ?? ""; } set { SetAttr("action", value); } }
        public string method { get { return (Attr("method") ?? "get").ToLowerInvariant(); } set { SetAttr("method", value); } }
        public string name { get { return Attr("name") ?? ""; } set { SetAttr("name", value); } }
        public string target { get { return Attr("target") ?? ""; } set { SetAttr("target", value); } }
        public IHTMLElementCollection elements { get { return new HTMLElementCollection(controls); } }
        public int length { get { return controls.Count; } }

        public object item(object name = null, object index = null) { return new HTMLElementCollection(controls).item(name, index); }

        public void submit() { Submit(null); }

        /// <summary>Sends the form's fields (and the button pressed) to its action, by GET or POST.</summary>
        internal void Submit(HTMLInputElement button)
        {
            var fields = new List<string>();
            foreach (HTMLInputElement c in controls)
            {
                string t = c.type;
                if (c.name == "" || c.Attr("disabled") != null || t == "reset" || t == "file" || ((t == "checkbox" || t == "radio") && !c.@checked)
                    || ((t == "submit" || t == "image" || t == "button") && c != button))
                    continue;
                if (t == "image")
                {
                    fields.Add(Uri.EscapeDataString(c.name + ".x") + "=0");
                    fields.Add(Uri.EscapeDataString(c.name + ".y") + "=0");
                }
                else
                    fields.Add(WebUtility.UrlEncode(c.name) + "=" + WebUtility.UrlEncode(c.value));
            }
            string query = string.Join("&", fields);
            string url = Resolve(action == "" ? (doc != null ? doc.url : "") : action);
            if (doc == null || doc.owner == null)
                return;
            string frame = target == "" ? null : target;
            if (method == "post")
                doc.owner.Go(url, 0, frame, Encoding.UTF8.GetBytes(query), "Content-Type: application/x-www-form-urlencoded\r\n", -1);
            else
                doc.owner.Go(url.Split('#')[0].Split('?')[0] + "?" + query, 0, frame, null, null, -1);
        }
    }

    /// <summary>The document of a fetched page.</summary>
    public class HTMLDocument : IHTMLDocument2, DispHTMLDocument, MsHtmHstInterop.ICustomDoc
    {
        internal readonly HTMLGenericElement root;
        internal readonly AxSHDocVw.AxWebBrowser owner;
        internal MsHtmHstInterop.IDocHostUIHandler uiHandler;
        private readonly string location;

        internal HTMLDocument(AxSHDocVw.AxWebBrowser owner, string url, string html)
        {
            this.owner = owner;
            location = url;
            root = new HTMLGenericElement("#document", this);
            if (!Regex.IsMatch(html, @"<body[\s>]", RegexOptions.IgnoreCase))
                html = "<html><body>" + html + "</body></html>";
            root.Parse(html);
        }

        internal void OnChanged()
        {
            if (owner != null)
                owner.ShowText();
        }

        /// <summary>The page as HTML, as it now stands.</summary>
        internal string Html { get { return root.innerHTML; } }

        public string url { get { return location; } }

        public string title
        {
            get
            {
                HTMLGenericElement t = root.Descendants().FirstOrDefault(e => e.tag == "TITLE");
                return t == null ? "" : t.innerText;
            }
            set
            {
                HTMLGenericElement t = root.Descendants().FirstOrDefault(e => e.tag == "TITLE");
                if (t != null)
                    t.innerText = value;
            }
        }

        public IHTMLElement body { get { return root.Descendants().FirstOrDefault(e => e.tag == "BODY"); } }
        public IHTMLElementCollection all { get { return root.all; } }
        public IHTMLElementCollection forms { get { return root.getElementsByTagName("form"); } }
        public IHTMLElementCollection anchors { get { return new HTMLElementCollection(root.Descendants().Where(e => e.tag == "A" && (e.Attr("name") != null || e.Attr("id") != null))); } }
        public IHTMLElementCollection getElementsByTagName(string v) { return root.getElementsByTagName(v); }

        public bool hasFocus() { return owner != null && owner.ContainsFocus; }

        public void focus()
        {
            if (owner != null)
                owner.Focus();
        }

        void MsHtmHstInterop.ICustomDoc.SetUIHandler(MsHtmHstInterop.IDocHostUIHandler pUIHandler) { uiHandler = pUIHandler; }
    }
}
