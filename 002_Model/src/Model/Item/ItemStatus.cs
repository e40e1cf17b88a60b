using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// Contains information about an item listing.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ItemStatus : IStatus
	{
		public IStatus Clone()
		{
			// All fields are bools, so the shallow copy shares no state with the original.
			return (IStatus) MemberwiseClone();
		}

		private bool mAdult = false;
		/// <summary>
		/// Indicates if an item is an adult only item.
		/// </summary>
		public bool Adult
		{
			get { return mAdult; }
			set { mAdult = value; }
		}
		
		private bool mCheckoutEnabled = false;
		/// <summary>
		/// Indicates if an item has an XPay check-out mechanism for payment.
		/// </summary>
		public bool CheckoutEnabled
		{
			get { return mCheckoutEnabled; }
			set { mCheckoutEnabled = value; }
		}

		bool mBindingAuction = false;
		/// <summary>
		/// Indicates if an item has a binding BIN.
		/// </summary>
		public bool BindingAuction
		{
			get { return mBindingAuction; }
			set { mBindingAuction = value;}
		}

		bool mBinLowered = false;
		/// <summary>
		/// Indicates if an item's BIN has been lowered.
		/// </summary>
		public bool BinLowered
		{
			get { return mBinLowered; }
			set { mBinLowered = value; }
		}

		bool mReserveLowered = false;
		/// <summary>
		/// Indicates if an item's reserve price has been lowered.
		/// </summary>
		public bool ReserveLowered
		{
			get { return mReserveLowered; }
			set { mReserveLowered = value; }
		}

		bool mReserveMet = false;
		/// <summary>
		/// Indicates if an item's reserve price has been met.
		/// </summary>
		public bool ReserveMet
		{
			get { return mReserveMet; }
			set { mReserveMet = value; }
		}

		/// <summary>
		/// Parses the GetItem xml response into a ItemStatus class.
		/// </summary>
		/// <param name="nav">XPathNavigator with the ItemProperties element at the base.</param>
		private void ParseNode(XPathNavigator nav)
		{
			// Each flag is assigned on every parse, so a status reused for a second response keeps
			// nothing from the first.
			mAdult = XmlUtil.GetBoolean(nav, "Adult");
			mBindingAuction = XmlUtil.GetBoolean(nav, "BindingAuction");
			mBinLowered = XmlUtil.GetBoolean(nav, "BinLowered");
			mCheckoutEnabled = XmlUtil.GetBoolean(nav, "CheckoutEnabled");
			mReserveLowered = XmlUtil.GetBoolean(nav, "ReserveLowered");
			mReserveMet = XmlUtil.GetBoolean(nav, "ReserveMet");
		}

		/// <summary>
		/// The navigator must sit on the parent of ItemProperties, since only that child is
		/// selected. Only the first ItemProperties element is read.
		/// </summary>
		public void FromXmlGetItem(XPathNavigator nav)
		{
			XPathNodeIterator appDataIter = nav.Select("ItemProperties");
			// With no ItemProperties element, every flag keeps its current value, which is false
			// on a new instance.
			if (appDataIter.MoveNext())
			{
				this.ParseNode(appDataIter.Current);
			}
		}

		public void ToXmlAddItem(System.Xml.XmlDocument xml, XmlNode node)
		{
		}
	}
}
