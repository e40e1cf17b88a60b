using System;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Represents a seller event.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class SellerEvent : ISellerEvent
	{

		#region Model

		/// <summary>
		/// Gets the modified properties.
		/// </summary>
		/// <value>
		/// The modified properties.
		/// </value>
		public IStringCollection ModifiedProperties
		{
			// This is the live list, not a copy. It names each property assigned since
			// construction, including assignments that left the value unchanged.
			get { return mModifiedProperties; }
		}

		/// <summary>
		/// Gets or sets the bid count.
		/// </summary>
		/// <value>
		/// The bid count.
		/// </value>
		public int BidCount
		{
			get { return mBidCount; }
			set 
			{
				mBidCount = value; 
				// AddUnique keeps one entry per name, so setting BidCount twice still records it
				// once.
				mModifiedProperties.AddUnique("BidCount");
			}
		}

		/// <summary>
		/// Gets or sets the buy it now price.
		/// </summary>
		/// <value>
		/// The buy it now price.
		/// </value>
		public decimal BuyItNowPrice
		{
			get { return mBuyItNowPrice; }
			set 
			{
				mBuyItNowPrice = value; 
				mModifiedProperties.AddUnique("BuyItNowPrice");
			}
		}

		/// <summary>
		/// Gets or sets the currency.
		/// </summary>
		/// <value>
		/// The currency.
		/// </value>
		public CurrencyEnum Currency
		{
			get { return mCurrency; }
			set 
			{ 
				mCurrency = value; 
				mModifiedProperties.AddUnique("Currency");
			}
		}

		/// <summary>
		/// Gets or sets the current price.
		/// </summary>
		/// <value>
		/// The current price.
		/// </value>
		public decimal CurrentPrice
		{
			get { return mCurrentPrice; }
			set 
			{
				mCurrentPrice = value; 
				mModifiedProperties.AddUnique("CurrentPrice");
			}
		}

		/// <summary>
		/// Gets or sets the end time.
		/// </summary>
		/// <value>
		/// The end time.
		/// </value>
		public DateTime EndTime
		{
			get { return mEndTime; }
			set 
			{ 
				mEndTime = value; 
				mModifiedProperties.AddUnique("EndTime");
			}
		}

		/// <summary>
		/// Gets or sets the high bidder E mail.
		/// </summary>
		/// <value>
		/// The high bidder E mail.
		/// </value>
		public string HighBidderEmail
		{
			get { return mHighBidderEmail; }
			set 
			{ 
				mHighBidderEmail = value; 
				mModifiedProperties.AddUnique("HighBidderEmail");
			}
		}

		/// <summary>
		/// Gets or sets the high bidder feedback score.
		/// </summary>
		/// <value>
		/// The high bidder feedback score.
		/// </value>
		public int HighBidderFeedbackScore
		{
			get { return mHighBidderFeedbackScore; }
			set 
			{
				mHighBidderFeedbackScore = value; 
				mModifiedProperties.AddUnique("HighBidderFeedbackScore");
			}
		}

		/// <summary>
		/// Gets or sets the high bidder user id.
		/// </summary>
		/// <value>
		/// The high bidder user id.
		/// </value>
		public string HighBidderUserId
		{
			get { return mHighBidderUserId; }
			set 
			{ 
				mHighBidderUserId = value; 
				mModifiedProperties.AddUnique("HighBidderUserId");
			}
		}

		/// <summary>
		/// Gets or sets the item id.
		/// </summary>
		/// <value>
		/// The item id.
		/// </value>
		public string ItemId
		{
			get { return mItemId; }
			set 
			{
				mItemId = value; 
				mModifiedProperties.AddUnique("ItemId");
			}
		}

		/// <summary>
		/// Gets or sets the quantity.
		/// </summary>
		/// <value>
		/// The quantity.
		/// </value>
		public int Quantity
		{
			get { return mQuantity; }
			set 
			{ 
				mQuantity = value; 
				mModifiedProperties.AddUnique("Quantity");
			}
		}

		/// <summary>
		/// Gets or sets the quantity sold.
		/// </summary>
		/// <value>
		/// The quantity sold.
		/// </value>
		public int QuantitySold
		{
			get { return mQuantitySold; }
			set 
			{
				mQuantitySold = value; 
				mModifiedProperties.AddUnique("QuantitySold");
			}
		}

		/// <summary>
		/// Gets or sets the site id.
		/// </summary>
		/// <value>
		/// The site id.
		/// </value>
		public SiteIdEnum SiteId
		{
			get { return mSiteId; }
			set 
			{
				mSiteId = value; 
				mModifiedProperties.AddUnique("SiteId");
			}
		}

		/// <summary>
		/// Gets or sets the start time.
		/// </summary>
		/// <value>
		/// The start time.
		/// </value>
		public DateTime StartTime
		{
			get { return mStartTime; }
			set 
			{
				mStartTime = value; 
				mModifiedProperties.AddUnique("StartTime");
			}
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>
		/// The title.
		/// </value>
		public string Title
		{
			get { return mTitle; }
			set 
			{ 
				mTitle = value; 
				mModifiedProperties.AddUnique("Title");
			}
		}

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public eBay.SDK.Model.Item.ItemTypes Type
		{
			get { return mType; }
			set 
			{ 
				mType = value; 
				mModifiedProperties.AddUnique("Type");
			}
		}

		#endregion
	
		#region Internals

		/// <summary>
		/// Parses the xml.
		/// </summary>
		/// <returns></returns>
		internal static ISellerEvent ParseXml(XPathNavigator nav)
		{
			// A property is assigned only when its node exists. Afterwards ModifiedProperties
			// names exactly the nodes that were present, and absent ones keep their field
			// defaults.
			ISellerEvent evt = new SellerEvent();
			try
			{
				// ItemId and Title are read first so that a later failure can name the item in the
				// error message.
				if (XmlUtil.NodeExists(nav, "Id")) evt.ItemId = XmlUtil.GetString(nav, "Id");
				if (XmlUtil.NodeExists(nav, "Ti")) evt.Title = XmlUtil.GetString(nav, "Ti");
				if (XmlUtil.NodeExists(nav, "BC")) evt.BidCount = XmlUtil.GetInteger(nav, "BC");
				if (XmlUtil.NodeExists(nav, "BIN")) evt.BuyItNowPrice = XmlUtil.GetDecimal(nav, "BIN");
				if (XmlUtil.NodeExists(nav, "CP")) evt.CurrentPrice = XmlUtil.GetDecimal(nav, "CP");
				// The number is cast without checking, so a value with no named CurrencyEnum
				// member is kept as is.
				if (XmlUtil.NodeExists(nav, "Cy")) evt.Currency = (CurrencyEnum) XmlUtil.GetInteger(nav, "Cy");

				if (XmlUtil.NodeExists(nav, "ET")) evt.EndTime = XmlUtil.GetDateTime(nav, "ET");

				// HBE and HBF are read only when HB exists. Without HB, those two nodes are
				// ignored even if present.
				if (XmlUtil.NodeExists(nav, "HB"))
				{
					evt.HighBidderUserId = XmlUtil.GetString(nav, "HB");
					if (XmlUtil.NodeExists(nav, "HBE")) evt.HighBidderEmail = XmlUtil.GetString(nav, "HBE");
					if (XmlUtil.NodeExists(nav, "HBF")) evt.HighBidderFeedbackScore = XmlUtil.GetInteger(nav, "HBF");
				}
				if (XmlUtil.NodeExists(nav, "Q")) evt.Quantity = XmlUtil.GetInteger(nav, "Q");
				if (XmlUtil.NodeExists(nav, "QS")) evt.QuantitySold = XmlUtil.GetInteger(nav, "QS");
				// As with Cy, the site number is cast to SiteIdEnum unchecked.
				if (XmlUtil.NodeExists(nav, "SI")) evt.SiteId = (SiteIdEnum) XmlUtil.GetInteger(nav, "SI");
				if (XmlUtil.NodeExists(nav, "ST")) evt.StartTime = XmlUtil.GetDateTime(nav, "ST");

				if (XmlUtil.NodeExists(nav, "Ty")) evt.Type = (eBay.SDK.Model.Item.ItemTypes) XmlUtil.GetInteger(nav, "Ty");
			}
			catch (Exception e)
			{
				// ItemId and Title are empty here if parsing failed before or on those nodes.
				string errExplanation = String.Format("Failed to parse seller event XML[{0}][{1}][{2}]", evt.ItemId, evt.Title, e.Message);
				// The original exception is kept as the inner exception. No partially filled event
				// is returned.
				throw new APIException(errExplanation, e);
			}
			return evt;
		}

		#endregion

		/// <summary>
		/// These defaults are set on the fields directly, so they never appear in
		/// ModifiedProperties.
		/// </summary>
		private string mHighBidderUserId = "";
		private string mHighBidderEmail = "";
		private int mHighBidderFeedbackScore = 0;
		private string mItemId = "";
		private SiteIdEnum mSiteId = SiteIdEnum.US;
		private string mTitle = "";
		private CurrencyEnum mCurrency = CurrencyEnum.USDollar;
		private IStringCollection mModifiedProperties = new StringCollection();

		/// <summary>
		/// Fields without an initializer start at 0 or DateTime.MinValue until set.
		/// </summary>
		private int mBidCount;
		private decimal mBuyItNowPrice;
		private decimal mCurrentPrice;
		private DateTime mEndTime;
		private int mQuantity;
		private int mQuantitySold;
		private eBay.SDK.Model.Item.ItemTypes mType;
		private DateTime mStartTime;
	}
}
