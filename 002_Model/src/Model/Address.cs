using System;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
	/// <summary>
	/// A postal address (of a user, a payment or a shipment).
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class Address : IAddress
	{
		public IAddress Clone() { return (IAddress)MemberwiseClone(); }
		public string Name { get; set; } = "";
		public string Company { get; set; } = "";
		public string Phone { get; set; } = "";
		public string Street1 { get; set; } = "";
		public string Street2 { get; set; } = "";
		public string City { get; set; } = "";
		public string StateOrProvince { get; set; } = "";
		public string Zip { get; set; } = "";
		public string Country { get; set; } = "";
		public string InternationalName { get; set; } = "";
		public string InternationalStreet { get; set; } = "";
		public string InternationalStateAndCity { get; set; } = "";

		/// <summary>
		/// Reads an address node, with the element names that SetSellerPaymentAddress sends.
		/// </summary>
		public static Address ParseXml(XPathNavigator nav)
		{
			Address a = new Address();
			a.Name = XmlUtil.GetString(nav, "Name");
			a.Company = XmlUtil.GetString(nav, "Company");
			a.Phone = XmlUtil.GetString(nav, "Phone");
			a.Street1 = XmlUtil.GetString(nav, "Street1");
			a.Street2 = XmlUtil.GetString(nav, "Street2");
			a.City = XmlUtil.GetString(nav, "City");
			a.StateOrProvince = XmlUtil.GetString(nav, "StateOrProvince");
			a.Zip = XmlUtil.GetString(nav, "Zip");
			a.Country = XmlUtil.GetString(nav, "Country");
			a.InternationalName = XmlUtil.GetString(nav, "InternationalName");
			a.InternationalStreet = XmlUtil.GetString(nav, "InternationalStreet");
			a.InternationalStateAndCity = XmlUtil.GetString(nav, "InternationalStateAndCity");
			return a;
		}
	}
}
