using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Collections;

namespace eBay.SDK.Model.Attributes
{

    /// <summary>
    /// This implements the eBay.SDK.Model.Attributes.Value type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class Value : IValue
    {
        private const String ID = "id";
        private const String VALUE = "Value";
        private const String VALUE_ID = "ValueId";
        private const String VALUE_LITERAL = "ValueLiteral";

		private ValueTypes type = 0;
		private int valueId = 0;
		private string valueLiteral;
        /// <summary>
        /// Records which of ValueId and ValueLiteral have been assigned, keyed by their XML element
        /// names. Assigning 0 or null still counts as set.
        /// </summary>
        private Hashtable mProps = new Hashtable();

        /// <summary>
        /// default constructor
        /// </summary>
        public Value() { }
        
        /// <summary>
        /// constructor of Value with given a type
        /// </summary>
        /// <param name="type">type of the value</param>
        public Value( ValueTypes type ) { this.type = type; }

        /// <summary>
        /// constructor of Value with given a value text
        /// </summary>
        /// <param name="text">value of the Value type</param>
        public Value( string text )
        {
            type = ValueTypes.Text;
            // Goes through the property so ValueLiteral is marked as set; the id stays 0 and
            // unmarked.
            this.ValueLiteral = text;
        }

        /// <summary>
        /// constructor of Value with given a value id
        /// </summary>
        /// <param name="valId">value of the Value type</param>
        public Value( int valId )
        {
            type = ValueTypes.ValueId;
            this.ValueId = valId;
        }

        /// <summary>
        /// clone instance
        /// </summary>
        /// <returns>the clone copy of this value</returns>
        public IValue Clone()
        {
            // Shallow copy: the clone shares mProps, so setting ValueId or ValueLiteral on either
            // copy marks it set on both.
            return (IValue)MemberwiseClone();
        }

		/// <summary>
		/// type
		/// </summary>
		public ValueTypes Type 
		{
			get { return type;}
			set { type = value;}
		}

		/// <summary>
		/// value id
		/// </summary>
		public int ValueId 
		{ 
			get { return valueId; }
            set { valueId = value; mProps[VALUE_ID] = true; } 
		}

		/// <summary>
		/// literal
		/// </summary>
		public string ValueLiteral 
		{
			get { return valueLiteral; }
            set { valueLiteral = value; mProps[VALUE_LITERAL] = true; }
		}
	
		internal static IValue ParseXml( XPathNavigator nav )
		{
			IValue val = new Value();

			// attribute
            String id = nav.GetAttribute(ID, "");
            // A missing id attribute gives 0, yet the setter still marks ValueId as set. After
            // parsing, IsSet reports both properties.
            val.ValueId = id.Length != 0 ? Int32.Parse(id) : 0;
			val.ValueLiteral = XmlUtil.GetString(nav, VALUE_LITERAL);

			// Only positive ids give ValueId; zero and negative ids such as -3 give Text.
			val.Type = (val.ValueId > 0 ? ValueTypes.ValueId : ValueTypes.Text);

            return val;
		}

        /// <summary>
        /// The ToXml function transform a Value object to a XmlNode Xml formated object
        /// </summary>
        /// <param name="doc">The xml document that will contain this xml node</param>
        /// <returns>the xml node associated with the value object</returns> 
        public XmlNode ToAddItemXml(XmlDocument doc)
        {
            XmlNode valNode = doc.CreateElement(VALUE);

            // id
            if (valueId != 0)
            {
                // An id of 0 is treated as unset and no id attribute is written.
                XmlUtil.AddAttributeNode(doc, valNode, ID, valueId.ToString());
            }

            // A value with id -6 always gets a ValueLiteral element, even when the literal is
            // null.
            if (valueId == -6 || valueLiteral != null)
            {
                XmlUtil.AddChild(doc, valNode, VALUE_LITERAL, valueLiteral, true /* xml escape */);
            }

            return valNode;
        }

        ///<summary>
        /// Determines whether a specified property to be updated
        /// </summary> 
        /// <returns>bool</returns> 
        public bool IsSet(string name)
        {
            // name must match a key exactly, "ValueId" or "ValueLiteral"; any other name gives
            // false.
            return mProps.ContainsKey(name);
        }
    }


    
    
	/// <summary>
	/// This implements the eBay.SDK.Model.Attributes.ValueList type.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public sealed class ValueList : System.Collections.CollectionBase, IValueList
    {
		#region IValueLsit Members

        /// <summary>
        /// default constructor
        /// </summary>
        public ValueList() { }

		/// <summary>
		/// implements IValueList.ItemCount()
		/// </summary>
		/// <returns>count</returns>
		public int ItemCount()
		{
			return base.Count;
		}

		/// <summary>
		/// implements IValueList.ItemAt()
		/// </summary>
		/// <param name="index">zero based index of item</param>
		/// <returns>IValue instance</returns>
		public IValue ItemAt( int index )
		{
            // Out of range returns null here, whereas the indexer throws
            // ArgumentOutOfRangeException.
            if (index >= base.Count || index < 0)
            {
                return null;
            }

			return ( IValue )this[ index ];
		}

        public ValueList(IValue[] val)
        {
            AddRange(val);
        }

        public ValueList(IValueList val)
        {
            AddRange(val);
        }

        public IValue this[int index]
        {
            get { return (IValue)InnerList[index]; }
            set { InnerList[index] = value; }
        }
        public int Add(IValue val)
        {
            return InnerList.Add(val);
        }

        public void AddRange(IValue[] items)
        {
            InnerList.AddRange(items);
        }

        public void AddRange(IValueList items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(IValue val)
        {
            return InnerList.Contains(val);
        }

        public void CopyTo(IValue[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(IValue val)
        {
            return InnerList.IndexOf(val);
        }

        public void Insert(int index, IValue val)
        {
            InnerList.Insert(index, val);
        }

        public void Remove(IValue val)
        {
            InnerList.Remove(val);
        }
		#endregion
    }

}
