using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK
{
	/// <summary>
	/// Helpers that write request Xml and read response Xml of the eBay API.
	/// </summary>
	public sealed class XmlUtil
	{
		private XmlUtil() {}

		public const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

		#region Writing
		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name)
		{
			XmlNode node = doc.CreateElement(name);
			parent.AppendChild(node);
			return node;
		}

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, string text)
		{
			XmlNode node = AddChild(doc, parent, name);
			node.InnerText = text == null ? "" : text;
			return node;
		}

		/// <summary>Adds a child whose text goes in a CDATA section when cdata is true.</summary>
		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, string text, bool cdata)
		{
			if (!cdata) return AddChild(doc, parent, name, text);
			XmlNode node = AddChild(doc, parent, name);
			node.AppendChild(doc.CreateCDataSection(text == null ? "" : text));
			return node;
		}

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, long val)
		{ return AddChild(doc, parent, name, val.ToString(CultureInfo.InvariantCulture)); }

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, int val)
		{ return AddChild(doc, parent, name, (long)val); }

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, bool val)
		{ return AddChild(doc, parent, name, val ? "1" : "0"); }

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, decimal val)
		{ return AddChild(doc, parent, name, val.ToString(CultureInfo.InvariantCulture)); }

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, double val)
		{ return AddChild(doc, parent, name, val.ToString(CultureInfo.InvariantCulture)); }

		public static XmlNode AddChild(XmlDocument doc, XmlNode parent, string name, DateTime val)
		{ return AddChild(doc, parent, name, val.ToString(DATE_FORMAT, CultureInfo.InvariantCulture)); }

		public static XmlAttribute AddAttributeNode(XmlDocument doc, XmlNode node, string name, string val)
		{
			XmlAttribute attr = doc.CreateAttribute(name);
			attr.Value = val == null ? "" : val;
			node.Attributes.Append(attr);
			return attr;
		}

		public static XmlAttribute AddAttributeNode(XmlDocument doc, XmlNode node, string name, long val)
		{ return AddAttributeNode(doc, node, name, val.ToString(CultureInfo.InvariantCulture)); }
		#endregion

		#region Reading
		public static bool NodeExists(XPathNavigator nav, string xpath)
		{
			return nav.SelectSingleNode(xpath) != null;
		}

		public static string GetString(XPathNavigator nav, string xpath)
		{
			XPathNavigator n = nav.SelectSingleNode(xpath);
			return n == null ? "" : n.Value;
		}

		public static string GetStringTrim(XPathNavigator nav, string xpath)
		{
			return GetString(nav, xpath).Trim();
		}

		public static int GetInteger(XPathNavigator nav, string xpath)
		{
			string s = GetStringTrim(nav, xpath);
			return s.Length == 0 ? 0 : (int)decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public static bool GetBoolean(XPathNavigator nav, string xpath)
		{
			string s = GetStringTrim(nav, xpath).ToLower(CultureInfo.InvariantCulture);
			return s == "1" || s == "true" || s == "yes" || s == "y";
		}

		public static decimal GetDecimal(XPathNavigator nav, string xpath)
		{
			string s = GetStringTrim(nav, xpath);
			return s.Length == 0 ? 0 : decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public static double GetDouble(XPathNavigator nav, string xpath)
		{
			string s = GetStringTrim(nav, xpath);
			return s.Length == 0 ? 0 : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>Reads an eBay (GMT) time; SDKUtil.NULL_TIME when the node is missing or empty.</summary>
		public static DateTime GetDateTime(XPathNavigator nav, string xpath)
		{
			string s = GetStringTrim(nav, xpath);
			if (s.Length == 0) return SDKUtil.NULL_TIME;
			return DateTime.Parse(s, CultureInfo.InvariantCulture,
				DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
		}

		/// <summary>Reads an amount, skipping a currency sign or code around it.</summary>
		public static decimal GetCurrencyAmount(XPathNavigator nav, string xpath)
		{
			string s = System.Text.RegularExpressions.Regex.Replace(GetString(nav, xpath), "[^0-9.\\-]", "");
			return s.Length == 0 ? 0 : decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}
		#endregion

		#region Hashtable
		/// <summary>Child element name to inner Xml of each child of the node.</summary>
		public static Hashtable XmlNodeToHashTable(XmlDocument doc, XmlNode node)
		{
			Hashtable ht = new Hashtable();
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.Element) ht[child.Name] = child.InnerXml;
			}
			return ht;
		}

		/// <summary>Builds a document whose root (returned in node) holds one child per entry.</summary>
		public static XmlDocument HashtableToXmlNode(Hashtable ht, string rootName, out XmlNode node)
		{
			XmlDocument doc = new XmlDocument();
			node = doc.CreateElement(rootName);
			doc.AppendChild(node);
			foreach (DictionaryEntry e in ht)
			{
				XmlNode child = AddChild(doc, node, e.Key.ToString());
				child.InnerXml = e.Value == null ? "" : e.Value.ToString();
			}
			return doc;
		}
		#endregion
	}
}
