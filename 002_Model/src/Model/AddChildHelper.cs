using System;
using System.Xml;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Adds child nodes to one parent node. With a list of modified properties, a child is added only
	/// if its property (prefix + property name, the node name by default) is in the list.
	/// </summary>
	public class AddChildHelper
	{
		private XmlDocument mDoc;
		private XmlNode mParent;
		private string mPrefix;
		private IStringCollection mModified;

		public AddChildHelper(XmlDocument doc, XmlNode parent, string prefix) : this(doc, parent, prefix, null) {}

		public AddChildHelper(XmlDocument doc, XmlNode parent, string prefix, IStringCollection modifiedProperties)
		{
			mDoc = doc;
			mParent = parent;
			mPrefix = prefix == null ? "" : prefix;
			mModified = modifiedProperties;
		}

		private bool Wanted(string name, string propertyName)
		{
			return mModified == null || mModified.Contains(mPrefix + (propertyName != null ? propertyName : name));
		}

		public XmlNode AddChild(string name, string val) { return AddChild(name, val, (string)null); }
		public XmlNode AddChild(string name, string val, string propertyName)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val) : null; }
		public XmlNode AddChild(string name, string val, bool cdata) { return AddChild(name, val, null, cdata); }
		public XmlNode AddChild(string name, string val, string propertyName, bool cdata)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val, cdata) : null; }

		public XmlNode AddChild(string name, long val) { return AddChild(name, val, null); }
		public XmlNode AddChild(string name, long val, string propertyName)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val) : null; }

		public XmlNode AddChild(string name, bool val) { return AddChild(name, val, null); }
		public XmlNode AddChild(string name, bool val, string propertyName)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val) : null; }

		public XmlNode AddChild(string name, decimal val) { return AddChild(name, val, null); }
		public XmlNode AddChild(string name, decimal val, string propertyName)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val) : null; }

		public XmlNode AddChild(string name, double val) { return AddChild(name, val, null); }
		public XmlNode AddChild(string name, double val, string propertyName)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val) : null; }

		public XmlNode AddChild(string name, DateTime val) { return AddChild(name, val, null); }
		public XmlNode AddChild(string name, DateTime val, string propertyName)
		{ return Wanted(name, propertyName) ? XmlUtil.AddChild(mDoc, mParent, name, val) : null; }
	}
}
