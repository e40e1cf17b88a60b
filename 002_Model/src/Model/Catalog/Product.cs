/*
 * Represents one catalog product read from XML. The id, title, stockPhotoURL and sequence come
 * from attributes, the details URL comes from a child element, and the attribute list is built
 * through CatalogAttribute.ParseXml. AppData is never touched by the parser and holds whatever
 * object the caller attaches. ProductCollection is a typed list of products, which ProductFamily
 * uses for its child products.
 */
using System;
using System.Collections;
using System.Xml.XPath;

namespace eBay.SDK.Model.Catalog
{
    [Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Product : IProduct
	{
        private string mId;
        public string Id
        {
            get { return mId; }
            set { mId = value; }
        }

        private string mTitle;
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        private string mStockPhotoURL;
        public string StockPhotoURL
        {
            get { return mStockPhotoURL; }
            set { mStockPhotoURL = value; }
        }

        private int mSequence;
        public int Sequence
        {
            get { return mSequence; }
            set { mSequence = value; }
        }

        private string mDetailsURL;
        public string DetailsURL
        {
            get { return mDetailsURL; }
            set { mDetailsURL = value; }
        }

        /// <summary>
        /// Null until ParseXml or a caller assigns it. ParseXml always sets a list, possibly empty.
        /// </summary>
        private ICatalogAttributeCollection mAttributes;
        public ICatalogAttributeCollection Attributes
        {
            get { return mAttributes; }
            set { mAttributes = value; }
        }

        /// <summary>
        /// A free slot for a caller's own object, null by default and not read by any code here.
        /// Because the class is [Serializable], storing a non-serializable object here makes binary
        /// serialization of the product throw SerializationException.
        /// </summary>
        private object mAppData = null;
        public object AppData
        {
            get { return mAppData; }
            set { mAppData = value; }
        }

        internal static IProduct ParseXml(XPathNavigator nav)
        {
            IProduct prod = new Product();
            
            // A missing string attribute becomes "" rather than null, because GetAttribute returns
            // an empty string.
            prod.Id = nav.GetAttribute("id", "");
            prod.Title = nav.GetAttribute("title", "");
            prod.StockPhotoURL = nav.GetAttribute("stockPhotoURL", "");
            // The sequence attribute is required. A missing or non-numeric value makes int.Parse
            // throw FormatException.
            prod.Sequence = int.Parse(nav.GetAttribute("sequence", ""));

            prod.DetailsURL = XmlUtil.GetString(nav, "DetailsURL");

            prod.Attributes = new CatalogAttributeCollection();
            // Only Attribute elements directly under Attributes are read, in document order.
            XPathNodeIterator iter = nav.Select("Attributes/Attribute");
            while (iter.MoveNext())
            {
                ICatalogAttribute attr = CatalogAttribute.ParseXml(iter.Current);
                prod.Attributes.Add(attr);
            }

            return prod;
        }
	}

    /// <summary>
    /// Typed list over CollectionBase whose members go straight to InnerList, bypassing
    /// CollectionBase's validation hooks. ItemCount and ItemAt mirror Count and the indexer.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ProductCollection : CollectionBase, IProductCollection
    {
        public ProductCollection()
        {
        }

        /// <summary>
        /// A null array makes ArrayList.AddRange throw ArgumentNullException.
        /// </summary>
        public ProductCollection(IProduct[] value)
        {
            this.AddRange(value);
        }

        public ProductCollection(IProductCollection value)
        {
            this.AddRange(value);
        }

        public IProduct this[int index]
        {
            // Throws InvalidCastException if a non-product object was stored through the untyped
            // IList interface.
            get { return ((IProduct)(this.InnerList[index])); }
            set { this.InnerList[index] = value; }
        }

        public int Add(IProduct value)
        {
            return (this.InnerList.Add(value));
        }

        public void AddRange(IProduct[] items)
        {
            this.InnerList.AddRange(items);
        }

        public void AddRange(IProductCollection items)
        {
            this.InnerList.AddRange(items);
        }

        public bool Contains(IProduct value)
        {
            return (this.InnerList.Contains(value));
        }

        public void CopyTo(IProduct[] array, int index)
        {
            this.InnerList.CopyTo(array, index);
        }

        public int IndexOf(IProduct value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, IProduct value)
        {
            this.InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return this.InnerList.Count;
        }

        public IProduct ItemAt(int index)
        {
            return (IProduct)this.InnerList[index];
        }

        public void Remove(IProduct value)
        {
            this.InnerList.Remove(value);
        }
    }
}
