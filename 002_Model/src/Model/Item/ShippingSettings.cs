using System;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// Structure that holds shipping settings for an item listing.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ShippingSettings : IShippingSettings
	{
		public ShippingSettings()
		{
		}
		private IStringCollection mModifiedProperties = new StringCollection();
		/// <summary>
		/// ModifiedProperties: This is a collection of strings with the names of the properties that have
		/// been set using the public properties.
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}

		public IShippingSettings Clone()
		{
			// MemberwiseClone is shallow. The clone shares the same ModifiedProperties collection
			// and ShippingRegions object, so a set on the clone is also recorded in the original's
			// list.
			return (IShippingSettings) MemberwiseClone();
		}

		/// <summary>
		/// Field initializers bypass the setters, so defaults are never listed in
		/// ModifiedProperties. Only explicit assignments are.
		/// </summary>
		private ShippingRangeEnum mShippingRange = ShippingRangeEnum.SiteOnly;
		/// <summary>
		/// The ShippingServiceRange controls where an item can be shipped.
		/// </summary>
		public ShippingRangeEnum ShippingRange
		{
			get { return mShippingRange; }
			set 
			{
				mShippingRange = value;
				ModifiedProperties.AddUnique("ShippingRange");
			}
		}

		private IShippingRegions mShippingRegions = new ShippingRegions(); 
		/// <summary>
		/// ShippingRegion determines if the seller will ship internationally
		/// </summary>
		public IShippingRegions ShippingRegions
		{ 
			get { return mShippingRegions;}
			set
			{
				mShippingRegions = value;
				ModifiedProperties.AddUnique("ShippingRegions");
			}
		}

		private WhoPayShippingEnum mWhoPaysShipping = WhoPayShippingEnum.BuyerPays;
		/// <summary>
		/// WhoPaysShipping determines who will pay for shipping
		/// </summary>
		public WhoPayShippingEnum WhoPaysShipping
		{ 
			get { return mWhoPaysShipping;}
			set 
			{
				mWhoPaysShipping = value;
				ModifiedProperties.AddUnique("WhoPaysShipping");
			}
		}
	}
}
