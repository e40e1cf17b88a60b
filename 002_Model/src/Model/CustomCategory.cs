using System;
using StringWriter = System.IO.StringWriter;
using System.Xml;
using System.Xml.XPath;


namespace eBay.SDK.Model
{
	using System;

	/// <summary>
	///  Provides information about a single Custom Category.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute (
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CustomCategory : ICustomCategory
	{
		private int mId;
		private string mName;

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomCategory"/> class.
		/// </summary>
		public CustomCategory()
		{
		}

		/// <summary>
		///  Gets or sets the Unique Identifier of the custom category.
		/// </summary>
		public int Id
		{
			get
			{
				return mId;
			}
			set
			{
				mId = value;
			}
		}

		/// <summary>
		/// Gets or sets The name of this Custom Category.
		/// </summary>
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}

		/// <summary>
		/// Parses an Xml (contained in a navigator) and produces an ICustomCategory object...
		/// </summary>
		/// <param name="nav">The <see cref="XPathNavigator"/> containing the Xml.</param>
		/// <returns>An <see cref="ICustomCategory"/>.</returns>
		static internal ICustomCategory ParseXml(XPathNavigator nav)
		{
			// CategoryNumber and Name are the element names ToXmlNode writes, so its output parses
			// back here. Both are looked up relative to nav, which must be positioned on the
			// Category element itself.
			ICustomCategory customCategory = new CustomCategory();
			customCategory.Id = XmlUtil.GetInteger(nav, "CategoryNumber");
			customCategory.Name = XmlUtil.GetString(nav, "Name");
			return customCategory;
		}

		/// <summary>
		/// Creates an Xml Node from an <see cref="ICustomCategory"/> object.
		/// </summary>
		/// <param name="xml">The <see cref="XmlDocument"/> to use as the node parent.</param>
		/// <param name="cat">The <see cref="ICustomCategory"/> to convert.</param>
		/// <returns>An <see cref="XmlNode"/>.</returns>
		static internal XmlNode ToXmlNode(XmlDocument xml, ICustomCategory cat)
		{
			// The element is created by xml but not attached to it, so the caller must append it.
			// Children are written in Id-then-Name order, matching what ParseXml reads.
			XmlNode node = xml.CreateElement("Category");
			XmlNode idNode = xml.CreateElement("CategoryNumber");
			idNode.InnerText = cat.Id.ToString();
			XmlNode nameNode = xml.CreateElement("Name");
			nameNode.InnerText = cat.Name;

			node.AppendChild(idNode);
			node.AppendChild(nameNode);
			return node;
		}
	}
}
