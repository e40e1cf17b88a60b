/*
 * Represents one searchable attribute of a product finder, read from an Attribute element. It
 * holds an id, a label, the input fields used to enter a value, and the allowed values as
 * key/value pairs. ParseXml passes each Input element to ProductFinderInputField.ParseXml. It
 * stores each Value element as a plain KeyValue keyed by its id attribute, unlike
 * CatalogAttribute, which parses values into IValue objects. ProductFinderAttributeCollection is
 * the typed list ProductFinder fills with these.
 */
using System;
using System.Collections;
using System.Xml.XPath;

namespace eBay.SDK.Model.Catalog
{
    [Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ProductFinderAttribute : IProductFinderAttribute
	{
        private int mId = 0;
        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }

        private ProductFinderInputFieldCollection mInputFields = null;
        public ProductFinderInputFieldCollection InputFields
        {
            get { return mInputFields; }
            set { mInputFields = (ProductFinderInputFieldCollection)value; }
        }

        /// <summary>
        /// Stays an empty string when the element has no Label child.
        /// </summary>
        private string mLabel = String.Empty;
        public string Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }

        /// <summary>
        /// Null until parsed or assigned. ParseXml always creates the collection, possibly empty.
        /// </summary>
        private KeyValueCollection mValues = null;
        public KeyValueCollection Values
        {
            get { return mValues; }
            set { mValues = (KeyValueCollection)value; }
        }

        internal static IProductFinderAttribute ParseXml(XPathNavigator nav)
        {
            IProductFinderAttribute retVal = new ProductFinderAttribute();

            // The id attribute is required. A missing or non-numeric value makes int.Parse throw
            // FormatException.
            retVal.Id = int.Parse(nav.GetAttribute("id", ""));
            XPathNodeIterator labelIter = nav.Select("Label");
            // Only the first Label child is used. Its Value is all of its descendant text joined
            // together.
            if (labelIter.MoveNext())
            {
                retVal.Label = labelIter.Current.Value;
            }

            retVal.InputFields = new ProductFinderInputFieldCollection();
            // Input fields keep document order. Any exception from
            // ProductFinderInputField.ParseXml aborts this parse.
            XPathNodeIterator iter = nav.Select("InputFields/Input");
            while (iter.MoveNext())
            {
                IProductFinderInputField field = ProductFinderInputField.ParseXml(iter.Current);
                retVal.InputFields.Add(field);
            }

            retVal.Values = new KeyValueCollection();
            // Each Value element becomes one KeyValue. The key is its id attribute, or "" when
            // that attribute is missing, and the value is its text content.
            iter = nav.Select("ValueList/Value");
            while (iter.MoveNext())
            {
                string k = iter.Current.GetAttribute("id", "");
                string v = iter.Current.Value;

                retVal.Values.Add(new KeyValue(k ,v));
            }

            return retVal;
        }
	}

    /// <summary>
    /// Typed list over CollectionBase whose members use InnerList directly, so CollectionBase's
    /// validation hooks do not run. ItemCount and ItemAt mirror Count and the indexer.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ProductFinderAttributeCollection : CollectionBase, IProductFinderAttributeCollection
    {
        public ProductFinderAttributeCollection()
        {
        }

        /// <summary>
        /// A null array makes ArrayList.AddRange throw ArgumentNullException.
        /// </summary>
        public ProductFinderAttributeCollection(IProductFinderAttribute[] value)
        {
            this.AddRange(value);
        }

        public ProductFinderAttributeCollection(IProductFinderAttributeCollection value)
        {
            this.AddRange(value);
        }

        public IProductFinderAttribute this[int index]
        {
            // Throws InvalidCastException if a non-attribute object was stored through the untyped
            // IList interface.
            get { return ((IProductFinderAttribute)(this.InnerList[index])); }
            set { this.InnerList[index] = value; }
        }

        public int Add(IProductFinderAttribute value)
        {
            return (this.InnerList.Add(value));
        }

        public void AddRange(IProductFinderAttribute[] items)
        {
            this.InnerList.AddRange(items);
        }

        public void AddRange(IProductFinderAttributeCollection items)
        {
            this.InnerList.AddRange(items);
        }

        public bool Contains(IProductFinderAttribute value)
        {
            return (this.InnerList.Contains(value));
        }

        public void CopyTo(IProductFinderAttribute[] array, int index)
        {
            // Throws if the target array lacks room for every element from the given index onward.
            this.InnerList.CopyTo(array, index);
        }

        public int IndexOf(IProductFinderAttribute value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, IProductFinderAttribute value)
        {
            this.InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return this.InnerList.Count;
        }

        public IProductFinderAttribute ItemAt(int index)
        {
            return (IProductFinderAttribute)this.InnerList[index];
        }

        public void Remove(IProductFinderAttribute value)
        {
            this.InnerList.Remove(value);
        }
    }
}
