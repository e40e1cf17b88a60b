using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace ZalvoTra
{
    // The key=value pairs of a Quick Search's query; placeholder values take the searched text.
    public class KeyValList
    {
        public class KeyVal { public string Key = "", Value = ""; public bool Placeholder; }
        public List<KeyVal> Items = new List<KeyVal>();

        [XmlIgnore] public int CountPlaceholders { get { return Items.FindAll(k => k.Placeholder).Count; } }

        // split "a=1&b=2"; values equal to marker (e.g. %%%) are placeholders
        internal void fill(string query, string marker) { Split(query, v => v == marker); }
        // values equal to the term that was searched are placeholders
        internal void Parse(string query, string searchTerm)
        {
            Split(query, v => string.Equals(XmlHelper.Unescape(v).Trim(), searchTerm.Trim(), StringComparison.OrdinalIgnoreCase));
        }
        void Split(string query, Predicate<string> isPlaceholder)
        {
            Items.Clear();
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                KeyVal kv = new KeyVal { Key = eq < 0 ? pair : pair.Substring(0, eq), Value = eq < 0 ? "" : pair.Substring(eq + 1) };
                kv.Placeholder = isPlaceholder(kv.Value);
                Items.Add(kv);
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (KeyVal kv in Items) yield return new System.Collections.DictionaryEntry(kv.Key, kv.Value);
        }
        internal string ToQueryString(string searchText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyVal kv in Items)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(kv.Key).Append('=').Append(kv.Placeholder ? XmlHelper.UrlEncode(searchText) : kv.Value);
            }
            return sb.ToString();
        }
    }

    // The saved Quick Search entries (qs.cfg).
    [XmlInclude(typeof(QSEntry))]
    public class QSEntryList
    {
        public System.Collections.ArrayList Entries = new System.Collections.ArrayList();
        const string File = "qs.cfg";

        internal static QSEntryList Load()
        {
            QSEntryList list = null;
            try { list = (QSEntryList)SerializationHelper.DecryptObject(typeof(QSEntryList), EncryptionKind.None, File); }
            catch (Exception e) { Logger.LogError("QSEntryList load: " + e.Message); }
            return list ?? new QSEntryList();
        }
        internal void Save()
        {
            string file = File;
            Lock();
            try { SerializationHelper.EncryptObject(this, typeof(QSEntryList), EncryptionKind.None, ref file); }
            catch (Exception e) { Logger.LogError("QSEntryList save: " + e.Message); }
            finally { Unlock(); }
        }
        internal void Lock() { System.Threading.Monitor.Enter(Entries); }
        internal void Unlock() { System.Threading.Monitor.Exit(Entries); }
    }
}
