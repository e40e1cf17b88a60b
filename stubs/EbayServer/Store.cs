// Stand-in server's data: data.xml held in memory; what requests post is added to it (not written back).
using System;
using System.Linq;
using System.Xml.Linq;

namespace EbayServer
{
	public class Store
	{
		public readonly XElement Data;

		public Store(string dataFile)
		{
			Data = XDocument.Load(dataFile).Root;
			XmlApi.FixTimes(this);
		}

		/// <summary>The section of the data with that name (created when missing), e.g. Section("items").</summary>
		public XElement Section(string name)
		{
			lock (Data)
			{
				XElement section = Data.Element(name);
				if (section == null)
					Data.Add(section = new XElement(name));
				return section;
			}
		}

		/// <summary>The element of a section whose attribute has the value, e.g. Find("items", "id", "1001").</summary>
		public XElement Find(string section, string attribute, string value)
		{
			lock (Data)
				return Section(section).Elements().FirstOrDefault(e => (string)e.Attribute(attribute) == value);
		}
	}
}
