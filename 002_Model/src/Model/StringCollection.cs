using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Specialized;

namespace eBay.SDK.Model
{
	/// <summary>
	/// A collection of strings. 
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class StringCollection : CollectionBase, IStringCollection
	{
		//
		// Constructor
		//
		/// <summary>
		/// Initializes a new instance of StringCollection.
		/// </summary>
		public StringCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of StringCollection.
		/// </summary>
		/// <param name="value">The string array.</param>
		public StringCollection(string[] value)
		{
			// ArrayList.AddRange throws ArgumentNullException for a null array.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of StringCollection.
		/// </summary>
		/// <param name="value">An IStringCollection.</param>
		public StringCollection(IStringCollection value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer to StringCollection object.
		/// </summary>
		public string this[int index]
		{
			get
			{
				return((string)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}

		/// <summary>
		/// Add String object to StringCollection.
		/// </summary>
		/// <param name="value">String object.</param>
		public int Add(string value)
		{
			return(InnerList.Add(value));
		}

		/// <summary>
		/// Add unique string to StringCollection. 
		/// If the string value already exists update the string value (no duplicates).
		/// </summary>
		/// <param name="value">The string to attempt to add to the collection.</param>
		/// <returns></returns>
		public int AddUnique(string value)
		{
			// ArrayList.IndexOf uses Equals, which for strings is a case-sensitive ordinal
			// comparison. Replacing an equal string leaves the contents unchanged. The return
			// value is the existing index or the new one.
			int index = IndexOf(value);

			if (-1 == index) 
			{
				index = Add(value);
			}
			else
			{
				this[index] = value;
			}
			return index;
		}

		/// <summary>
		/// Add a range of strings to the StringCollection
		/// </summary>
		/// <param name="items"> a String array</param>
		public void AddRange(string[] items)
		{
			InnerList.AddRange(items);
		}

		/// <summary>
		/// Add a range of strings to the StringCollection
		/// </summary>
		/// <param name="items">A StringCollection.</param>
		public void AddRange(IStringCollection items)
		{
			// The cast to ICollection works for StringCollection, which inherits it from
			// CollectionBase. An IStringCollection that is not an ICollection throws
			// InvalidCastException.
			InnerList.AddRange((ICollection)items);
		}

		/// <summary>
		/// Verify StringCollection contains a specific String object.
		/// </summary>
		/// <param name="value">String object.</param>
		/// <returns>String found in the collection.</returns>
		public bool Contains(string value)
		{
			return(InnerList.Contains(value));
		}

		/// <summary>
		/// Copy the StringCollection to an array.
		/// </summary>
		/// <param name="array">A String array.</param>
		/// <param name="index">Copy StringCollection to the arry at this index.</param>
		public void CopyTo(string[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Return the index of a specift String in the StringCollection.
		/// </summary>
		/// <param name="value">The String object to find.</param>
		/// <returns>Index of the String object if found. -1 if not found.</returns>
		public int IndexOf(string value)
		{
			return(InnerList.IndexOf(value));
		}

		/// <summary>
		/// Insert a String at a specified position in the StringCollection.
		/// </summary>
		/// <param name="index">The index to insert the String in the collection.</param>
		/// <param name="value">The String object to insert into the collection.</param>
		public void Insert(int index, string value)
		{
			InnerList.Insert(index, value);
		}

		public int ItemCount()
		{
			return InnerList.Count;
		}

		public string ItemAt(int index)
		{
			return (string) InnerList[index];
		}

		/// <summary>
		/// Remove a String object from the StringCollection.
		/// </summary>
		/// <param name="value">The String to remove. If the String object is not found nothing is done.</param>
		public void Remove(string value)
		{
			InnerList.Remove(value);
		}

		/// <summary>
		/// Converts the current collection to a string delimited by semicolons.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.ToString(";");
		}

		/// <summary>
		/// Converts the current collection to a string delimited by the passed string.
		/// </summary>
		/// <param name="delimiter"></param>
		/// <returns></returns>
		public string ToString(string delimiter)
		{
			string values = "";
			for (int i=0; i<this.Count; i++)
			{
				// Every item is followed by the delimiter, including the last: ["a","b"] gives
				// "a;b;". An empty collection gives "", and a null item throws
				// NullReferenceException.
				values = values + this.ItemAt(i).ToString() + delimiter;
			}
			return values;
		}

		/// <summary>
		/// Serializes the StringCollection into an encapsulated xml that can be easily saved.
		/// The xml encapsulates data such that it can be deserialized back into an correct type of 
		/// object with FromXml. 
		/// </summary>
		/// <param name="strings"></param>
		/// <returns>The xml containing the strings.  </returns>
		public static string ToXml(IStringCollection strings)
		{
			XmlDocument doc = new XmlDocument(); 
			XmlNode docNode = doc.CreateXmlDeclaration("1.0","UTF-8",null); 
			doc.AppendChild(docNode); 
	
			//start with the root package element 
			XmlNode serializationNode = doc.CreateElement("Serialization"); 
			doc.AppendChild(serializationNode); 

			AddChildHelper helper = new AddChildHelper(doc, serializationNode, "", null);
			helper.AddChild("Version", 1);
			helper.AddChild("Type", "eBay.SDK.Model.StringCollection");
			XmlNode objectNode = doc.CreateElement("Object"); 
			serializationNode.AppendChild(objectNode); 

			// Strings are written in collection order, one String element each, so FromXml
			// restores the same order.
			foreach (string s in (IEnumerable)strings)
			{
				XmlUtil.AddChild(doc, objectNode, "String", s);
			}

			return doc.InnerXml;
		}

		/// <summary>
		/// From xml created by ToXml.  This is used for deserialization.
		/// </summary>
		/// <param name="objXml">The xml created by ToXml.</param>
		/// <returns></returns>
		public static IStringCollection FromXml(string objXml)
		{
			IStringCollection sc = null;
			XmlDocument doc = new XmlDocument();
			XPathNavigator nav = doc.CreateNavigator();
			// Malformed text makes LoadXml throw XmlException before the structure check below.
			doc.LoadXml(objXml);
			// throw exception if incorrect object is created.
			XmlNode objectNode = doc.SelectSingleNode("Serialization/Object");
			// FromXml reads only Serialization/Object/String, so Version and Type are not checked
			// on load. A missing Object throws SdkException. An Object with no String children
			// yields an empty collection.
			if (objectNode != null)
			{
				sc = new StringCollection();
				XPathNodeIterator sc_iter = objectNode.CreateNavigator().Select("String");
				while (sc_iter.MoveNext())
				{
					sc.Add(sc_iter.Current.Value);
				}
			}
			else
			{
				throw new SdkException("StringCollection.FromXml: Invalid serialized Xml.");
			}
			return sc;
		}
	}
}
