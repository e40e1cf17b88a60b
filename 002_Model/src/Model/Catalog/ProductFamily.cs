/*
 * Represents a product family read from XML: an id, a sequence, a stock photo URL, a flag for more
 * children, family-level attributes and the child products. ParseXml reads the attributes of the
 * family element and then its two child lists. It hands each Attribute to
 * CatalogAttribute.ParseXml and each Product to Product.ParseXml, so any failure in those parsers
 * aborts the whole family. ProductFamilyCollection is the typed list that holds families.
 */
using System;
using System.Collections;
using System.Xml.XPath;

namespace eBay.SDK.Model.Catalog
{
    [Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ProductFamily : IProductFamily
	{
        private string mId;
        public string Id
        {
            get { return mId; }
            set { mId = value; }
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

        private bool mHasMoreChildren;
        /// <summary>
        /// True only when the hasMoreChildren attribute is exactly "1". Values such as "true" or
        /// "01", or a missing attribute, give false.
        /// </summary>
        public bool HasMoreChildren
        {
            get { return mHasMoreChildren; }
            set { mHasMoreChildren = value; }
        }

        /// <summary>
        /// Null until parsed or assigned. ParseXml always creates the list.
        /// </summary>
        private ICatalogAttributeCollection mFamilyAttributes = null;
        public ICatalogAttributeCollection FamilyAttributes
        {
            get { return mFamilyAttributes; }
            set { mFamilyAttributes = value; }
        }

        private IProductCollection mProductChildren = null;
        public IProductCollection ProductChildren
        {
            get { return mProductChildren; }
            set { mProductChildren = value; }
        }

        internal static IProductFamily ParseXml(XPathNavigator nav)
        {
            IProductFamily fam = new ProductFamily();

            // The id comes from the productId attribute, not from id as in Product. A missing
            // attribute gives "".
            fam.Id = nav.GetAttribute("productId", "");
            // The sequence attribute is required. A missing or non-numeric value makes int.Parse
            // throw FormatException.
            fam.Sequence = int.Parse(nav.GetAttribute("sequence", ""));
            fam.StockPhotoURL = nav.GetAttribute("stockPhotoURL", "");
            string ch = nav.GetAttribute("hasMoreChildren", "");
            // Compared as a string, so "1" is the only value that sets the flag.
            fam.HasMoreChildren = (ch == "1"); 

            // Family attributes
            fam.FamilyAttributes = new CatalogAttributeCollection();
            XPathNodeIterator iter = nav.Select("FamilyAttributes/Attribute");
            while (iter.MoveNext())
            {
                ICatalogAttribute attr = CatalogAttribute.ParseXml(iter.Current);
                fam.FamilyAttributes.Add(attr);
            }

            // Products in this family
            fam.ProductChildren = new ProductCollection();
            // Child products keep document order. Each must carry a numeric sequence attribute or
            // Product.ParseXml throws.
            iter = nav.Select("ProductChildren/Product");
            while (iter.MoveNext())
            {
                IProduct prod = Product.ParseXml(iter.Current);
                fam.ProductChildren.Add(prod);
            }

            return fam;
        }
	}

    /// <summary>
    /// Typed list over CollectionBase. All members use InnerList directly, so CollectionBase's
    /// validation hooks do not run.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ProductFamilyCollection : CollectionBase, IProductFamilyCollection
    {
        public ProductFamilyCollection()
        {
        }

        /// <summary>
        /// A null array makes ArrayList.AddRange throw ArgumentNullException.
        /// </summary>
        public ProductFamilyCollection(IProductFamily[] value)
        {
            this.AddRange(value);
        }

        public ProductFamilyCollection(IProductFamilyCollection value)
        {
            this.AddRange(value);
        }

        public IProductFamily this[int index]
        {
            // Throws InvalidCastException if a non-family object was stored through the untyped
            // IList interface.
            get { return ((IProductFamily)(this.InnerList[index])); }
            set { this.InnerList[index] = value; }
        }

        public int Add(IProductFamily value)
        {
            return (this.InnerList.Add(value));
        }

        public void AddRange(IProductFamily[] items)
        {
            this.InnerList.AddRange(items);
        }

        public void AddRange(IProductFamilyCollection items)
        {
            this.InnerList.AddRange(items);
        }

        public bool Contains(IProductFamily value)
        {
            return (this.InnerList.Contains(value));
        }

        public void CopyTo(IProductFamily[] array, int index)
        {
            this.InnerList.CopyTo(array, index);
        }

        public int IndexOf(IProductFamily value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, IProductFamily value)
        {
            this.InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return this.InnerList.Count;
        }

        public IProductFamily ItemAt(int index)
        {
            return (IProductFamily)this.InnerList[index];
        }

        public void Remove(IProductFamily value)
        {
            this.InnerList.Remove(value);
        }
    }
}
