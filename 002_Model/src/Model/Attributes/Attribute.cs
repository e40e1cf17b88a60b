using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Attributes
{

    /// <summary>
    /// An item attribute with its list of values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class Attribute : IAttribute
    {
        private const string ATTRIBUTE = "Attribute";
        private const string ID = "id";
        private const string VALUE_LSIT = "ValueList";

        private int attrId = 0;
        private AttributeTypes mType;
        private int sType = 0;
        private IValueList valueList = new ValueList();

        /// <summary>
        /// default constructor
        /// </summary>
        public Attribute()
        {
        }


        /// <summary>
        /// implements IAttribute.Clone()
        /// </summary>
        /// <returns>IAttribute</returns>
        public IAttribute Clone()
        {
            // Shallow copy: the clone shares this instance's ValueList, so adding or removing
            // values on either one changes both.
            return (IAttribute)MemberwiseClone();
        }

        /// <summary>
        /// the list ID of the attribute list
        /// </summary>
        public int AttributeId
        {
            get { return attrId; }
            set { attrId = value; }
        }

        /// <summary>
        /// the type of the attribute
        /// </summary>
        public AttributeTypes Type
        {
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// the attribute's type information (SType) pertaining to a specific eBay session.
        /// </summary>
        /// <remarks>Value of 0 means there is no service information associated with the attribute
		/// value of -1 means the specific attribute's circumstance
		/// a special list.</remarks>
        internal int SType
        {
            get { return sType; }
            set { sType = value; }
        }

        /// <summary>
        /// VALUE_LIST element is a collection of VALUE elements, or a collection of VALUE and VALUE_ID elements.
        /// </summary>
        public IValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; }
        }

        internal XmlNode ToXml(XmlDocument doc)
        {
            // Only the id and the values are written. Type and SType are not written; FromXml
            // derives them again from the value ids.
            XmlNode attrNode = doc.CreateElement(ATTRIBUTE);

            // ID
            XmlUtil.AddAttributeNode(doc, attrNode, ID, attrId.ToString());

            // value list
            XmlNode valListNode = XmlUtil.AddChild(doc, attrNode, VALUE_LSIT);
            // The loop casts each item to the concrete Value class, so a list holding another
            // IValue implementation throws InvalidCastException. A null ValueList throws as well.
            foreach (Value val in valueList)
            {
                valListNode.AppendChild(val.ToAddItemXml(doc));
            }

            return attrNode;
        }

        [ComVisible(false)]
        public static IAttribute FromXml(XPathNavigator nav)
        {
            Attribute sa = new Attribute();

            // GetAttribute returns an empty string when id is absent, so Int32.Parse throws rather
            // than defaulting to 0.
            sa.AttributeId = Int32.Parse(nav.GetAttribute(ID, ""));
            // Reset here so that only a single value with id -10 leaves SType at -1.
            sa.SType = 0;
            sa.ValueList = new ValueList();
            XPathNodeIterator itor = nav.Select(VALUE_LSIT);
            // Only the first ValueList child is read; any later ones are ignored.
            if (itor.MoveNext())
            {
                itor = itor.Current.Select("Value");
                while (itor.MoveNext())
                {
                    IValue val = Value.ParseXml(itor.Current);
                    sa.ValueList.Add(val);
                }
            }

            // attr type
            if (sa.ValueList.Count == 0)
            {
                // An empty list gets ATTR_ID, the same type as an unrecognised single id.
                sa.Type = AttributeTypes.ATTR_ID;
            }
            else if (sa.ValueList.Count > 1)
            {
                // Two or more values always mean ATTR_IDS, whatever their ids.
                sa.Type = AttributeTypes.ATTR_IDS;
            }
            else if (sa.ValueList.Count == 1)
            {
                IValue val = sa.ValueList[0];
                int valId = val.ValueId;

                // Only certain negative ids pick a special type. For example, a single value with
                // id -4 gives ATTR_TEXT_DATE, while any positive id falls to the default ATTR_ID.
                switch (valId)
                {
                    case -1:
                    case -2:
                        sa.Type = AttributeTypes.ATTR_TEXT_DATE_ONE;
                        break;
                    case -4:
                    case -5:
                        sa.Type = AttributeTypes.ATTR_TEXT_DATE;
                        break;
                    case -3:
                        sa.Type = AttributeTypes.ATTR_TEXT;
                        break;
                    case -6:
                    case -100:
                        sa.Type = AttributeTypes.ATTR_ID;
                        break;
                    case -10:
                        sa.SType = -1;
                        sa.Type = AttributeTypes.ATTR_ID;
                        break;
                    default:
                        sa.Type = AttributeTypes.ATTR_ID;
                        break;
                }
            }

            return sa;
        }

     

    }

}
