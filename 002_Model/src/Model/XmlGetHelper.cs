using System;
using System.Xml;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Reads values below one node; the prefix, if any, is put before each path.
	/// </summary>
	public class XmlGetHelper
	{
		private XPathNavigator mNav;
		private string mPrefix;

		public XmlGetHelper(XmlNode node, string prefix)
		{
			mNav = node.CreateNavigator();
			mPrefix = prefix == null ? "" : prefix;
		}

		public string GetString(string path) { return XmlUtil.GetString(mNav, mPrefix + path); }
		public int GetInteger(string path) { return XmlUtil.GetInteger(mNav, mPrefix + path); }
		public decimal GetDecimal(string path) { return XmlUtil.GetDecimal(mNav, mPrefix + path); }
		public DateTime GetDateTime(string path) { return XmlUtil.GetDateTime(mNav, mPrefix + path); }
	}
}
