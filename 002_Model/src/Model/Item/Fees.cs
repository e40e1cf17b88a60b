using System;
using System.Runtime.InteropServices;


using eBay.SDK.Api;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// It holds the all the fees associated with a item when listed.
	/// </summary>
	/// <summary xml:lang="cs">
	/// Část inzerce s poplatky. Udává výši poplatků za inzerát.
	/// </summary>
	[Serializable] [ClassInterface(ClassInterfaceType.None)]
	public class Fees : IFees
	{
		/// <summary>
		/// Unlike the other model classes, these setters record nothing in a ModifiedProperties
		/// list. The values here are plain storage filled by ParseXml or by the caller.
		/// </summary>
		private decimal mAuctionLengthFee;
		private decimal mBoldFee;
		private decimal mBorderFee;
		private decimal mBuyItNowFee;
		private decimal mCategoryFeaturedFee;
		/// <summary>
		/// Holds the enum's zero value until it is set. That value need not be a named member.
		/// </summary>
		private CurrencyEnum mCurrencyId;
		private decimal mFeaturedFee;
		private decimal mFeaturedGalleryFee;
		private decimal mFixedPriceDurationFee;
		private decimal mGalleryFee;
		private decimal mGiftIconFee;
		private decimal mHighLightFee;
		private decimal mInsertionFee;
		private decimal mListingFee;
		private decimal mPhotoDisplayFee;
		private decimal mPhotoFee;
		private decimal mReserveFee;
		private decimal mSchedulingFee;
		private decimal mSubtitleFee;
		private decimal mListingDesignerFee;



		/// <summary>
		/// Initializes a new instance of the <see cref="Fees"/> class.
		/// </summary>
		public Fees()
		{
		}

		/// <summary>
		/// Gets or sets the length of the auction fee.
		/// </summary>
		public decimal AuctionLengthFee
		{
			get{return mAuctionLengthFee;}
			set{mAuctionLengthFee = value;}
		}
		/// <summary>
		/// Gets or sets the bold fee.
		/// </summary>
		public decimal BoldFee
		{
			get{return mBoldFee;}
			set{mBoldFee = value;}
		}
		
		/// <summary>
		/// Gets or sets the border fee.
		/// </summary>
		public decimal BorderFee
		{
			get{return mBorderFee;}
			set{mBorderFee = value;}
		}
		/// <summary>
		/// Gets or sets the buy it now fee.
		/// </summary>
		public decimal BuyItNowFee
		{
			get{return mBuyItNowFee;}
			set{mBuyItNowFee = value;}
		}
		/// <summary>
		/// Gets or sets the category featured fee.
		/// </summary>
		public decimal CategoryFeaturedFee
		{
			get{return mCategoryFeaturedFee;}
			set{mCategoryFeaturedFee = value;}
		}
		/// <summary>
		/// Gets or sets the currency id.
		/// </summary>
		public CurrencyEnum CurrencyId
		{
			get{return mCurrencyId;}
			set{mCurrencyId = value;}
		}
		/// <summary>
		/// Gets or sets the featured fee.
		/// </summary>
		public decimal FeaturedFee
		{
			get{return mFeaturedFee;}
			set{mFeaturedFee = value;}
		}
		/// <summary>
		/// Gets or sets the featured gallery fee.
		/// </summary>
		public decimal FeaturedGalleryFee
		{
			get{return mFeaturedGalleryFee;}
			set{mFeaturedGalleryFee = value;}
		}
		/// <summary>
		/// Gets or sets the fixed price duration fee.
		/// </summary>
		public decimal FixedPriceDurationFee
		{
			get{return mFixedPriceDurationFee;}
			set{mFixedPriceDurationFee = value;}
		}
		/// <summary>
		/// Gets or sets the gallery fee.
		/// </summary>
		public decimal GalleryFee
		{
			get{return mGalleryFee;}
			set{mGalleryFee = value;}
		}
		/// <summary>
		/// Gets or sets the gift icon fee.
		/// </summary>
		public decimal GiftIconFee
		{
			get{return mGiftIconFee;}
			set{mGiftIconFee = value;}
		}
		/// <summary>
		/// Gets or sets the high light fee.
		/// </summary>
		public decimal HighLightFee
		{
			get{return mHighLightFee;}
			set{mHighLightFee = value;}
		}
		/// <summary>
		/// Gets or sets the insertion fee.
		/// </summary>
		public decimal InsertionFee
		{
			get{return mInsertionFee;}
			set{mInsertionFee = value;}
		}
		/// <summary>
		/// Gets or sets the listing fee.
		/// </summary>
		public decimal ListingFee
		{
			get{return mListingFee;}
			set{mListingFee = value;}
		}
		/// <summary>
		/// Gets or sets the photo display fee.
		/// </summary>
		public decimal PhotoDisplayFee
		{
			get{return mPhotoDisplayFee;}
			set{mPhotoDisplayFee = value;}
		}
		/// <summary>
		/// Gets or sets the photo fee.
		/// </summary>
		public decimal PhotoFee
		{
			get{return mPhotoFee;}
			set{mPhotoFee = value;}
		}
		/// <summary>
		/// Gets or sets the reserve fee.
		/// </summary>
		public decimal ReserveFee
		{
			get{return mReserveFee;}
			set{mReserveFee = value;}
		}
		/// <summary>
		/// Gets or sets the scheduling fee.
		/// </summary>
		public decimal SchedulingFee
		{
			get{return mSchedulingFee;}
			set{mSchedulingFee = value;}
		}
		/// <summary>
		/// Gets or sets the subtitle fee.
		/// </summary>
		public decimal SubtitleFee
		{
			get{return mSubtitleFee;}
			set{mSubtitleFee = value;}
		}
		/// <summary>
		/// Gets or sets the listing designer fee.
		/// </summary>
		public decimal ListingDesignerFee
		{
			get{return mListingDesignerFee;}
			set{mListingDesignerFee = value;}
		}
		/// <summary>
		/// Builds a Fees from the child elements under nav with one lookup per property. Each
		/// element name matches its property name exactly, so renaming a property does not change
		/// which element is read.
		/// </summary>
		internal static IFees ParseXml(System.Xml.XPath.XPathNavigator nav)
		{
			IFees fees = new Fees();
			fees.AuctionLengthFee       = XmlUtil.GetDecimal(nav   , "AuctionLengthFee");
			fees.BoldFee                = XmlUtil.GetDecimal(nav   , "BoldFee");
			fees.BorderFee              = XmlUtil.GetDecimal(nav   , "BorderFee");
			fees.BuyItNowFee            = XmlUtil.GetDecimal(nav   , "BuyItNowFee");
			fees.CategoryFeaturedFee    = XmlUtil.GetDecimal(nav   , "CategoryFeaturedFee");
			// The currency is read as an integer and cast. The cast does not check that the number
			// is a defined CurrencyEnum member, so an unknown code is kept as is.
			fees.CurrencyId             = (CurrencyEnum)XmlUtil.GetInteger(nav   , "CurrencyId");
			fees.FeaturedFee            = XmlUtil.GetDecimal(nav   , "FeaturedFee");
			fees.FeaturedGalleryFee     = XmlUtil.GetDecimal(nav   , "FeaturedGalleryFee");
			fees.FixedPriceDurationFee  = XmlUtil.GetDecimal(nav   , "FixedPriceDurationFee");
			fees.GalleryFee             = XmlUtil.GetDecimal(nav   , "GalleryFee");
			fees.GiftIconFee            = XmlUtil.GetDecimal(nav   , "GiftIconFee");
			fees.HighLightFee           = XmlUtil.GetDecimal(nav   , "HighLightFee");
			fees.InsertionFee           = XmlUtil.GetDecimal(nav   , "InsertionFee");
			fees.ListingFee             = XmlUtil.GetDecimal(nav   , "ListingFee");
			fees.PhotoDisplayFee        = XmlUtil.GetDecimal(nav   , "PhotoDisplayFee");
			fees.PhotoFee               = XmlUtil.GetDecimal(nav   , "PhotoFee");
			fees.ReserveFee             = XmlUtil.GetDecimal(nav   , "ReserveFee");
			fees.SchedulingFee          = XmlUtil.GetDecimal(nav   , "SchedulingFee");
			fees.SubtitleFee            = XmlUtil.GetDecimal(nav   , "SubtitleFee");
			fees.ListingDesignerFee     = XmlUtil.GetDecimal(nav   , "ListingDesignerFee");
			// Every fee is assigned here, so the returned object never keeps values from an
			// earlier parse.
			return fees;

		}
	}
}
