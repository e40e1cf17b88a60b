// Stand-in for eBay's Trading API SDK data classes (eBay.Service.Core.Soap): the types, members and enum
// values that 006 uses, as plain classes. Their XML form (XmlSerializer, element names as the properties)
// is what the stand-in server sends back; 006 also saves ItemType subclasses with XmlSerializer.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace eBay.Service.Core.Soap
{
	/// <summary>Base of the SDK's typed collections: Count, indexer, foreach, Add, Contains, AddRange.</summary>
	public class CollectionBase<T> : List<T>
	{
		public CollectionBase() { }
		public CollectionBase(IEnumerable<T> items) : base(items) { }
	}

	public class StringCollection : CollectionBase<string> { }
	public class XmlElementCollection : CollectionBase<XmlElement> { }
	public class ItemTypeCollection : CollectionBase<ItemType> { }
	public class SearchResultItemTypeCollection : CollectionBase<SearchResultItemType> { }
	public class OfferTypeCollection : CollectionBase<OfferType> { }
	public class CategoryTypeCollection : CollectionBase<CategoryType> { }
	public class FeedbackDetailTypeCollection : CollectionBase<FeedbackDetailType> { }
	public class ErrorTypeCollection : CollectionBase<ErrorType> { }
	public class MyeBayFavoriteSearchTypeCollection : CollectionBase<MyeBayFavoriteSearchType> { }
	public class MyeBayFavoriteSellerTypeCollection : CollectionBase<MyeBayFavoriteSellerType> { }
	public class OrderTransactionTypeCollection : CollectionBase<OrderTransactionType> { }
	public class ItemRatingDetailsTypeCollection : CollectionBase<ItemRatingDetailsType> { }
	public class BuyerPaymentMethodCodeTypeCollection : CollectionBase<BuyerPaymentMethodCodeType> { }
	public class SearchFlagsCodeTypeCollection : CollectionBase<SearchFlagsCodeType> { }
	public class SearchResultValuesCodeTypeCollection : CollectionBase<SearchResultValuesCodeType> { }
	public class DetailLevelCodeTypeCollection : CollectionBase<DetailLevelCodeType> { }

	public class AmountType
	{
		[XmlAttribute] public CurrencyCodeType currencyID { get; set; }
		[XmlText] public double Value { get; set; }
	}

	public class ItemType
	{
		[XmlAnyElement] public XmlElementCollection Any { get; set; }
		public bool AutoPay { get; set; }
		public BestOfferDetailsType BestOfferDetails { get; set; }
		public BiddingDetailsType BiddingDetails { get; set; }
		public bool BestOfferEnabled { get; set; }
		[XmlIgnore] public bool BestOfferEnabledSpecified { get; set; }
		public AmountType BuyItNowPrice { get; set; }
		public CountryCodeType Country { get; set; }
		[XmlIgnore] public bool CountrySpecified { get; set; }
		public CurrencyCodeType Currency { get; set; }
		[XmlIgnore] public bool CurrencySpecified { get; set; }
		public string Description { get; set; }
		public string ItemID { get; set; }
		public ListingDetailsType ListingDetails { get; set; }
		public ListingTypeCodeType ListingType { get; set; }
		[XmlIgnore] public bool ListingTypeSpecified { get; set; }
		public string Location { get; set; }
		public PaymentDetailsType PaymentDetails { get; set; }
		[XmlElement] public BuyerPaymentMethodCodeTypeCollection PaymentMethods { get; set; }
		public PictureDetailsType PictureDetails { get; set; }
		public CategoryType PrimaryCategory { get; set; }
		public bool PrivateListing { get; set; }
		[XmlIgnore] public bool PrivateListingSpecified { get; set; }
		public ProductListingDetailsType ProductListingDetails { get; set; }
		public int Quantity { get; set; }
		[XmlIgnore] public bool QuantitySpecified { get; set; }
		public int QuantityAvailable { get; set; }
		[XmlIgnore] public bool QuantityAvailableSpecified { get; set; }
		public UserType Seller { get; set; }
		public SellingStatusType SellingStatus { get; set; }
		public ShippingDetailsType ShippingDetails { get; set; }
		[XmlElement] public StringCollection ShipToLocations { get; set; }
		public SiteCodeType Site { get; set; }
		[XmlIgnore] public bool SiteSpecified { get; set; }
		public StorefrontType Storefront { get; set; }
		public string SubTitle { get; set; }
		public string TimeLeft { get; set; }
		public string Title { get; set; }
	}

	public class ListingDetailsType
	{
		public bool Adult { get; set; }
		[XmlIgnore] public bool AdultSpecified { get; set; }
		public bool BuyItNowAvailable { get; set; }
		[XmlIgnore] public bool BuyItNowAvailableSpecified { get; set; }
		public AmountType ConvertedBuyItNowPrice { get; set; }
		public AmountType ConvertedReservePrice { get; set; }
		public AmountType ConvertedStartPrice { get; set; }
		public DateTime EndTime { get; set; }
		[XmlIgnore] public bool EndTimeSpecified { get; set; }
		public bool HasReservePrice { get; set; }
		[XmlIgnore] public bool HasReservePriceSpecified { get; set; }
		public DateTime StartTime { get; set; }
		[XmlIgnore] public bool StartTimeSpecified { get; set; }
		public string ViewItemURL { get; set; }
	}

	public class SellingStatusType
	{
		public int BidCount { get; set; }
		[XmlIgnore] public bool BidCountSpecified { get; set; }
		public AmountType BidIncrement { get; set; }
		public AmountType ConvertedCurrentPrice { get; set; }
		public AmountType CurrentPrice { get; set; }
		public UserType HighBidder { get; set; }
		public ListingStatusCodeType ListingStatus { get; set; }
		[XmlIgnore] public bool ListingStatusSpecified { get; set; }
		public AmountType MinimumToBid { get; set; }
		public int QuantitySold { get; set; }
		[XmlIgnore] public bool QuantitySoldSpecified { get; set; }
		public bool ReserveMet { get; set; }
		[XmlIgnore] public bool ReserveMetSpecified { get; set; }
	}

	public class UserType
	{
		public string Email { get; set; }
		public int FeedbackScore { get; set; }
		[XmlIgnore] public bool FeedbackScoreSpecified { get; set; }
		public bool FeedbackPrivate { get; set; }
		[XmlIgnore] public bool FeedbackPrivateSpecified { get; set; }
		public float PositiveFeedbackPercent { get; set; }
		[XmlIgnore] public bool PositiveFeedbackPercentSpecified { get; set; }
		public string UserID { get; set; }
	}

	public class PictureDetailsType
	{
		public GalleryTypeCodeType GalleryType { get; set; }
		[XmlIgnore] public bool GalleryTypeSpecified { get; set; }
		public string GalleryURL { get; set; }
		[XmlElement] public StringCollection PictureURL { get; set; }
	}

	public class BestOfferDetailsType
	{
		public bool BestOfferEnabled { get; set; }
		[XmlIgnore] public bool BestOfferEnabledSpecified { get; set; }
	}

	public class BiddingDetailsType
	{
		public AmountType MaxBid { get; set; }
		public int QuantityBid { get; set; }
		[XmlIgnore] public bool QuantityBidSpecified { get; set; }
	}

	public class PaymentDetailsType
	{
		public int DaysToFullPayment { get; set; }
	}

	public class ShippingDetailsType
	{
		public string ShippingType { get; set; }
	}

	public class StorefrontType
	{
		public string StoreName { get; set; }
		public string StoreURL { get; set; }
	}

	public class ProductListingDetailsType
	{
		public string StockPhotoURL { get; set; }
		public bool UseStockPhotoURLAsGallery { get; set; }
		[XmlIgnore] public bool UseStockPhotoURLAsGallerySpecified { get; set; }
	}

	public class CategoryType
	{
		public int CategoryLevel { get; set; }
		[XmlIgnore] public bool CategoryLevelSpecified { get; set; }
		public string CategoryID { get; set; }
		public string CategoryName { get; set; }
		[XmlElement] public StringCollection CategoryParentID { get; set; }
		public bool Expired { get; set; }
		[XmlIgnore] public bool ExpiredSpecified { get; set; }
		public bool LeafCategory { get; set; }
	}

	public class SearchResultItemType
	{
		public ItemType Item { get; set; }
		[XmlElement] public SearchResultValuesCodeTypeCollection SearchResultValues { get; set; }
	}

	public class OfferType
	{
		public string ItemID { get; set; }
		public AmountType MaxBid { get; set; }
		public int Quantity { get; set; }
		[XmlIgnore] public bool QuantitySpecified { get; set; }
		public DateTime TimeBid { get; set; }
		public UserType User { get; set; }
	}

	public class FeedbackDetailType
	{
		public string CommentingUser { get; set; }
		public string CommentText { get; set; }
		public DateTime CommentTime { get; set; }
		[XmlIgnore] public bool CommentTimeSpecified { get; set; }
		public CommentTypeCodeType CommentType { get; set; }
		public string ItemID { get; set; }
	}

	public class ItemRatingDetailsType
	{
		public int Rating { get; set; }
	}

	public class ErrorType
	{
		public string ErrorCode { get; set; }
		public string LongMessage { get; set; }
		public SeverityCodeType SeverityCode { get; set; }
		public string ShortMessage { get; set; }
	}

	public class PaginationType
	{
		public int EntriesPerPage { get; set; }
		public int PageNumber { get; set; }
	}

	public class PaginationResultType
	{
		public int TotalNumberOfEntries { get; set; }
		public int TotalNumberOfPages { get; set; }
	}

	public class PaginatedItemArrayType
	{
		public ItemTypeCollection ItemArray { get; set; }
		public PaginationResultType PaginationResult { get; set; }
	}

	public class PaginatedOrderTransactionArrayType
	{
		public OrderTransactionTypeCollection OrderTransactionArray { get; set; }
		public PaginationResultType PaginationResult { get; set; }
	}

	public class OrderTransactionType
	{
		public TransactionType Transaction { get; set; }
	}

	public class TransactionType
	{
		public ItemType Item { get; set; }
	}

	public class UserIdFilterType
	{
		[XmlElement] public StringCollection ExcludeSellers { get; set; }
		[XmlElement] public StringCollection IncludeSellers { get; set; }
	}

	public class SearchStoreFilterType
	{
		public string StoreName { get; set; }
		public StoreSearchCodeType StoreSearch { get; set; }
		[XmlIgnore] public bool StoreSearchSpecified { get; set; }
	}

	public class SearchLocationFilterType
	{
		public CountryCodeType CountryCode { get; set; }
		[XmlIgnore] public bool CountryCodeSpecified { get; set; }
		public CurrencyCodeType Currency { get; set; }
		[XmlIgnore] public bool CurrencySpecified { get; set; }
		public ItemLocationCodeType ItemLocation { get; set; }
		[XmlIgnore] public bool ItemLocationSpecified { get; set; }
	}

	public class ProximitySearchType
	{
		public int MaxDistance { get; set; }
		public string PostalCode { get; set; }
	}

	public class PriceRangeFilterType
	{
		public AmountType MaxPrice { get; set; }
		public AmountType MinPrice { get; set; }
	}

	public class BidRangeType
	{
		public int MaximumBidCount { get; set; }
		[XmlIgnore] public bool MaximumBidCountSpecified { get; set; }
		public int MinimumBidCount { get; set; }
		[XmlIgnore] public bool MinimumBidCountSpecified { get; set; }
	}

	public class ExternalProductIDType
	{
		public ExternalProductCodeType Type { get; set; }
		[XmlIgnore] public bool TypeSpecified { get; set; }
		public string Value { get; set; }
	}

	public class MyeBaySelectionType
	{
		public bool Include { get; set; } = true;
	}

	public class MyeBayFavoriteSearchType
	{
		public string SearchName { get; set; }
		public string SearchQuery { get; set; }
	}

	public class MyeBayFavoriteSellerType
	{
		public string StoreName { get; set; }
		public string UserID { get; set; }
	}

	public class MyeBayFavoriteSearchListType
	{
		[XmlElement] public MyeBayFavoriteSearchTypeCollection FavoriteSearch { get; set; }
	}

	public class MyeBayFavoriteSellerListType
	{
		[XmlElement] public MyeBayFavoriteSellerTypeCollection FavoriteSeller { get; set; }
	}

	/// <summary>What every call's answer has: Ack, Errors, Timestamp, and the paging of a list.</summary>
	public class AbstractResponseType
	{
		public AckCodeType Ack { get; set; }
		[XmlElement("Errors")] public ErrorTypeCollection Errors { get; set; }
		public DateTime Timestamp { get; set; }
		public bool HasMoreItems { get; set; }
		public PaginationResultType PaginationResult { get; set; }
	}

	public class GetSellerListRequestType
	{
		public GranularityLevelCodeType GranularityLevel { get; set; }
		public bool GranularityLevelSpecified { get; set; }
	}

	public enum AckCodeType { Success, Failure, Warning, PartialFailure }
	public enum SeverityCodeType { Error, Warning }
	public enum DetailLevelCodeType { ReturnAll, ItemReturnDescription, ReturnHeaders }
	public enum GranularityLevelCodeType { Coarse, Fine, Medium }
	public enum GetAllBiddersModeCodeType { ViewAll, EndedListing, SecondChanceEligibleEndedListing }
	public enum CommentTypeCodeType { Positive, Neutral, Negative, Withdrawn }
	public enum ListingStatusCodeType { Active, Ended, Completed }
	public enum QuantityOperatorCodeType { LessThan, LessThanOrEqual, Equal, GreaterThan, GreaterThanOrEqual }
	public enum BuyerPaymentMethodCodeType { None, PayPal, MOCC, PersonalCheck, VisaMC }
	public enum SearchFlagsCodeType { Charity, SearchInDescription, PayPalBuyerPaymentOption, NowAndNew }
	public enum SearchResultValuesCodeType { Escrow, New, CharityListing, Picture, Gift }
	public enum GalleryTypeCodeType { None, Featured, Gallery, Plus }
	public enum ItemLocationCodeType { AvailableTo, LocatedIn, Country }
	public enum ExternalProductCodeType { ISBN, UPC, EAN }
	public enum CategoryListingsOrderCodeType { NoFilter, ItemsBy24Hr, ItemsEndToday, ItemsEndIn5Hr, SortByPriceAsc, SortByPriceDesc }
	public enum ItemTypeFilterCodeType { AllItems, AuctionItemsOnly, FixedPricedItem, StoreInventoryOnly, FixedPriceExcludeStoreInventory, ExcludeStoreInventory, AllItemTypes, AllFixedPriceItemTypes }
	public enum SearchSortOrderCodeType { SortByEndDate, SortByStartDate, SortByCurrentBid, SortByListingDate, SortByCurrentBidAsc, SortByCurrentBidDesc }
	public enum StoreSearchCodeType { AllItemsInTheStore, AuctionItemsInTheStore, BuyItNowItemsInTheStore, BuyItNowItemsInAllStores, StoresFixedPrice, FixedPriceItemsInTheStore, AllFixedPriceItems }
	public enum ListingTypeCodeType { Unknown, Chinese, Dutch, Live, Auction, AdType, StoresFixedPrice, PersonalOffer, FixedPriceItem, Half, LeadGeneration, Express, Shopping }

	public enum SiteCodeType
	{
		US, Canada, UK, Australia, Austria, Belgium_French, France, Germany, Italy, Belgium_Dutch, Netherlands, Spain,
		Switzerland, Taiwan, eBayMotors, HongKong, Singapore, India, China, Ireland, Malaysia, Philippines, Poland,
		Sweden, CanadaFrench, CustomCode
	}

	public enum CountryCodeType { AT, AU, BE, CA, CH, CN, DE, ES, FR, GB, HK, IE, IN, IT, MY, NL, PH, PL, SE, SG, TW, US, CustomCode }

	// 006 names three currencies by number: 125 (its default, USD) and 34, 146 (symbol after the value: kr).
	public enum CurrencyCodeType
	{
		ALL = 0, AUD, CAD, CHF, CNY, EUR, GBP, HKD, INR, JPY, MYR, PHP, PLN, SGD, TWD,
		DKK = 34, USD = 125, SEK = 146, CustomCode
	}
}
