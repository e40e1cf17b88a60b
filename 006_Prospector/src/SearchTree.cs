using System;
using System.Collections;
using System.Xml.Serialization;

namespace ZalvoTra
{
    // The saved searches: the tab pages with their groups and searches, kept in st.cfg (with a .bak) in the data folder.
    [XmlInclude(typeof(SearchPage)), XmlInclude(typeof(BookmarkPage))]
    public class SearchTree
    {
        const string FileName = "st.cfg";
        public ArrayList Pages = new ArrayList();

        internal int Count { get { return Pages.Count; } }
        internal SearchPage this[int index] { get { return (SearchPage)Pages[index]; } }
        public IEnumerator GetEnumerator() { return Pages.GetEnumerator(); }

        // the tree saved at the last close (empty on the first start)
        internal static SearchTree Load(ProspectorSettings settings)
        {
            SearchTree tree = (SearchTree)PersistenceHelper.LoadObject(typeof(SearchTree), FileName) ?? new SearchTree();
            foreach (SearchPage page in tree.Pages)    // the serializer fills the lists: each child gets its parent again
                foreach (ResultPage rp in page.Children)
                {
                    rp.SetParent(page);
                    if (rp is SearchGroup) foreach (ResultPage search in ((SearchGroup)rp).Searches) search.SetParent(rp);
                }
            return tree;
        }

        internal void Save()
        {
            PersistenceHelper.SaveWithBackup(this, typeof(SearchTree), FileName, false, false);
        }

        // a tree file of the user's choice (import / export)
        internal static SearchTree Load(int version, string path, bool withPages, bool withSearches)
        {
            return (SearchTree)SerializationHelper.DecryptObject(typeof(SearchTree), EncryptionKind.None, path) ?? new SearchTree();
        }

        internal void Save(int version, string path, bool withPages, bool withSearches)
        {
            SerializationHelper.EncryptObject(this, typeof(SearchTree), EncryptionKind.None, ref path);
        }
    }
}
