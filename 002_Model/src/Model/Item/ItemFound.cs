/*
 * Builds a search-result item from one XPath node. ParseXmlNode copies identity, price and time
 * fields from the node's children and works out the time left against the current UTC clock. It
 * then reads the listing flags from the required ItemProperties child and throws APIException if
 * that child is missing. The listing features are filled by ListingFeaturesSerializer, which looks
 * up ItemProperties from the same node. The extra properties (link, new, photo, buy-it-now, gift
 * icon) are plain fields that only this parser sets.
 */
using System;
using System.Xml.XPath;

using eBay.SDK.API;
using eBay.SDK.Util;

namespace eBay.SDK.Model.Item
{
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class ItemFound : Item, IItemFound
	{
		private string  mViewItemLink     = null;
		private bool    mIsNewListing     = false;
		private bool    mHasPhoto         = false;
		private bool    mHasBuyItNow      = false;
		private string  mGiftIconUrl      = null;

		public ItemFound():base()
		{
		}

		/// <summary>
		/// Returns this same object typed as IItem, so changes made through it show up on this
		/// ItemFound.
		/// </summary>
		public IItem Item
		{
			get{ return this;}
		}

		public string ViewItemLink
		{
			get{return mViewItemLink;  }
			set{mViewItemLink = value; }
		}

		public bool IsNewListing
		{
			get{return mIsNewListing;  }
			set{mIsNewListing = value; }
		}

		public bool HasPhoto
		{
			get{ return mHasPhoto; }
			set{ mHasPhoto = value;}
		}

		public bool HasBuyItNow
		{
			get{ return mHasBuyItNow; }
			set{ mHasBuyItNow = value;}
		}

		public string GiftIconUrl 
		{
			get{ return mGiftIconUrl; }
			set{ mGiftIconUrl = value;}
		}

		internal static ItemFound ParseXmlNode(IApiSession asn, XPathNavigator nav)
		{
			ItemFound itemFound = new ItemFound();
			itemFound.Seller = new eBay.SDK.Model.User.User();
			itemFound.ItemId       = XmlUtil.GetString(nav, "Id");
			itemFound.Title        = XmlUtil.GetString(nav, "Title");
			itemFound.SubTitle     = XmlUtil.GetString(nav, "SubtitleText");
			itemFound.BidCount     = XmlUtil.GetInteger(nav, "BidCount");
			itemFound.Location     = XmlUtil.GetString(nav, "Location");
            //AddItem request args returned error if don't check the element before get value
            if (XmlUtil.NodeExists(nav, "BINPrice"))
            {
                itemFound.BuyItNowPrice = XmlUtil.GetCurrencyAmount(nav, "BINPrice");
            }

            if (XmlUtil.NodeExists(nav, "ConvertedBINPrice"))
            {
                itemFound.ConvertedBuyItNowPrice = XmlUtil.GetCurrencyAmount(nav, "ConvertedBINPrice");
            }
			itemFound.ConvertedPrice = XmlUtil.GetCurrencyAmount(nav, "ConvertedPrice");
			itemFound.CurrentPrice = XmlUtil.GetCurrencyAmount(nav, "CurrentPrice");
			itemFound.CurrencyId   = XmlUtil.GetString(nav, "CurrencyId");
			itemFound.StartTime    = XmlUtil.GetDateTime(nav, "StartTime");
			itemFound.EndTime      = XmlUtil.GetDateTime(nav, "EndTime");
			
			// SiteCurrency and SiteId are assigned only when their nodes exist; otherwise they
			// keep the values the base constructor left.
			if (XmlUtil.NodeExists(nav, "SiteCurrency"))
			{
				itemFound.SiteCurrency = (CurrencyEnum)XmlUtil.GetInteger(nav, "SiteCurrency");
			}

			if(XmlUtil.NodeExists(nav, "SiteId"))
			{
				itemFound.SiteId = (SiteIdEnum)XmlUtil.GetInteger(nav, "SiteId");
			}
			
			// TimeLeft starts at all zeros and stays that way once EndTime has passed. Otherwise
			// the parts of the span are copied. A span of 30 hours 4 minutes 5 seconds gives Days
			// 1, Hours 6, Minutes 4, Seconds 5.
			DateTime nowDt   = DateTime.Now.ToUniversalTime();
			itemFound.TimeLeft = new TimeLeft(0, 0, 0, 0);
			TimeSpan ts;
			if(itemFound.EndTime > nowDt )
			{
				ts = itemFound.EndTime.Subtract(nowDt);
				itemFound.TimeLeft.Days    = (int)ts.Days;
				itemFound.TimeLeft.Hours   = (int)ts.Hours;
				itemFound.TimeLeft.Minutes = (int)ts.Minutes;
				itemFound.TimeLeft.Seconds = (int)ts.Seconds;
			}

			itemFound.ViewItemLink = XmlUtil.GetString(nav, "Link");
			XPathNavigator navItemProps = null;
			// Only the first ItemProperties child is used. Without one, no item is returned and
			// the caller gets the exception.
			XPathNodeIterator itemPropsIter = nav.Select("ItemProperties");
			if(itemPropsIter.MoveNext())
			{
				navItemProps              = itemPropsIter.Current;
			}
			else
			{
				throw new APIException("Can't find <ItemProperties> node for ItemFound object.");
			}

			itemFound.Type = (ItemTypes)XmlUtil.GetInteger(navItemProps, "Type");
			itemFound.GiftOptions.GiftIcon =  XmlUtil.GetInteger(navItemProps, "Gift");
			itemFound.GalleryUrl = XmlUtil.GetString(navItemProps, "GalleryURL");


			if(XmlUtil.NodeExists(navItemProps, "GiftIconURL"))
			{
				itemFound.GiftIconUrl = XmlUtil.GetStringTrim(navItemProps, "GiftIconURL");
			}


			// The serializer is given nav, not navItemProps, because it selects ItemProperties
			// itself. Its setters also record each feature name in
			// ListingFeatures.ModifiedProperties.
			ListingFeaturesSerializer serializer = new ListingFeaturesSerializer(itemFound.ListingFeatures);
			serializer.FromXmlGetItem(nav);
			itemFound.HasBuyItNow = XmlUtil.GetBoolean(navItemProps, "BuyItNow");
			itemFound.IsNewListing  = XmlUtil.GetBoolean(navItemProps, "New");
			itemFound.HasPhoto      = XmlUtil.GetBoolean(navItemProps, "Picture");
			// A true flag attaches a new empty CharityListingInfo and a false flag clears it to
			// null. A missing node leaves it untouched.
			if(XmlUtil.NodeExists(navItemProps, "CharityListing" ) )
			{
				if(XmlUtil.GetBoolean(navItemProps, "CharityListing"))
				{
					itemFound.CharityListingInfo = new CharityListingInfo();
				}
				else
				{
					itemFound.CharityListingInfo = null;
				}
			
			}
			return itemFound;
		}
	}
}
