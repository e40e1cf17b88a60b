using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Specialized;
using System.Collections;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// Structure that holds data on Shipping Service Option Type.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ShippingServiceOption : IShippingServiceOption
	{
		public ShippingServiceOption()
		{
		}
		public IShippingServiceOption Clone()
		{
			ShippingServiceOption clone = (ShippingServiceOption) MemberwiseClone();
			clone.mModifiedProperties = new StringCollection(mModifiedProperties);
			if (mShipToLocations != null)
				clone.mShipToLocations = new StringCollection(mShipToLocations);
			return clone;
		}

		private ShippingServicePriorities mPriority;
		private ShippingServices mType;
		/// <summary>
		/// The ModifiedProperties collection contains the property
		/// names of the properties that have been set via the object's 
		/// public properties.  This collection is used to determine which
		/// properties should be sent in the update request to update the 
		/// external data source referenced by the object.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();
		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}

		/// <summary>
		/// Shipping service type such as what courier service to use such as UPS or FedEx to be 
		/// used for delivering the item. See eBay.SDK.Model.Sale.ShippingServices for a 
		/// list of shipping services. 
		/// </summary>
		public ShippingServices Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType = value;
				mModifiedProperties.AddUnique("Type");
			}
		}

		private decimal mShippingInsuranceCost = 0;
		/// <summary>
		/// Monetary cost, in US dollars by default, of the flat-rated shipping insurance 
		/// costs to be applied for the shipping service option indicated by the ShippingServiceType.
		/// </summary>
		public decimal ShippingInsuranceCost
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get	{ return mShippingInsuranceCost;}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set
			{
				mShippingInsuranceCost = value;
				mModifiedProperties.AddUnique("ShippingInsuranceCost");
			}
		}

		private decimal mShippingCost = 0;
		/// <summary>
		/// Monetary cost, in US dollars by default, of the flat-rated shipping 
		/// costs to be applied for the shipping service option indicated by the ShippingServiceType.
		/// </summary>
		public decimal ShippingCost
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get	{ return mShippingCost;}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set
			{
				mShippingCost = value;
				mModifiedProperties.AddUnique("ShippingCost");
			}
		}
				
		private decimal mAdditionalShippingCost = 0;
		/// <summary>
		/// Monetary cost, in US dollars by default, of the additional flat-rated shipping 
		/// costs to be applied for the shipping service option indicated by the ShippingServiceType.
		/// </summary>
		public decimal AdditionalShippingCost
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get	{ return mAdditionalShippingCost;}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set
			{
				mAdditionalShippingCost = value;
				mModifiedProperties.AddUnique("AdditionalShippingCost");
			}
		}

		/// <summary>
		/// Priority of the shipping service option.
		/// </summary>
		public ShippingServicePriorities Priority
		{
			get
			{
				return mPriority;
			}
			set
			{
				mPriority = value;
				mModifiedProperties.AddUnique("Priority");
			}
		}

		private StringCollection mShipToLocations = null;
		/// <summary>
		/// Locations the item can be shipped to.
		/// </summary>
		public StringCollection ShipToLocations
		{
			get { return mShipToLocations; }
			set
			{
				mShipToLocations = value;
				mModifiedProperties.AddUnique("ShipToLocations");
			}
		}

		/// <summary>
		/// Creates a ShippingServiceOption from xml.
		/// </summary>
		/// <param name="nav">XPathNavigator positioned on the ShippingServiceOption node.</param>
		/// <returns></returns>
		public static IShippingServiceOption FromXml(XPathNavigator nav)
		{ 
			IShippingServiceOption sso = new ShippingServiceOption();
			sso.Type = (ShippingServices) XmlUtil.GetInteger(nav, "ShippingService");
			if (XmlUtil.NodeExists(nav, "ShippingServiceCost"))
			{
				sso.ShippingCost = XmlUtil.GetDecimal(nav, "ShippingServiceCost");
			}
			if (XmlUtil.NodeExists(nav, "ShippingServiceAdditionalCost"))
			{
				sso.AdditionalShippingCost = XmlUtil.GetDecimal(nav, "ShippingServiceAdditionalCost");
			}
			if (XmlUtil.NodeExists(nav, "ShippingInsuranceCost"))
			{
				sso.ShippingInsuranceCost = XmlUtil.GetDecimal(nav, "ShippingInsuranceCost");
			}
			sso.Priority = (ShippingServicePriorities) XmlUtil.GetInteger(nav, "ShippingServicePriority");
			if (XmlUtil.NodeExists(nav, "ShipToLocations"))
			{
				sso.ShipToLocations = new StringCollection();
				XPathNodeIterator shipToLocationsIter = nav.Select("ShipToLocations/ShipToLocation");
				while (shipToLocationsIter.MoveNext())
				{
					sso.ShipToLocations.Add(shipToLocationsIter.Current.Value);
				}
			}
			return sso;
		}

		/// <summary>
		/// Transforms a ShippingServiceOption to an XmlNode.
		/// </summary>
		/// <param name="doc">XmlDocument</param>
		/// <param name="sso">ShippingServiceOption</param>
		/// <param name="addItemFormat">Determine if this an call for Item.</param>
		/// <param name="shippingRateType">Shipping rate type of the Session</param>
		/// <returns>XmlNode</returns>
		public static XmlNode ToXml(XmlDocument doc,
			IShippingServiceOption sso,
			bool addItemFormat,
			ShippingRateTypes shippingRateType)		
		{
			XmlNode ssoNode = doc.CreateElement("ShippingServiceOption");

			if (!addItemFormat)
			{
				XmlUtil.AddChild(doc, ssoNode, "ShippingInsuranceCost", sso.ShippingInsuranceCost);
			}

			XmlUtil.AddChild(doc, ssoNode, "ShippingService", (int)sso.Type);
			XmlUtil.AddChild(doc, ssoNode, "ShippingServicePriority", (int)sso.Priority);

			if (shippingRateType == ShippingRateTypes.FlatShippingRate)
			{
				XmlUtil.AddChild(doc, ssoNode, "ShippingServiceAdditionalCost", sso.AdditionalShippingCost);
				XmlUtil.AddChild(doc, ssoNode, "ShippingServiceCost", sso.ShippingCost);
			}
			if (sso.ShipToLocations != null && sso.ShipToLocations.Count > 0)
			{
				XmlNode shipToLocationsNode = XmlUtil.AddChild(doc, ssoNode, "ShipToLocations");
				foreach (string stl in sso.ShipToLocations)
				{
					XmlUtil.AddChild(doc, shipToLocationsNode, "ShipToLocation", stl);
				}
			}
			return ssoNode;
		}
	}

	/// <summary>
	/// Collection to manage ShippingServiceOption objects.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class ShippingServiceOptionCollection : CollectionBase, IShippingServiceOptionCollection
	{
		//
		// Constructor
		//
		/// <summary>
		/// Initializes a new instance of ShippingServiceOptionCollection.
		/// </summary>
		public ShippingServiceOptionCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of ShippingServiceOptionCollection.
		/// </summary>
		/// <param name="value">The IShippingServiceOption array.</param>
		public ShippingServiceOptionCollection(IShippingServiceOption[] value)
		{
			AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of ShippingServiceOptionCollection.
		/// </summary>
		/// <param name="value">An IShippingServiceOptionCollection.</param>
		public ShippingServiceOptionCollection(IShippingServiceOptionCollection value)
		{
			AddRange(value);
		}

		/// <summary>
		/// Indexer to ShippingServiceOptionCollection object.
		/// </summary>
		public IShippingServiceOption this[int index]
		{
			get
			{
				return((IShippingServiceOption)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}

		/// <summary>
		/// Add ShippingServiceOption object to ShippingServiceOptionCollection.
		/// </summary>
		/// <param name="value">ShippingServiceOption object.</param>
		public int Add(IShippingServiceOption value)
		{
			return(InnerList.Add(value));
		}

		/// <summary>
		/// Add a range of ShippingServiceOption to the ShippingServiceOptionCollection
		/// </summary>
		/// <param name="items"> a ShippingServiceOption array</param>
		public void AddRange(IShippingServiceOption[] items)
		{
			InnerList.AddRange(items);
		}

		/// <summary>
		/// Add a range of ShippingServiceOption to the ShippingServiceOptionCollection
		/// </summary>
		/// <param name="items">A ShippingServiceOptionCollection.</param>
		public void AddRange(IShippingServiceOptionCollection items)
		{
			InnerList.AddRange((ICollection)items);
		}

		/// <summary>
		/// Verify ShippingServiceOptionCollection contains a specific ShippingServiceOption object.
		/// </summary>
		/// <param name="value">ShippingTypeOption object.</param>
		/// <returns>ShippingTypeOption found in the collection.</returns>
		public bool Contains(IShippingServiceOption value)
		{
			return(InnerList.Contains(value));
		}

		/// <summary>
		/// Copy the ShippingServiceOptionCollection to an array.
		/// </summary>
		/// <param name="array">A ShippingServiceOption array.</param>
		/// <param name="index">Copy ShippingServiceOptionCollection to the arry at this index.</param>
		public void CopyTo(IShippingServiceOption[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Return the index of a specift ShippingServiceOption in the ShippingServiceOptionCollection.
		/// </summary>
		/// <param name="value">The ShippingServiceOption object to find.</param>
		/// <returns>Index of the ShippingServiceOption object if found. -1 if not found.</returns>
		public int IndexOf(IShippingServiceOption value)
		{
			return(InnerList.IndexOf(value));
		}

		/// <summary>
		/// Insert a ShippingServiceOption at a specified position in the ShippingServiceOptionCollection.
		/// </summary>
		/// <param name="index">The index to insert the ShippingServiceOption in the collection.</param>
		/// <param name="value">The ShippingServiceOption object to insert into the collection.</param>
		public void Insert(int index, IShippingServiceOption value)
		{
			InnerList.Insert(index, value);
		}

		public int ItemCount()
		{
			return InnerList.Count;
		}

		public IShippingServiceOption ItemAt(int index)
		{
			return (IShippingServiceOption) InnerList[index];
		}

		/// <summary>
		/// Remove a ShippingServiceOption object from the ShippingServiceOptionCollection.
		/// </summary>
		/// <param name="value">The ShippingServiceOption to remove. If the ShippingServiceOption object is not found nothing is done.</param>
		public void Remove(IShippingServiceOption value)
		{
			InnerList.Remove(value);
		}

		/// <summary>
		/// Serializes the ShippingServiceOptionCollection into an encapsulated xml that can be easily saved.
		/// The xml encapsulates data such that it can be deserialized back into an correct type of 
		/// object with FromXml. 
		/// </summary>
		/// <param name="options"></param>
		/// <returns>The xml containing the ShippingServiceOptions.  </returns>
		public static string ToXml(IShippingServiceOptionCollection options)
		{
			XmlDocument doc = new XmlDocument();
			XmlNode docNode = doc.CreateXmlDeclaration("1.0","UTF-8",null); 
			doc.AppendChild(docNode); 
	
			//start with the root package element 
			XmlNode serializationNode = doc.CreateElement("Serialization"); 
			doc.AppendChild(serializationNode); 

			AddChildHelper helper = new AddChildHelper(doc, serializationNode, "", null);
			helper.AddChild("Version", 1);
			helper.AddChild("Type", "eBay.SDK.Model.Sale.ShippingServiceOptionCollection");
			XmlNode objectNode = doc.CreateElement("Object"); 
			serializationNode.AppendChild(objectNode); 

			foreach (IShippingServiceOption sso in (IEnumerable)options) 
			{
				objectNode.AppendChild(ShippingServiceOption.ToXml(doc, sso, false, ShippingRateTypes.FlatShippingRate));
			}

			return doc.InnerXml;
		}

		/// <summary>
		/// From xml created by ToXml.  This is used for deserialization.
		/// </summary>
		/// <param name="xmlText">The xml created by ToXml.</param>
		/// <returns></returns>
		public static IShippingServiceOptionCollection FromXml(string xmlText)
		{
			IShippingServiceOptionCollection sso = null;
			if (xmlText == null || xmlText.Length == 0)
			{
				sso = new ShippingServiceOptionCollection();
			}
			else
			{
				XmlDocument doc = new XmlDocument();
				XPathNavigator nav = doc.CreateNavigator();
				doc.LoadXml(xmlText);
				// throw exception if incorrect object is created.
				XmlNode objectNode = doc.SelectSingleNode("Serialization/Object");
				if (objectNode != null)
				{
					nav = objectNode.CreateNavigator();
					XPathNodeIterator sso_iter = nav.Select("ShippingServiceOption");
					while (sso_iter.MoveNext())
					{
						if (sso == null)
						{
							sso = new ShippingServiceOptionCollection();
						}
						sso.Add(ShippingServiceOption.FromXml(sso_iter.Current));
					}
				}
				else
				{
					throw new SdkException("ShippingServiceOptionCollection.FromXml: Invalid serialized XML.");
				}
			}
			return sso;
		}
	}
}
