using System;
using System.Collections.Generic;

namespace ZalvoTra
{
    // One saved text per item id, kept in a file through SerializationHelper.
    public class KeyedTextList
    {
        public class Entry { public string Key = "", Text = ""; }
        public List<Entry> Entries = new List<Entry>();
        protected Dictionary<string, string> map = new Dictionary<string, string>();

        protected static T Load<T>(string file) where T : KeyedTextList, new()
        {
            T list = null;
            try { list = (T)SerializationHelper.DecryptObject(typeof(T), EncryptionKind.None, file); }
            catch (Exception e) { Logger.LogError(typeof(T).Name + " load: " + e.Message); }
            if (list == null) list = new T();
            foreach (Entry e in list.Entries) list.map[e.Key] = e.Text;
            return list;
        }
        protected void Save(string file)
        {
            lock (map)
            {
                Entries.Clear();
                foreach (KeyValuePair<string, string> kv in map) Entries.Add(new Entry { Key = kv.Key, Text = kv.Value });
                try { SerializationHelper.EncryptObject(this, GetType(), EncryptionKind.None, ref file); }
                catch (Exception e) { Logger.LogError(GetType().Name + " save: " + e.Message); }
            }
        }
        protected string Get(string id) { string s; lock (map) return map.TryGetValue(id, out s) ? s : null; }
        protected void Set(string id, string text) { lock (map) { if (string.IsNullOrEmpty(text)) map.Remove(id); else map[id] = text; } }
        public int Count() { lock (map) return map.Count; }
    }

    // The user's note on each item.
    public class NotesList : KeyedTextList
    {
        const string File = "n.cfg";
        internal static NotesList Load() { return Load<NotesList>(File); }
        internal void Save() { Save(File); }
        internal string GetNote(string id) { return Get(id) ?? ""; }
        internal bool HasNote(string id) { return Get(id) != null; }
        internal bool Contains(string id) { return HasNote(id); }
        internal void UpdateNote(string id, string note, AmazonDataTag tag) { Set(id, note); }
    }

    // The highlight colour (hex RGB) of each highlighted item.
    public class HighlightList : KeyedTextList
    {
        const string File = "hl.cfg";
        internal static HighlightList Load() { return Load<HighlightList>(File); }
        internal void Save(WatchList watchList) { Save(File); }
        internal void Add(string id, string colorHex, AmazonDataTag tag) { Set(id, colorHex); }
        internal void Update(string id, string colorHex, AmazonDataTag tag) { Set(id, colorHex); }
        internal void UpdateEntry(string id, string colorHex, AmazonDataTag tag) { Set(id, colorHex); }
        internal void Remove(string id) { Set(id, null); }
        internal void Add(string id) { Remove(id); }
        internal void UpdateEntry(string id) { Remove(id); }
        internal bool Contains(string id) { return Get(id) != null; }
        internal bool IsHighlighted(string id) { return Contains(id); }
        internal bool HasHighlight(string id) { return Contains(id); }
        internal bool ContainsEntry(string id) { return Contains(id); }
        internal bool HighlightAlreadySet(string id) { return Contains(id); }
        internal string GetColorHex(string id) { return Get(id) ?? "000000"; }
        internal string GetColor(string id) { return GetColorHex(id); }
        internal string GetStyle(string id) { return GetColorHex(id); }
    }
}
