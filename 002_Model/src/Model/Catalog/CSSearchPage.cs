/*
 * Holds one search page read from XML: an id, a list of data elements as key/value pairs, a
 * single-or-multiple search type, and two attribute lists for searching and sorting. ParseXml
 * walks the page element and hands each Attribute child to CatalogAttribute.ParseXml.
 * CSSearchPageCollection is a typed list over CollectionBase for such pages. Version is never set
 * by the parser, so it stays 0 on parsed pages unless a caller assigns it.
 */
using System;
using System.Collections;
using System.Xml.XPath;

namespace eBay.SDK.Model.Catalog
{
    [Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class CSSearchPage : ICSSearchPage
	{
        private int mCSId;
        public int CSId
        {
            get { return mCSId; }
            set { mCSId = value; }
        }

        private int mVersion;
        public int Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        private IKeyValueCollection mDataElements;
        public IKeyValueCollection DataElements
        {
            get { return mDataElements; }
            set { mDataElements = value; }
        }

        /// <summary>
        /// Single is the default. ParseXml keeps it whenever the SearchType text is neither
        /// "single" nor "multi".
        /// </summary>
        private SearchTypes mSearchType = SearchTypes.Single;
        public SearchTypes SearchType
        {
            get { return mSearchType; }
            set { mSearchType = value; }
        }

        private CatalogAttributeCollection mCatalogAttributes = null;
        public CatalogAttributeCollection CatalogAttributes
        {
            get { return mCatalogAttributes; }
            set { mCatalogAttributes = (CatalogAttributeCollection)value; }
        }

        private CatalogAttributeCollection mSortAttributes = null;
        public CatalogAttributeCollection SortAttributes
        {
            get { return mSortAttributes; }
            set { mSortAttributes = (CatalogAttributeCollection)value; }
        }

        /// <summary>
        /// The id attribute is required. GetAttribute returns an empty string when it is missing,
        /// and int.Parse then throws FormatException, so a page without a numeric id aborts the
        /// whole parse.
        /// </summary>
        internal static ICSSearchPage ParseXml(XPathNavigator navRoot)
        {
            ICSSearchPage page = new CSSearchPage();
            page.CSId = int.Parse(navRoot.GetAttribute("id", ""));
                        
            // Each DataElement adds one KeyValue in document order. Its id attribute is the key,
            // and its full text content (all descendant text joined) is the value.
            page.DataElements = new KeyValueCollection();
            XPathNodeIterator iter = navRoot.Select("DataElements/DataElement");
            while (iter.MoveNext())
            {
                string id = iter.Current.GetAttribute("id", "");
                page.DataElements.Add(new KeyValue(id, iter.Current.Value));
            }
            
            string st = XmlUtil.GetString(navRoot, "SearchType");
            // Matching is case-sensitive, so "Single" or "MULTI" fall through and leave the
            // default Single.
            switch(st)
            {
                case "single":
                    page.SearchType = SearchTypes.Single;
                    break;
                case "multi":
                    page.SearchType = SearchTypes.Multiple;
                    break;
            }

            // The attribute lists are always created, so a parsed page has empty lists rather than
            // null when it has no Attribute elements.
            page.CatalogAttributes = new CatalogAttributeCollection();
            iter = navRoot.Select("SearchAttributes/Attribute");
            while (iter.MoveNext())
            {
                ICatalogAttribute attr = CatalogAttribute.ParseXml(iter.Current);
                page.CatalogAttributes.Add(attr);
            }

            // Sort attributes use the same parser as search attributes. A missing id or
            // DisplaySequence in either list throws out of this method.
            page.SortAttributes = new CatalogAttributeCollection();
            iter = navRoot.Select("SortAttributes/Attribute");
            while (iter.MoveNext())
            {
                ICatalogAttribute attr = CatalogAttribute.ParseXml(iter.Current);
                page.SortAttributes.Add(attr);
            }

            return page;
        }
	}

    /// <summary>
    /// A typed list over CollectionBase whose members all act on InnerList directly. That means
    /// CollectionBase's OnInsert and OnValidate hooks are not run. ItemCount and ItemAt give the
    /// same results as Count and the indexer.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CSSearchPageCollection : CollectionBase, ICSSearchPageCollection
    {
        public CSSearchPageCollection()
        {
        }

        /// <summary>
        /// ArrayList.AddRange throws ArgumentNullException for a null array, so this constructor
        /// does too.
        /// </summary>
        public CSSearchPageCollection(ICSSearchPage[] value)
        {
            this.AddRange(value);
        }

        public CSSearchPageCollection(ICSSearchPageCollection value)
        {
            this.AddRange(value);
        }

        public ICSSearchPage this[int index]
        {
            // The cast throws InvalidCastException if some other type was placed in the list
            // through the non-generic IList interface.
            get { return ((ICSSearchPage)(this.InnerList[index])); }
            set { this.InnerList[index] = value; }
        }

        public int Add(ICSSearchPage value)
        {
            return (this.InnerList.Add(value));
        }

        public void AddRange(ICSSearchPage[] items)
        {
            this.InnerList.AddRange(items);
        }

        public void AddRange(ICSSearchPageCollection items)
        {
            this.InnerList.AddRange(items);
        }

        public bool Contains(ICSSearchPage value)
        {
            return (this.InnerList.Contains(value));
        }

        /// <summary>
        /// Throws if the array is too small to hold every page from the given index onward.
        /// </summary>
        public void CopyTo(ICSSearchPage[] array, int index)
        {
            this.InnerList.CopyTo(array, index);
        }

        public int IndexOf(ICSSearchPage value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, ICSSearchPage value)
        {
            this.InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return this.InnerList.Count;
        }

        public ICSSearchPage ItemAt(int index)
        {
            return (ICSSearchPage)this.InnerList[index];
        }

        public void Remove(ICSSearchPage value)
        {
            this.InnerList.Remove(value);
        }
    }
}
