/*
 * Wraps an optional collection of attribute sets and moves it through two XML forms. The first is
 * a standalone Serialization document with Version, Type and Object children, written by ToXml and
 * read by FromXml. The second is a bare Attributes element of AttributeSet children, written by
 * ToAddItemXml and read by FromGetItemXml. Each outer method hands the set-level work to its
 * fragment counterpart, which calls AttributeSet.ToXml or AttributeSet.FromXml per set.
 * AttributesCollection is a plain ordered list of IAttributes.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Attributes
{

    /// <summary>
    /// The attribute sets that are associated with an item.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class Attributes : IAttributes
    {
        private const string ATTRIBUTES = "Attributes";

        /// <summary>
        /// ToXml and ToAddItemXml treat null and an empty collection alike: neither writes an
        /// Attributes element.
        /// </summary>
        private IAttributeSetCollection mAttributeSets = null;

        // constructor
        public Attributes()
        {
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>IAttribues</returns>
        public IAttributes Clone()
        {
            // MemberwiseClone alone would leave both objects sharing one set collection, so the
            // collection is replaced by its own Clone; the attribute objects inside the sets are
            // still shared.
            Attributes clone = (Attributes)MemberwiseClone();

            if (mAttributeSets != null)
            {
                clone.AttributeSets = mAttributeSets.Clone();
            }

            return clone;
        }

        /// <summary>
        /// List of the attributes that are associated with the item.
        /// </summary>
        public IAttributeSetCollection AttributeSets
        {
            get { return mAttributeSets; }
            set { mAttributeSets = value; }
        }

        /// <summary>
        /// Returns true only when the Object element holds an Attributes child with at least one
        /// AttributeSet; a document without Serialization/Object throws SdkException, and malformed
        /// XML throws from LoadXml.
        /// </summary>
        public bool FromXml(String objXml)
        {
            XmlDocument doc = new XmlDocument();
            XPathNavigator nav = doc.CreateNavigator();
            doc.LoadXml(objXml);

            //Access the object element.
            XmlNode objectNode = doc.SelectSingleNode("Serialization/Object");
            if (objectNode != null)
            {
                XmlNode node = objectNode.SelectSingleNode(ATTRIBUTES);

                if (node != null)
                {
                    IAttributes attrs = FromGetItemXml(node.CreateNavigator());
                    AttributeSets = attrs.AttributeSets;
                }
                else
                {
                    // A missing Attributes element clears any sets already held, so a false result
                    // leaves this object with no sets.
                    AttributeSets = null;
                }
            }
            else
            {
                throw new SdkException("Attributes.FromXml: Invalid serialized Xml.");
            }

            if (AttributeSets == null)
            {
                return false;
            }
            return true;
        }

        public String ToXml()
        {
            XmlDocument doc = new XmlDocument();
            System.Xml.XmlNode dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(dec);
            System.Xml.XmlNode root = doc.CreateElement("Serialization");
            doc.AppendChild(root);
            AddChildHelper add = new AddChildHelper(doc, root, "", null);
            // Version and Type belong to the envelope only; FromXml looks no further than
            // Serialization/Object and does not read them.
            add.AddChild("Version", 1);
            add.AddChild("Type", "eBay.SDK.Model.Attributes.Attributes");
            System.Xml.XmlNode objectNode = doc.CreateElement("Object");
            root.AppendChild(objectNode);
            // With no sets the Object element is left empty, and reading that document back
            // through FromXml returns false with AttributeSets null.
            if (AttributeSets != null && AttributeSets.Count > 0)
            {
                ToAddItemXml(doc, objectNode, false);
            }

            return doc.InnerXml;
        }

        /// <summary>
        /// Returns null, not an empty Attributes, when the element has no AttributeSet children, so
        /// callers must test the result before using it.
        /// </summary>
        internal static IAttributes FromGetItemXml(XPathNavigator nav)
        {
            IAttributes attrs = null;

            IAttributeSetCollection attrSets = new AttributeSetCollection();
            XPathNodeIterator itor = nav.Select("AttributeSet");
            while (itor.MoveNext())
            {
                IAttributeSet attrSet = AttributeSet.FromXml(itor.Current);
                attrSets.Add(attrSet);
            }
            if (attrSets.Count != 0)
            {
                attrs = new Attributes();
                attrs.AttributeSets = attrSets;
            }

            return attrs;
        }

        /// <summary>
        /// Appends an Attributes element under parent only when there is at least one set; with
        /// none, parent is left unchanged.
        /// </summary>
        internal void ToAddItemXml(XmlDocument xml, XmlNode parent, bool bReviseItem)
        {
            if (AttributeSets != null && AttributeSets.Count > 0)
            {
                XmlNode node = XmlUtil.AddChild(xml, parent, ATTRIBUTES);
                foreach (IAttributeSet set in AttributeSets)
                {
                    XmlNode set_node = AttributeSet.ToXml(set, xml);
                    node.AppendChild(set_node);
                }
            }

        }


    }


    /// <summary>
    /// A collection of IAttributes instances.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public sealed class AttributesCollection : System.Collections.CollectionBase, IAttributesCollection
    {
        public AttributesCollection()
        {
        }
        public AttributesCollection(IAttributes[] value)
        {
            AddRange(value);
        }
        public AttributesCollection(IAttributesCollection value)
        {
            AddRange(value);
        }

        public IAttributes this[int index]
        {
            get { return (IAttributes)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(IAttributes value)
        {
            return InnerList.Add(value);
        }

        public void AddRange(IAttributes[] items)
        {
            InnerList.AddRange(items);
        }

        public void AddRange(IAttributesCollection items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(IAttributes value)
        {
            return InnerList.Contains(value);
        }

        public void CopyTo(IAttributes[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(IAttributes value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, IAttributes value)
        {
            InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return InnerList.Count;
        }

        public IAttributes ItemAt(int index)
        {
            return (IAttributes)InnerList[index];
        }

        public void Remove(IAttributes value)
        {
            InnerList.Remove(value);
        }
    }
}
