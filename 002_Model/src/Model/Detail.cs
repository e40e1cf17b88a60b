/*
 * Holds a named, typed detail with its entries and tracks in props which of Name and Type were
 * assigned through their setters, so that IsSet can report them. ParseXml builds one from XML,
 * collecting every Entry child through DetailEntry.ParseXml.
 */
using System;
using System.Collections;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
	/// <summary>
	/// represent an item detail
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute (
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class Detail: IDetail
	{
		#region Constants
		public const string NAME = "Name";
		public const string TYPE = "Type";
		#endregion

		#region private variable
		IDetailEntryCollection entrylist;
		Hashtable props = new Hashtable();
		string name = "";
		DetailTypeEnum type = DetailTypeEnum.NonSet;
		#endregion

		#region constructors
		public Detail()
		{
		}
		#endregion

		#region method
		/// <summary>
		/// MemberwiseClone is shallow: the clone shares props and entrylist with the original.
		/// Setting Name on the clone therefore makes IsSet(NAME) true on the original too.
		/// </summary>
		public IDetail  Clone()
		{
			return (IDetail )base.MemberwiseClone();
		}
		#endregion

		#region Properties
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
				props[NAME] = true;
			}
		}
		public DetailTypeEnum Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
				props[TYPE] = true;
			}
		}
		public IDetailEntryCollection EntryList
		{
			get
			{
				return entrylist;
			}
			set
			{
				entrylist = value;
			}
		}
		#endregion

		#region internal method for parsing xml
		/// <summary>
		/// Writes the fields directly instead of going through the setters, so a parsed Detail
		/// answers IsSet false for Name and Type.
		/// </summary>
		internal static Detail ParseXml(XPathNavigator nav)
		{
			Detail detail=new Detail();
			detail.name=XmlUtil.GetString(nav, NAME);
			detail.type=(DetailTypeEnum)XmlUtil.GetInteger(nav, TYPE);
			XPathNodeIterator iter = nav.Select("./Entry");
			IDetailEntryCollection entryList=new DetailEntryCollection();
			while(iter.MoveNext())
			{
				IDetailEntry entry=DetailEntry.ParseXml(iter.Current);
				entryList.Add(entry);
			}
			detail.entrylist=entryList;
			return detail;
		}
		#endregion

		#region method
		public bool IsSet(string name)
		{
			return props.ContainsKey(name);
		}
		#endregion

	}
}
