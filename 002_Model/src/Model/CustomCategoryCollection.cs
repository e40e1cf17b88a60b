using System;
using ArrayList = System.Collections.ArrayList;
using XmlDocument = System.Xml.XmlDocument;
using XmlNode = System.Xml.XmlNode;
using System.Xml.XPath;
using System.IO;

namespace eBay.SDK.Model
{
	/// <summary>
	/// A Typed Collection of <see cref="ICustomCategory"/> objects.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute (
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class CustomCategoryCollection : System.Collections.CollectionBase, ICustomCategoryCollection
	{
		public CustomCategoryCollection ()
		{

		}

		/// <summary>
		/// Passing null throws ArgumentNullException from ArrayList.AddRange. The same applies to
		/// the collection overload below.
		/// </summary>
		public CustomCategoryCollection(ICustomCategory[] value)
		{
			this.AddRange(value);
		}

		public CustomCategoryCollection(ICustomCategoryCollection value)
		{
			this.AddRange(value);
		}

        public ICustomCategory this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException for a bad index; ItemAt behaves the same.
				// DetailCollection.ItemAt returns null instead.
				return ((ICustomCategory)(InnerList[index]));
			}
			set
			{
				InnerList[index] = value;
			}
		}

		public int Add(ICustomCategory value)
		{
			return InnerList.Add(value);
		}

		public void AddRange(ICustomCategory[] items)
		{
			base.InnerList.AddRange (items);
		}

		public void AddRange(ICustomCategoryCollection items)
		{
			base.InnerList.AddRange (items);
		}

		/// <summary>
		/// CustomCategory does not override Equals. Contains, IndexOf and Remove therefore match by
		/// reference: another instance with the same Id and Name is not found.
		/// </summary>
		public bool Contains(ICustomCategory value)
		{
			return InnerList.Contains(value);
		}

		public void CopyTo(ICustomCategory[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

        public int IndexOf(ICustomCategory value)
		{
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, ICustomCategory value)
		{
			InnerList.Insert(index, value);
		}
			
		public int ItemCount ()
		{
			return InnerList.Count;
		}

        public ICustomCategory ItemAt (int index)
		{
			return ((ICustomCategory)(InnerList[index]));
		}

		public void Remove(ICustomCategory value)
		{
			InnerList.Remove(value);
		}
		
		/// <summary>
		/// Parses a node that should contain a collection of Custom Category nodes and returns a Collection of objects.
		/// </summary>
		/// <param name="nav">The <see cref="XPathNavigator"/> currently at the parent node.</param>
		/// <param name="nodePath">The path to the parent node.</param>
		/// <returns>An <see cref="ICustomCategoryCollection"/> containing ICustomCategory objects.</returns>
		static public ICustomCategoryCollection ParseXml(XPathNavigator nav, string nodePath)
		{
			XPathNodeIterator iter = nav.Select(nodePath);
			// Callers can tell absence from emptiness. null means no parent node, while a parent
			// with no Category children still yields an empty collection. Only the first node
			// matching nodePath is read.
			if (!iter.MoveNext())  // There was no parent node.
				return null;
			ICustomCategoryCollection cateogries = new CustomCategoryCollection();
			iter = iter.Current.Select("Category");
			while (iter.MoveNext())
			{
				ICustomCategory cc = CustomCategory.ParseXml(iter.Current);
				cateogries.Add(cc);
			}
			return cateogries;
		}

		/// <summary>
		/// Converts a collection of ICustomCategory objects into Xml contained in a string.
		/// </summary>
		/// <param name="cats">The <see cref="ICustomCategoryCollection"/> to convert.</param>
		/// <param name="nodeName">The name of the node the objects will be inside.</param>
		/// <returns>A string containing the converted xml.</returns>
		static public string ToXml(ICustomCategoryCollection cats, string nodeName)
		{

			// Every category becomes a Category child of one root element named nodeName. This is
			// the shape ParseXml expects when given that node's path.
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode parentNode = xmlDoc.CreateElement(nodeName);
			xmlDoc.AppendChild(parentNode);
			foreach(ICustomCategory cat in cats)
			{
				parentNode.AppendChild(CustomCategory.ToXmlNode(xmlDoc, cat));
			}
			StringWriter sw = new StringWriter();
			xmlDoc.Save(sw);
			return sw.ToString();
		}
	}
}
