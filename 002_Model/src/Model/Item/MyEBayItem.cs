/*
 * Extends the inherited item with bid amounts, bid and won quantities, a winning flag, buyer
 * protection and a seller user id. Each setter stores the value and records the property name in
 * the inherited ModifiedProperties list. ParseXmlNode builds a new instance from an XPath node
 * through those same setters, so a parsed item lists every field it set as modified.
 */
namespace eBay.SDK.Model.Item
{
	#region Using Directives

	using System;
	using System.Runtime.InteropServices;
	using System.Xml.XPath;

	#endregion

	/// <summary>
	/// Summary description for MyEBayItem.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	public class MyEBayItem : Item, IMyEBayItem
	{
		#region Member variables

		/// <summary>
		/// Amounts and counts start at zero and stay zero when ParseXmlNode finds no
		/// BiddingProperties node.
		/// </summary>
		private decimal mMaxBid = 0;
		private decimal mConvertedMaxBid = 0;
		private int mQuantityBid = 0;
		private int mQuantityWon = 0;
		private bool mWinning = false;
		/// <summary>
		/// The Eligible default applies only to items built directly; ParseXmlNode always
		/// overwrites it with the integer code it reads.
		/// </summary>
		private BuyerProtectionEnum mBuyerProtection = BuyerProtectionEnum.Eligible;
		private string mSellerUserId = null;

		#endregion Member variables

		#region Public Properties
		
        public BuyerProtectionEnum BuyerProtection
        {
            get {return mBuyerProtection;}
            // Each setter records its name through AddUnique even when the new value equals the
            // old one.
            set {mBuyerProtection = value; ModifiedProperties.AddUnique("BuyerProtection");}
        }

        public decimal MaxBid
        {
            get {return mMaxBid;}
            set {mMaxBid = value; ModifiedProperties.AddUnique("MaxBid");}
        }

        public decimal ConvertedMaxBid
        {
            get {return mConvertedMaxBid;}
            set {mConvertedMaxBid = value; ModifiedProperties.AddUnique("ConvertedMaxBid");}
        }

        public int QuantityBid
        {
            get {return mQuantityBid;}
            set {mQuantityBid = value; ModifiedProperties.AddUnique("QuantityBid");}
        }

        public int QuantityWon
        {
            get {return mQuantityWon;}
            set {mQuantityWon = value; ModifiedProperties.AddUnique("QuantityWon");}
        }

        public bool Winning
        {
            get {return mWinning;}
            set {mWinning = value; ModifiedProperties.AddUnique("Winning");}
        }

        public string SellerUserId
        {
            get {return mSellerUserId;}
            set {mSellerUserId = value; ModifiedProperties.AddUnique("SellerUserId");}
        }

		/// <summary>
		/// Returns the same object, not a copy, so changes made through the IItem view appear on
		/// this item.
		/// </summary>
		public IItem Item	// Reference itself
		{
			get {return this;}
		}

		#endregion Public Properties

		public MyEBayItem()
		{
		}

		/// <summary>
		/// Reads top-level fields straight from nav, then the first ItemProperties child and the
		/// first BiddingProperties child if they exist. When a child is missing, its fields keep
		/// their defaults: an item without BiddingProperties parses with MaxBid 0, QuantityWon 0
		/// and Winning false.
		/// </summary>
		internal static IMyEBayItem ParseXmlNode(XPathNavigator nav)
		{
			XPathNodeIterator iter;
			IMyEBayItem item = new MyEBayItem();
			item.ItemId = XmlUtil.GetString(nav, "Id");
			item.Title = XmlUtil.GetString(nav, "Title");
			item.BidCount = XmlUtil.GetInteger(nav, "BidCount");
			// Integer codes are cast to the enums as read, with no check that they name a defined
			// member.
			item.SiteId = (SiteIdEnum) XmlUtil.GetInteger(nav, "SiteId");
			item.BuyerProtection = (BuyerProtectionEnum) XmlUtil.GetInteger(nav, "BuyerProtection");
			// Only the first matching node is read, because MoveNext is called once.
			iter = nav.Select("ItemProperties");
			if (iter.MoveNext())
			{
                item.Type = (ItemTypes)XmlUtil.GetInteger(iter.Current, "Type");
				item.HasReservePrice = XmlUtil.GetBoolean(iter.Current, "Reserve");
				item.ReserveMet = XmlUtil.GetBoolean(iter.Current, "ReserveMet");
			}
			item.Currency = (CurrencyEnum) XmlUtil.GetInteger(nav, "Currency");
			item.SiteCurrency = (CurrencyEnum) XmlUtil.GetInteger(nav, "SiteCurrency");
			item.StartTime = XmlUtil.GetDateTime(nav, "StartTime");
			item.EndTime = XmlUtil.GetDateTime(nav, "EndTime");
			// TimeLeft is parsed from the whole item node rather than from one named child value.
			item.TimeLeft = eBay.SDK.Model.TimeLeft.ParseXml(nav);

			item.BuyItNowPrice = XmlUtil.GetDecimal(nav, "BuyItNowPrice");
			item.ConvertedBuyItNowPrice = XmlUtil.GetDecimal(nav, "ConvertedBuyItNowPrice");
			item.StartPrice = XmlUtil.GetDecimal(nav, "StartPrice");
			item.ConvertedStartPrice = XmlUtil.GetDecimal(nav, "ConvertedStartPrice");
			item.ConvertedPrice = XmlUtil.GetDecimal(nav, "ConvertedPrice");
			item.CurrentPrice = XmlUtil.GetDecimal(nav, "CurrentPrice");
			iter = nav.Select("BiddingProperties");
			if (iter.MoveNext())
			{
				// The seller id is trimmed, unlike the other strings read here.
				item.SellerUserId = XmlUtil.GetStringTrim(iter.Current, "SellerUserId");
				item.MaxBid = XmlUtil.GetDecimal(iter.Current, "MaxBid");
				item.ConvertedMaxBid = XmlUtil.GetDecimal(iter.Current, "ConvertedMaxBid");
				item.QuantityBid = XmlUtil.GetInteger(iter.Current, "QuantityBid");
				item.QuantityWon = XmlUtil.GetInteger(iter.Current, "QuantityWon");
				item.Winning = XmlUtil.GetBoolean(iter.Current, "Winning");
			}

			return item;
		}
	}
}
