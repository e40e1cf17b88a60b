using System.Xml;
using System.Xml.XPath;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetItemShippingCall.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetItemShippingCall : APICall, IGetItemShippingCall
	{
		string mItemId;
		int mQuantitySold = 0;
		string mShipToZipcode = null;

		/// <summary>
		/// Records which setters have run; only the ItemId flag is checked before the call.
		/// </summary>
		Hashtable mSetParams = new Hashtable();

		public GetItemShippingCall()
		{
		}

		/// <summary>
		/// Use this constructor to initiate a standalone call.
		/// </summary>
		/// <param name="mgr"></param>
		public GetItemShippingCall(IApiSession mgr) :
			base(mgr)
		{
		}

		/// <summary>
		/// Used to cast to this instance to an ApiCall.
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		/// <summary>
		/// Use this to set the item id to get shipping information for.
		/// </summary>
		public string ItemId
		{
			get { return mItemId; }
			set
			{
				mItemId = value;
				mSetParams["ItemId"] = true;
			}
		}
		/// <summary>
		/// Use this to set the quantity sold to calculate shipping for.
		/// </summary>
		public int QuantitySold
		{
			get { return mQuantitySold; }
			set
			{
				mQuantitySold = value;
				mSetParams["QuantitySold"] = true;
			}
		}

		/// <summary>
		/// Sets the shipping location postal code.
		/// </summary>
		public string ShipToZipcode
		{
			get { return mShipToZipcode; }
			set
			{
				mShipToZipcode = value;
				mSetParams["ShipToZipcode"] = true;
			}
		}

		/// <summary>
		/// Executes the GetItemShipping method.
		/// Can throw eBay.SDK.Model.ErrorException.
		/// </summary>
		/// <returns>Returns the shipping rates.</returns>
		public IShippingRate GetItemShipping()
		{
			// The check looks at the setter flag, not the value, so an ItemId explicitly set to
			// null passes it.
			if (!mSetParams.ContainsKey("ItemId"))
				throw new MissingPropertyException(this.ToString(), "ItemId");



			Verb = "GetItemShipping";
			XmlNode parent;
			XmlDocument doc = CreateRequestXml(out parent);
			XmlUtil.AddChild(doc, parent, "ItemId", ItemId);
			// The zip code is always written, even when never set; note the element name is
			// ShipToZipCode.
			XmlUtil.AddChild(doc, parent, "ShipToZipCode", ShipToZipcode);
			// Sent only when nonzero, whether or not the setter ran; an explicit 0 is left out.
			if (mQuantitySold != 0)
				XmlUtil.AddChild(doc, parent, "QuantitySold", mQuantitySold);

			XmlDocument ackDoc = Execute(doc);
			XPathNavigator rateResponseNav = ackDoc.CreateNavigator();
			XPathNodeIterator iter = rateResponseNav.Select("/eBay/ShippingRate");
			// A missing ShippingRate raises SdkException instead of returning an empty rate.
			if (!iter.MoveNext())
				throw new SdkException("<ShippingRate> not found.");

			XPathNavigator nav = iter.Current;
			IShippingRate rate = new ShippingRate();
			// Currency arrives as an integer and is cast straight to CurrencyEnum, so the numbers
			// must match the enum's values.
			rate.Currency = (CurrencyEnum)XmlUtil.GetInteger(nav, "Currency");
			rate.InsuranceFee = XmlUtil.GetDecimal(nav, "InsuranceFee");
			rate.PackagingHandlingCosts = XmlUtil.GetDecimal(nav, "PackagingHandlingCosts");
			rate.ShippingFee = XmlUtil.GetDecimal(nav, "ShippingFee");


			rate.ShippingDetails = ShippingDetails.ParseXml(nav);
            // Both option collections are always created, empty when the response lists none;
            // international and domestic options are read from separate parent elements.
            rate.InternationalShippingServiceOptions = new ShippingServiceOptionCollection();
			XPathNodeIterator iterService = nav.Select("InternationalShippingServiceOptions/ShippingServiceOption");
			while (iterService.MoveNext())
			{
                rate.InternationalShippingServiceOptions.Add(ShippingServiceOption.FromXml(iterService.Current));
			}

            rate.ShippingServiceOptions = new ShippingServiceOptionCollection();
			iterService = nav.Select("ShippingServiceOptions/ShippingServiceOption");
			while (iterService.MoveNext())
			{
                rate.ShippingServiceOptions.Add(ShippingServiceOption.FromXml(iterService.Current));
			}
			return rate;
		}
	}
}
