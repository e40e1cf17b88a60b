/*
 * Holds an ordered list of IAttribute objects together with set-level ids, and maps it to and from
 * an AttributeSet XML element. The element's id and optional categoryId attributes carry CSId and
 * CategoryId, and its Attribute children are handled one by one by Attribute.ToXml and
 * Attribute.FromXml. The typed members all work on CollectionBase's InnerList directly.
 * AttributeSetCollection is a plain ordered list of sets; its Clone copies each set, while the
 * attribute objects inside stay shared between the original and the copy.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Attributes
{

	/// <summary>
	/// A set of attributes belonging to one characteristics set.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class AttributeSet : System.Collections.CollectionBase, IAttributeSet
    {
        /// <summary>
        /// Element name written by ToXml; because it is a public static field and not a const, an
        /// assignment anywhere changes the name that every later call writes.
        /// </summary>
        public static String ATTRIBUTE_SET = "AttributeSet";
        private const String ID = "id";
        /// <summary>
        /// Name of the optional category attribute: ToXml writes it only for a non-zero CategoryId
        /// and FromXml parses it only when present, so 0 and a missing attribute mean the same.
        /// </summary>
        private const String CAT_ID = "categoryId";

        private int csId = 0;
        private int categoryId = 0;
        /// <summary>
        /// CategoryOrdinal and ProductId are neither written by ToXml nor read by FromXml; Clone is
        /// the only code here that carries them over.
        /// </summary>
        private int categoryOrdinal = 0;
        private string mProductId = null;


        // construtor
        public AttributeSet() { }

        /// <summary>
        /// Copies the array's references in order; a null array makes ArrayList.AddRange throw
        /// ArgumentNullException.
        /// </summary>
        public AttributeSet(IAttribute[] value)
        {
            AddRange(value);
        }
        /// <summary>
        /// Copies only the other set's attribute references, not its CSId, CategoryId,
        /// CategoryOrdinal or ProductId; Clone copies those fields afterwards.
        /// </summary>
        public AttributeSet(IAttributeSet value)
        {
            AddRange(value);
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public IAttributeSet Clone()
        {
            // The copy has its own list but holds the same IAttribute objects, so editing an
            // attribute through the clone also changes the original, while adding or removing
            // items does not.
            AttributeSet clone = new AttributeSet(this);
            clone.csId = csId;
            clone.categoryId = categoryId;
            clone.categoryOrdinal = categoryOrdinal;
            clone.mProductId = mProductId;
            return clone;
        }

        /// <summary>
        /// CSId
        /// </summary>
        public int CSId
        {
            get { return csId; }
            set { csId = value; }
        }

        /// <summary>
        /// The CharacteristicsSet ID unique to the category
        /// </summary>
        public int CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        /// <summary>
        /// This is a variation of the standard argument
        /// </summary>
        public int CategoryOrdinal
        {
            get { return categoryOrdinal; }
            set { categoryOrdinal = value; }
        }

        /// <summary>
        /// catalog product string
        /// </summary>
        public string ProductId
        {
            get { return mProductId; }
            set { mProductId = value; }
        }

        /// <summary>
        /// Static and typed on IAttributeSet so any implementation can be written, as long as its
        /// items are Attribute instances. The id attribute is always written, 0 included: CSId 12
        /// with CategoryId 0 gives an AttributeSet element with id="12" and no categoryId.
        /// </summary>
        public static XmlNode ToXml(IAttributeSet sets, System.Xml.XmlDocument doc)
        {
            XmlNode rootNode = doc.CreateElement(ATTRIBUTE_SET);

            // ID
            XmlUtil.AddAttributeNode(doc, rootNode, ID, sets.CSId.ToString());
            // category id
            if (sets.CategoryId != 0)
            {
                XmlUtil.AddAttributeNode(doc, rootNode, CAT_ID, sets.CategoryId.ToString());
            }
            
            // attributes
            foreach (Attribute set in sets)
            {
                // The foreach casts each item to the concrete Attribute because its ToXml is
                // internal; an item of any other IAttribute class throws InvalidCastException
                // there.
                XmlNode set_node = set.ToXml(doc);
                rootNode.AppendChild(set_node);
            }

            return rootNode;
        }

        /// <summary>
        /// The id attribute is required: when it is missing, GetAttribute yields an empty string
        /// and Int32.Parse throws FormatException.
        /// </summary>
        public static IAttributeSet FromXml(XPathNavigator nav)
        {
            IAttributeSet sets = new AttributeSet();

            // cs id
            sets.CSId = Int32.Parse(nav.GetAttribute(ID, ""));
            // category id
            string val = nav.GetAttribute(CAT_ID, "");
            // GetAttribute returns an empty string, not null, for a missing attribute, so this
            // length test is what skips Int32.Parse; a present but non-numeric value still throws
            // FormatException.
            if (val.Length != 0)
            {
                sets.CategoryId = Int32.Parse(val);
            }

            // attributes
            XPathNodeIterator itor = nav.Select("Attribute");
            // Only direct Attribute children are read, in document order, so the list keeps the
            // order the XML had.
            while (itor.MoveNext())
            {
                IAttribute attr = Attribute.FromXml(itor.Current);
                sets.Add(attr);
            }

            // A set with no Attribute children is still returned, empty; CategoryOrdinal and
            // ProductId keep their defaults of 0 and null.
            return sets;
        }

        #region IAttribute Interface
        /// <summary>
        /// Indexer
        /// </summary>
        public eBay.SDK.Model.Attributes.IAttribute this[int index] 
        {
            // Works on InnerList, which bypasses CollectionBase's OnValidate and OnSet hooks; an
            // out-of-range index throws ArgumentOutOfRangeException.
            get { return (eBay.SDK.Model.Attributes.IAttribute)InnerList[index]; }
            set { InnerList[index] = value; }
        }
        /// <summary>
        /// add
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Add(eBay.SDK.Model.Attributes.IAttribute value)
        {
            // Returns the zero-based index of the added attribute; null and duplicate entries are
            // accepted.
            return InnerList.Add(value);
        }
        /// <summary>
        /// add a range of items
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(eBay.SDK.Model.Attributes.IAttribute[] items)
        {
            InnerList.AddRange(items);
        }

        /// <summary>
        /// add a range of items
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(eBay.SDK.Model.Attributes.IAttributeSet items)
        {
            InnerList.AddRange(items);
        }

        /// <summary>
        /// contains item
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(eBay.SDK.Model.Attributes.IAttribute value)
        {
            // Uses Equals, and Attribute defines none, so for Attribute items this is a reference
            // comparison.
            return InnerList.Contains(value);
        }

        /// <summary>
        /// copy to array
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(eBay.SDK.Model.Attributes.IAttribute[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        /// <summary>
        /// index of item
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(eBay.SDK.Model.Attributes.IAttribute value)
        {
            return InnerList.IndexOf(value);
        }

        /// <summary>
        /// insert item at index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, eBay.SDK.Model.Attributes.IAttribute value)
        {
            InnerList.Insert(index, value);
        }

        /// <summary>
        /// returns number of items in the collection
        /// </summary>
        /// <returns></returns>
        public int ItemCount()
        {
            return InnerList.Count;
        }

        /// <summary>
        /// returns the item at index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public eBay.SDK.Model.Attributes.IAttribute ItemAt(int index)
        {
            return (eBay.SDK.Model.Attributes.IAttribute)InnerList[index];
        }

        /// <summary>
        /// remove item
        /// </summary>
        /// <param name="value"></param>
        public void Remove(eBay.SDK.Model.Attributes.IAttribute value)
        {
            // Removes only the first matching entry and does nothing when the value is absent.
            InnerList.Remove(value);
        }

        #endregion

    }
    
    

	/// <summary>
	/// A collection of attribute sets.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public sealed class AttributeSetCollection : System.Collections.CollectionBase, IAttributeSetCollection
    {
        public AttributeSetCollection() { }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>IAttributesSetCollection</returns>
        public IAttributeSetCollection Clone()
        {
            // Each set is cloned through IAttributeSet.Clone, so the copy's sets can gain or lose
            // attributes independently; for AttributeSet items the attribute objects themselves
            // remain shared.
            AttributeSetCollection clone = new AttributeSetCollection();

			foreach ( IAttributeSet attr in InnerList )
			{
				clone.Add( attr.Clone() );
			}

            return clone;
        }


        public AttributeSetCollection(IAttributeSet[] value)
        {
            AddRange(value);
        }
        public AttributeSetCollection(IAttributeSetCollection value)
        {
            AddRange(value);
        }

        public eBay.SDK.Model.Attributes.IAttributeSet this[int index]
        {
            get { return (eBay.SDK.Model.Attributes.IAttributeSet)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(eBay.SDK.Model.Attributes.IAttributeSet value)
        {
            return InnerList.Add(value);
        }

        public void AddRange(eBay.SDK.Model.Attributes.IAttributeSet[] items)
        {
            InnerList.AddRange(items);
        }

        public void AddRange(eBay.SDK.Model.Attributes.IAttributeSetCollection items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(eBay.SDK.Model.Attributes.IAttributeSet value)
        {
            return InnerList.Contains(value);
        }

        public void CopyTo(eBay.SDK.Model.Attributes.IAttributeSet[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(eBay.SDK.Model.Attributes.IAttributeSet value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, eBay.SDK.Model.Attributes.IAttributeSet value)
        {
            InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return InnerList.Count;
        }

        public eBay.SDK.Model.Attributes.IAttributeSet ItemAt(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..ItemCount()-1, unlike
            // ValueList.ItemAt, which returns null.
            return (eBay.SDK.Model.Attributes.IAttributeSet)InnerList[index];
        }

        public void Remove(eBay.SDK.Model.Attributes.IAttributeSet value)
        {
            InnerList.Remove(value);
        }
    }
}
