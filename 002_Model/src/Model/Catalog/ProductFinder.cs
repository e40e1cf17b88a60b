/*
 * Represents a product finder read from XML. It holds an id, a search mode, a buy-side flag, sort
 * attributes and a title. It also holds a PresentationInstruction subtree copied into a document
 * of its own, and the searchable attributes built by ProductFinderAttribute.ParseXml. The
 * presentation XML is exposed both as an XmlDocument, hidden from COM, and as text. Both views
 * share one field, so setting either one replaces what the other returns. ProductFinderCollection
 * is the typed list of finders.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Catalog
{
    [Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ProductFinder : IProductFinder
	{
        private int mId = 0;
        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }

        /// <summary>
        /// Stays None unless ParseXml sees Mode "Advance" or "Simple", or a caller assigns it.
        /// </summary>
        private ProductFinderSearchMode mSearchMode = ProductFinderSearchMode.None;
        public ProductFinderSearchMode SearchMode
        {
            get { return mSearchMode; }
            set { mSearchMode = value; }
        }

        private bool mBuySide = false;
        public bool BuySide
        {
            get { return mBuySide; }
            set { mBuySide = value; }
        }

        private CatalogAttributeCollection mSortAttributes = null;
        public CatalogAttributeCollection SortAttributes
        {
            get { return mSortAttributes; }
            set { mSortAttributes = (CatalogAttributeCollection)value; }
        }

        private string mTitle = String.Empty;
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        private System.Xml.XmlDocument mPresentationInstructionXml;
        /// <summary>
        /// The getter returns "" when no document is held, otherwise the document's full OuterXml,
        /// including the XML declaration.
        /// </summary>
        public string PresentationInstructionXmlText
        {
            get
            {
                string retVal = String.Empty;
                if (mPresentationInstructionXml != null)
                {
                    retVal = mPresentationInstructionXml.OuterXml;
                }

                return retVal;
            }

            set
            {
                // The field is replaced before LoadXml runs. If the text is malformed and LoadXml
                // throws XmlException, the earlier document is already gone and the field holds an
                // empty document.
                mPresentationInstructionXml = new XmlDocument();
                mPresentationInstructionXml.LoadXml(value);
            }
        }

        /// <summary>
        /// ComVisible(false) keeps this XmlDocument member out of the COM interface. COM clients
        /// use the text property instead.
        /// </summary>
        [ComVisible(false)]
        public XmlDocument PresentationInstructionXml
        {
            get { return mPresentationInstructionXml; }
            set { mPresentationInstructionXml = value; }
        }

        private eBay.SDK.Model.Catalog.ProductFinderAttributeCollection mSearchableAttributes = null;
        public eBay.SDK.Model.Catalog.ProductFinderAttributeCollection SearchableAttributes
        {
            get { return mSearchableAttributes; }
            set { mSearchableAttributes = (eBay.SDK.Model.Catalog.ProductFinderAttributeCollection)value; }
        }

        /// <summary>
        /// Copies the first PresentationInstruction child into a new document shaped as a
        /// declaration, then an eBay root element, then the copied node. With an encoding of
        /// Encoding.Unicode.BodyName, the declaration reads version 1.0, encoding utf-16. The
        /// result is null when there is no such child, or when the navigator is not backed by
        /// XmlNode objects, for example one created from an XPathDocument.
        /// </summary>
        internal static XmlDocument BuildPresentationInstructionXml(XmlDocument doc, XPathNavigator navRoot)
        {
            XmlDocument retVal = null;

            XPathNodeIterator iter = navRoot.Select("PresentationInstruction");
            if (iter.MoveNext() && iter.Current is IHasXmlNode)
            {
                XmlNode node = ((IHasXmlNode)iter.Current).GetNode();
                if (node != null)
                {
                    retVal = new XmlDocument();
                    XmlNode dec = retVal.CreateXmlDeclaration("1.0", Encoding.Unicode.BodyName, null);
                    retVal.AppendChild(dec);
                    XmlNode rootNode = XmlUtil.AddChild(retVal, retVal, "eBay");
                    retVal.AppendChild(rootNode);

                    // ImportNode makes a deep copy owned by the new document. Appending the
                    // original node directly would throw, because it belongs to a different
                    // document.
                    rootNode.AppendChild(retVal.ImportNode(node, true));
                }
            }
            
            return retVal;
        }

        internal static IProductFinder ParseXml(XmlDocument doc, XPathNavigator navRoot)
        {
            IProductFinder retVal = new ProductFinder();
            // The id attribute is required. A missing or non-numeric value makes Int32.Parse throw
            // FormatException.
            retVal.Id = Int32.Parse(navRoot.GetAttribute("id", ""));

            // Matching is case-sensitive. Any other text, including a missing Mode attribute, maps
            // to None.
            switch (navRoot.GetAttribute("Mode", ""))
            {
                case "Advance":
                    retVal.SearchMode = ProductFinderSearchMode.Advance;
                    break;
                case "Simple":
                    retVal.SearchMode = ProductFinderSearchMode.Simple;
                    break;
                default:
                    retVal.SearchMode = ProductFinderSearchMode.None;
                    break;
            }

            // True only when the BuySide attribute is exactly "1".
            retVal.BuySide = (navRoot.GetAttribute("BuySide", "") == "1");

            retVal.SortAttributes = new CatalogAttributeCollection();
            // Sort attributes are parsed by CatalogAttribute.ParseXml in document order.
            XPathNodeIterator iter = navRoot.Select("SortAttributes/Attribute");
            while (iter.MoveNext())
            {
                ICatalogAttribute attr = CatalogAttribute.ParseXml(iter.Current);
                retVal.SortAttributes.Add(attr);
            }

            retVal.Title = XmlUtil.GetString(navRoot, "Title");
            // May store null, in which case PresentationInstructionXmlText returns "".
            retVal.PresentationInstructionXml = BuildPresentationInstructionXml(doc, navRoot);

            retVal.SearchableAttributes = new ProductFinderAttributeCollection();
            // Searchable attributes come from AttributeList/Attribute and are parsed by
            // ProductFinderAttribute.ParseXml, which requires a numeric id on each.
            iter = navRoot.Select("AttributeList/Attribute");
            while (iter.MoveNext())
            {
                IProductFinderAttribute attr = ProductFinderAttribute.ParseXml(iter.Current);
                retVal.SearchableAttributes.Add(attr);
            }

            return retVal;
        }
	}

    /// <summary>
    /// Typed list over CollectionBase whose members go straight to InnerList, bypassing
    /// CollectionBase's validation hooks. ItemCount mirrors Count.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ProductFinderCollection : CollectionBase, IProductFinderCollection
    {
        public ProductFinderCollection()
        {
        }

        /// <summary>
        /// A null array makes ArrayList.AddRange throw ArgumentNullException.
        /// </summary>
        public ProductFinderCollection(IProductFinder[] value)
        {
            this.AddRange(value);
        }

        public ProductFinderCollection(IProductFinderCollection value)
        {
            this.AddRange(value);
        }

        public IProductFinder this[int index]
        {
            // Throws InvalidCastException if a non-finder object was stored through the untyped
            // IList interface.
            get { return ((IProductFinder)(this.InnerList[index])); }
            set { this.InnerList[index] = value; }
        }

        public int Add(IProductFinder value)
        {
            return (this.InnerList.Add(value));
        }

        public void AddRange(IProductFinder[] items)
        {
            this.InnerList.AddRange(items);
        }

        public void AddRange(IProductFinderCollection items)
        {
            this.InnerList.AddRange(items);
        }

        public bool Contains(IProductFinder value)
        {
            return (this.InnerList.Contains(value));
        }

        public void CopyTo(IProductFinder[] array, int index)
        {
            this.InnerList.CopyTo(array, index);
        }

        public int IndexOf(IProductFinder value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, IProductFinder value)
        {
            this.InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return this.InnerList.Count;
        }

        public IProductFinder ItemAt(int index)
        {
            return (ProductFinder)this.InnerList[index];
        }

        public void Remove(IProductFinder value)
        {
            this.InnerList.Remove(value);
        }
    }
}
