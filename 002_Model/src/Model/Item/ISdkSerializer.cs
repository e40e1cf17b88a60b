using System.Collections;
namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// interface class for all targeted classes to serialize from GetItemResponse,
	/// to AddItem
	/// </summary>
	public interface ISdkSerializer
	{
		/// <summary>
		/// Nodes added by ToXmlAddItem must be created from the xml document passed in, because
		/// XmlDocument rejects appending a node owned by another document. The Hashtable members
		/// are hidden from COM callers.
		/// </summary>
		bool ModifiedOnly
		{
			get;
			set;
		}

		/// <summary>
		/// FromXml method to read from GetItemResponse returned from eBay
		/// </summary>
		/// <param name="nav">XPath navigator to read from</param>
		void FromXmlGetItem(System.Xml.XPath.XPathNavigator nav);


		/// <summary>
		/// ToXml method to create a new xml node for AddItem from ebay
		/// </summary>
		/// <param name="xml">XmlDocument associated with node object</param>
		/// <param name="node">node to serialize targeted class into</param>
		void ToXmlAddItem(System.Xml.XmlDocument xml, System.Xml.XmlNode node);


		/// <summary>
		/// a hashtable source method for building a targeted class, instead of xml
		/// </summary>
		/// <returns>returns a hashtable of the object for later recreation</returns>
		[System.Runtime.InteropServices.ComVisible(false)]
		Hashtable ToHashtable();

		/// <summary>
		/// a hashtable source method for building a targeted class, instead of xml
		/// </summary>
		/// <param name="ht">hashtable used to build class object</param>
		[System.Runtime.InteropServices.ComVisible(false)]
		void FromHashtable(Hashtable ht);
	}
}
