/*
 * Describes one catalog attribute: id, display sequence, date format, display unit, label, sort
 * order and an optional value list, filled from an XML Attribute element by ParseXml. Most
 * optional children are read only when present, so a missing child leaves the field default:
 * Unknown, "", Unspecified or null. Search pages, products, product families and product finders
 * in this namespace all build their attribute lists with this parser. CatalogAttributeCollection
 * is the typed list that holds the results.
 */
using System;
using System.Xml.XPath;
using System.Collections;

namespace eBay.SDK.Model.Catalog
{
    [Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class CatalogAttribute : ICatalogAttribute
	{
        private int mId = 0;
        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }

        private int mDisplaySequence;
        public int DisplaySequence
        {
            get { return mDisplaySequence; }
            set { mDisplaySequence = value; }
        }

        /// <summary>
        /// Stays Unknown when the DateFormat child is missing or holds text other than the three
        /// strings ParseXml recognises.
        /// </summary>
        private DateFormats mDateFormat = DateFormats.Unknown;
        public DateFormats DateFormat
        {
            get { return mDateFormat; }
            set { mDateFormat = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so callers can use it without a null check
        /// when no DisplayUOM child exists.
        /// </summary>
        private string mDisplayUOM = "";
        public string DisplayUOM
        {
            get { return mDisplayUOM; }
            set { mDisplayUOM = value; }
        }

        private string mLabel = "";
        public string Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }

        private SortOrders mSortOrder = SortOrders.Unspecified;
        public SortOrders SortOrder
        {
            get { return mSortOrder; }
            set { mSortOrder = value; }
        }

        /// <summary>
        /// Null means the XML had no ValueList child. An empty list means ValueList was present but
        /// held no Value elements.
        /// </summary>
        private eBay.SDK.Model.Attributes.IValueList mValueList = null;
        public eBay.SDK.Model.Attributes.IValueList ValueList
        {
            get { return mValueList; }
            set { mValueList = value; }
        }

        internal static ICatalogAttribute ParseXml(XPathNavigator nav)
        {
            ICatalogAttribute attr = new CatalogAttribute();

            // Both the id and DisplaySequence attributes are required. A missing one yields "",
            // and int.Parse throws FormatException.
            attr.Id = int.Parse(nav.GetAttribute("id", ""));
            attr.DisplaySequence = int.Parse(nav.GetAttribute("DisplaySequence", ""));

            if (XmlUtil.NodeExists(nav, "DateFormat"))
            {
                // Only three exact, case-sensitive strings are mapped. For example, "Year Only"
                // becomes Year, while "year only" leaves Unknown.
                switch (XmlUtil.GetString(nav, "DateFormat"))
                {
                    case "Day/Month/Year":
                        attr.DateFormat = DateFormats.Day_Month_Year;
                        break;
                    case "Month/Year":
                        attr.DateFormat = DateFormats.Month_Year;
                        break;
                    case "Year Only":
                        attr.DateFormat = DateFormats.Year;
                        break;
                }
            }

            if (XmlUtil.NodeExists(nav, "DisplayUOM"))
            {
                attr.DisplayUOM = XmlUtil.GetString(nav, "DisplayUOM");
            }

            // Label is read without a NodeExists check, unlike the other optional children.
            attr.Label = XmlUtil.GetString(nav, "Label");

            if (XmlUtil.NodeExists(nav, "SortOrder"))
            {
                // The integer is cast to SortOrders without a range check, so a number that
                // matches no enum member is stored as-is.
                attr.SortOrder = (SortOrders)XmlUtil.GetInteger(nav, "SortOrder");
            }

            if (XmlUtil.NodeExists(nav, "ValueList"))
            {
                // The list is created as soon as the ValueList node exists, before any Value is
                // read.
                attr.ValueList = new eBay.SDK.Model.Attributes.ValueList();
                XPathNodeIterator iter = nav.Select("ValueList/Value");
                while (iter.MoveNext())
                {
                    // Each Value element is parsed by Value.ParseXml and appended in document
                    // order.
                    eBay.SDK.Model.Attributes.IValue value = eBay.SDK.Model.Attributes.Value.ParseXml(iter.Current);
                    attr.ValueList.Add(value);
                }
            }
            
            return attr;
        }
	}

    /// <summary>
    /// Typed list over CollectionBase. Every member goes straight to InnerList, so CollectionBase's
    /// validation hooks are skipped.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CatalogAttributeCollection : CollectionBase, ICatalogAttributeCollection
    {
        public CatalogAttributeCollection()
        {
        }

        /// <summary>
        /// A null array makes ArrayList.AddRange throw ArgumentNullException.
        /// </summary>
        public CatalogAttributeCollection(ICatalogAttribute[] value)
        {
            this.AddRange(value);
        }

        public CatalogAttributeCollection(ICatalogAttributeCollection value)
        {
            this.AddRange(value);
        }

        public ICatalogAttribute this[int index]
        {
            // Throws InvalidCastException if a non-attribute object entered the list through the
            // untyped IList interface.
            get { return ((ICatalogAttribute)(this.InnerList[index])); }
            set { this.InnerList[index] = value; }
        }

        public int Add(ICatalogAttribute value)
        {
            return (this.InnerList.Add(value));
        }

        public void AddRange(ICatalogAttribute[] items)
        {
            this.InnerList.AddRange(items);
        }

        public void AddRange(ICatalogAttributeCollection items)
        {
            this.InnerList.AddRange(items);
        }

        public bool Contains(ICatalogAttribute value)
        {
            return (this.InnerList.Contains(value));
        }

        public void CopyTo(ICatalogAttribute[] array, int index)
        {
            this.InnerList.CopyTo(array, index);
        }

        public int IndexOf(ICatalogAttribute value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, ICatalogAttribute value)
        {
            this.InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return this.InnerList.Count;
        }

        public ICatalogAttribute ItemAt(int index)
        {
            return (ICatalogAttribute)this.InnerList[index];
        }

        public void Remove(ICatalogAttribute value)
        {
            this.InnerList.Remove(value);
        }
    }
}
