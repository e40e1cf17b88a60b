using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.XPath;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// Summary for Item.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class Item : IItem
	{
		#region Constructors

		public Item()
		{
		}

		static Item()
		{
			mCDataTags = new StringCollection();
			mCDataTags.Add("Description");
			mCDataTags.Add("ApplicationData");
		}

		#endregion

		#region Attributes

		// Attribute IDs specifically for The eBay Motors site.
		private const int DepositAmountAttributeID = 10733; // Attribute ID for Deposit Amount on eBayMotors
		private const int DepositTypeAttributeID	= 10734; // Attribute ID for Deposit Type on eBayMotors

		private static readonly IStringCollection mCDataTags;
        #endregion

        private IStringCollection mModifiedProperties = new StringCollection();

        public IStringCollection ModifiedProperties
        {
            get
            {
                return mModifiedProperties;
            }
        }

        public IItem Clone()
        {
            Item item = (Item)this.MemberwiseClone();
            item.mModifiedProperties = new StringCollection(mModifiedProperties);

            if (checkout != null && checkout is Sale.CheckoutData)
            {
                item.checkout = (Sale.CheckoutData)((Sale.CheckoutData)checkout).Clone();
            }

            if (mHighBidder != null && mHighBidder is User.User)
            {
                item.mHighBidder = (User.User)((User.User)mHighBidder).Clone();
            }

            if (mSeller != null && mSeller is User.User)
            {
                item.mSeller = (User.User)((User.User)mSeller).Clone();
            }

            if (mListFeatures != null && mListFeatures is ListingFeatures)
            {
                item.mListFeatures = (ListingFeatures)((ListingFeatures)mListFeatures).Clone();
            }

            if (mPaymentTerms != null && mPaymentTerms is PaymentTerms)
            {
                item.mPaymentTerms = (PaymentTerms)((PaymentTerms)mPaymentTerms).Clone();
            }

            if (mShippings != null && mShippings is ShippingSettings)
            {
                item.ShippingOptions = (ShippingSettings)((ShippingSettings)mShippings).Clone();
            }

            if (mStatus != null && mStatus is ItemStatus)
            {
                item.mStatus = (ItemStatus)((ItemStatus)mStatus).Clone();
            }

            if (mAttributes != null && mAttributes is Attributes.Attributes)
            {
                item.Attributes = mAttributes.Clone();
            }

            return item;
        }

        #region IItem implements.

        private object appData;
        /// <summary>
        /// <para>
        /// <strong>AppData</strong> (Required&#160;for&#160;<code>VerifyAddItem</code>&#160;and&#160;<code>AddItem</code>&#160;only, but can be used in <code>ReviseItem</code>)<br/>
        /// This is a general purpose storage field where you can hold any type of object
        /// that you wish. If you have custom data that you wish associated with the item
        /// you can store it here. This object is not sent to eBay so it will not be visible
        /// to other eBay aplications. It is NOT persisted by the SDK, rather the storage
        /// of the object wil be your responsibility and should be handled at the time of
        /// the Item Creation Call. If no value is present for this field, the default
        /// behaviour is to store the Item XML Representation on eBay, but this is also
        /// optional if you provide an External User Item Database.
        /// </para>
        /// </summary>
        public object AppData
        {
            get
            {
                return this.appData;
            }
            set
            {
                this.appData = value;
                this.mModifiedProperties.AddUnique("AppData");
            }
        }
      
        private string applicationData = "";
        /// <summary>
        /// <para>
        /// <strong>ApplicationData</strong> (Optional for<code>VerifyAddItem</code> and<code>AddItem</code> only, but can be used in <code>ReviseItem</code>)<br/>
        /// Specify information about applications that integrate with eBay.
        /// The ApplicationData value is returned when you call AddItem and GetItem. Specify any text
        /// that you find useful. For example, if you use a given listing application, you can specify that application.
        /// </para>
        /// </summary>
        public string ApplicationData
        {
            get
            {
                return this.applicationData;
            }
            set
            {
                this.applicationData = value;
                this.mModifiedProperties.AddUnique("ApplicationData");
            }
        }

        private int bidCount;
        /// <summary>
        /// <para>
        /// <strong>BidCount</strong> (Output Only, does not apply to all sites)<br/>
        /// This field is returned in Item.GetItem for certain site/category combinations.
        /// It represents the number of bids the item has received in the case of auction listings.
        /// In case of Fixed Price listings, the value will always be null.
        /// Applies to the following sites: All Categories: GetItem Returns Valid BidCount U.S.
        /// (0), Canada (2), UK (3), eBay Motors (100); All U.S. Site Categories: U.K. (3).
        /// </para>
        /// </summary>
        public int BidCount
        {
            get
            {
                return this.bidCount;
            }
            set
            {
                this.bidCount = value;
                this.mModifiedProperties.AddUnique("BidCount");
            }
        }

        private decimal bidIncrement;
        /// <summary>
        /// <para>
        /// <strong>BidIncrement</strong>(Reserved)<br/>
        /// This field is returned in Item.GetItem for certain site/category combinations.
        /// eBay has controls in place to prohibit any fraudulent/unethical bidding patterns by setting the bid increments accordingly.
        /// This behavior is not under the control of the Seller and is set by eBay depending on the bidding patterns of the item.
        /// BidIncrement represents the MinimumBid of the item when the bidding is not completed, but the CurrentPrice of the item.
        /// Does not apply to Fixed Price items (CurrentPrice of Fixed Price items is 0). Applies to the following sites/categories:
        /// Canada: All Categories: GetItem Returns Valid BidIncrement (2); All U.S. Categories: U.K. (3), eBay Motors (100).
        /// </para>
        /// </summary>
        public decimal BidIncrement
        {
            get
            {
                return this.bidIncrement;
            }
            set
            {
                this.bidIncrement = value;
                this.mModifiedProperties.AddUnique("BidIncrement");
            }
        }
        
        private decimal buyItNowPrice;
        /// <summary>
        /// <para>
        /// <strong>BuyItNowPrice</strong><br/>
        /// Optional.<br/>
        /// Includes:<br/>
        /// (1) Offer>= minimum<br/>
        /// (2) Bids not equal 0 (example:someone has bid on the auction and the Seller tries to lower the Buy
        ///     It Now price after the first bid was placed)<br/>
        /// (3) Re-list with current buy it now price (example: seller wants to end an auction early, but wants to keep the buy it now at the same listing)<br/>
        /// Does not Include:<br/>
        /// (1) Offer<minimum,<br/>
        /// (2) Bids>0 and Revise with a higher Buy It Now in an item with a bid on it<br/>
        /// (3) Have a bid and then Revise a Buy It Now price after the first bid was placed<br/>
        /// (4) Re-list with the current Buy It Now price<br/>
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// BuyItNowPrice as it exists in the database.
        /// </para>
        /// </summary>
        public decimal BuyItNowPrice
        {
            get
            {
                return this.buyItNowPrice;
            }
            set
            {
                this.buyItNowPrice = value;
                this.mModifiedProperties.AddUnique("BuyItNowPrice");
            }
        }
        
        private int categoryId;
        /// <summary>
        /// <para>
        /// <strong>Category</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// The eBay category for this item. When items are not being added to eBay,
        /// you can set it to the text description of the category.
        /// </para>
        /// </summary>
        public int CategoryId
        {
            get
            {
                return this.categoryId;
            }
            set
            {
                this.categoryId = value;
                this.mModifiedProperties.AddUnique("CategoryId");
            }
        }

        private int category2Id;
        /// <summary>
        /// <para>
        /// <strong>Category2</strong> (Optional for "AddItemCall, ReviseItemCall, VerifyAddItemCall")<br/>
        /// The eBay category for this item. When items are not being added to eBay,
        /// you can set it to the text description of the category.
        /// </para>
        /// </summary>
        public int Category2Id
        {
            get
            {
                return this.category2Id;
            }
            set
            {
                this.category2Id = value;
                this.mModifiedProperties.AddUnique("Category2Id");
            }
        }

        private int mStoreCategory = 0;
        /// <summary>
        /// <para>
        /// <strong>StoreCategory</strong> (Optional for <code>AddItemCall, ReviseItemCall, VerifyAddItemCall</code>)<br/>
        /// The eBay Store Category of the seller of the item.
        /// </para>
        /// </summary>
        public int StoreCategory
        {
            get
            {
                return mStoreCategory;
            }
            set
            {
                this.mStoreCategory = value;
                mModifiedProperties.AddUnique("StoreCategory");
            }
        }

        private string mStoreLocation = null;
        /// <summary>
        /// <para>
        /// Specifies the seller's location in the eBay Store.
        /// </para>
        /// </summary>
        public string StoreLocation
        {
            get
            {
                return this.mStoreLocation;
            }
            set
            {
                this.mStoreLocation = value;
            }
        }

        private Sale.ICheckoutData checkout = new Sale.CheckoutData();
        /// <summary>
        /// <para>
        /// <strong>Checkout</strong> (Required)<br/>
        /// Checkout-related information regarding this item.
        /// </para>
        /// </summary>
        public Sale.ICheckoutData Checkout
        {
            get
            {
                return this.checkout;
            }
            set
            {
                this.checkout = value;
                this.mModifiedProperties.AddUnique("Checkout");
            }
        }
        
        private decimal convertedPrice;
        /// <summary>
        /// <para>
        /// <strong>ConvertedPrice</strong> (Output Only)<br/>
        /// This field will always contain a null value, please use CurrentPrice field for price related calculations.Converted to the user's currency preference.
        /// </para>
        /// </summary>
        public decimal ConvertedPrice
        {
            get
            {
                return this.convertedPrice;
            }
            set
            {
                this.convertedPrice = value;
                this.mModifiedProperties.AddUnique("ConvertedPrice");
            }
        }

        private decimal mConvertedBuyItNowPrice;
        /// <summary>
        /// <para>
        /// <strong>ConvertedBuyItNowPrice</strong> (Output Only)<br/>
        /// The user's currency-converted price for a Buy It Now item. Does not apply to Fixed Price, Dutch, or Chinese items.
        /// </para>
        /// </summary>
        public decimal ConvertedBuyItNowPrice
        {
            get
            {
                return this.mConvertedBuyItNowPrice;
            }
            set
            {
                this.mConvertedBuyItNowPrice = value;
                this.mModifiedProperties.AddUnique("ConvertedBuyItNowPrice");
            }
        }

        private decimal mConvertedStartPrice;
        /// <summary>
        /// <para>
        /// <strong>ConvertedStartPrice</strong> (Output Only)<br/>
        /// The user's currency-converted starting price.
        /// </para>
        /// </summary>
        public decimal ConvertedStartPrice
        {
            get
            {
                return this.mConvertedStartPrice;
            }
            set
            {
                this.mConvertedStartPrice = value;
                this.mModifiedProperties.AddUnique("ConvertedStartPrice");
            }
        }
        
        private HitCounterEnum mCounter;
        /// <summary>
        /// <para>
        /// <strong>Counter</strong><br/>
        /// Optional for AddItemCall, ReviseItemCall and VerifyAddItemCall<br/>
        /// This field descrbies the hit counter style of the image that is displayed on
        /// the listing. Note that NoHitCounter is the default and should be set by the
        /// caller if no counter is wanted, whereas setting it to BasicStyle or RetroStyle
        /// will then require that Counter.Url  have a valid value.
        /// </para>
        /// </summary>
        public HitCounterEnum Counter
        {
            get
            {
                return this.mCounter;
            }
            set
            {
                this.mCounter = value;
                this.mModifiedProperties.AddUnique("Counter");
            }
        }

        private string country = "";
        /// <summary>
        /// <para>
        /// <strong>Country</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall; Optional for RelistItemCall)<br/>
        /// This is for the seller's country.<br/>
        /// Note that this is different than the <code>Location</code> field, which is for the general region of the item.<br/>
        /// Change to the address for an existing item will occur after eBay receives the request. A success or warning
        /// response indicates that eBay has received your request, but eBay still may be processing the request.
        /// <br/><br/>
        /// To apply this change to an item that is currently listed, you must call ReviseItemCall, and set the IncludeItemSpecifics
        /// argument to true. If you want to modify the seller's address without modifying any other listing attributes, you can call the
        /// ReviseItemCall with the IncludeItemSpecifics argument set to true, populating only the attributes you want to change (Country,
        /// and Zip; and City, PostalAddress, and StateCode for the U.S. site), and ItemId.
        /// </para>
        /// </summary>
        public string Country
        {
            get
            {
                return this.country;
            }
            set
            {
                this.country = value;
                this.mModifiedProperties.AddUnique("Country");
            }
        }

        private CurrencyEnum mCurrency;
        /// <summary>
        /// <para>
        /// <strong>Currency</strong> (Optional for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// The currency code value the user will pay for this item in. The valid
        /// currency codes would be (USD, CAD, GBP). If you leave this field blank,
        /// this field will defalt to your sites currency code value.
        /// </para>
        /// </summary>
        public CurrencyEnum Currency
        {
            get
            {
                return this.mCurrency;
            }
            set
            {
                this.mCurrency = value;
                this.mModifiedProperties.AddUnique("Currency");
            }
        }

        private string currencyId="";
        /// <summary>
        /// <para>
        /// <strong>CurrencyId</strong> (Optional for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// The currency code value the user will pay for this item in. The valid
        /// currency codes would be (USD, CAD, GBP). If you leave this field blank,
        /// this field will default to your sites currency code value.
        /// </para>
        /// </summary>
        public string CurrencyId
        {
            get
            {
                return this.currencyId;
            }
            set
            {
                this.currencyId = value;
                this.mModifiedProperties.AddUnique("CurrencyId");
            }
        }

        private decimal currentPrice;
        /// <summary>
        /// <para>
        /// <strong>CurrentPrice</strong> (Output Only)<br/>
        /// The current price. eBay calculates this price based upon
        /// the number of bids you placed on the item and required or optional bid increments.
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// CurrentPrice as it exists in the database.
        /// </para>
        /// </summary>
        public decimal CurrentPrice
        {
            get
            {
                return this.currentPrice;
            }
            set
            {
                this.currentPrice = value;
                this.mModifiedProperties.AddUnique("CurrentPrice");
            }
        }

        /// <summary>
        /// <para>
        /// <strong>Type of user-selected deposit item has to qualify as a "real item".</strong><br/>
        /// See eBay Motors support site for criteria. It is the seller's responsibility to set the value of
        /// Type of user-selected deposit item has to qualify as a "real item".
        /// </para>
        /// </summary>
        public Sale.DepositTypeEnum DepositType
        {
            get
            {
                Sale.DepositTypeEnum depositType = Sale.DepositTypeEnum.None; // default
                if ( this.SiteId == SiteIdEnum.eBayMotors )
                {   // There is a direct mapping for this field on the eBay Motors site.
                    string attributeValue = GetAttributeValue( DepositTypeAttributeID );
                    try
                    {
                        int depositTypeCode = int.Parse(attributeValue);
                        if (System.Enum.IsDefined(typeof(Sale.DepositTypeEnum), depositTypeCode))
                            depositType = (Sale.DepositTypeEnum)depositTypeCode;
                    }
                    catch(Exception)
                    {  // Just want the default for invalid text, so do not rethrow.
                    }
                }
                return depositType;
            }
            set
            {
                if ( this.SiteId == SiteIdEnum.eBayMotors )
                {   // Only set the attribute if this is the eBay Motors site.
                    string depositTypeText = ((int)value).ToString();
                    SetAttributeValue(DepositTypeAttributeID, depositTypeText);
                }
            }
        }

        /// <summary>
        /// <para>
        /// <strong>The amount to be paid by user to eBay to use a real item as a deposit.</strong><br/>
        /// </para>
        /// </summary>
        public decimal DepositAmount
        {
            get
            {
                decimal result = 0; // default
                if ( this.SiteId == SiteIdEnum.eBayMotors )
                {   // There is a direct mapping for this field on the eBay Motors site.
                    string attributeValue = GetAttributeValue( DepositAmountAttributeID );
                    try
                    {
                        result = decimal.Parse(attributeValue);
                    }
                    catch(Exception)
                    { // Just want the default for invalid text, so do not rethrow.
                    }
                }
                return result;
            }
            set
            {
                if ( this.SiteId == SiteIdEnum.eBayMotors )
                {   // Only set the attribute if this is the eBay Motors site.
                    SetAttributeValue(DepositAmountAttributeID, value.ToString());
                }
            }
        }
        
        private string description =null;
        /// <summary>
        /// <para>
        /// <strong>Description</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// The main description of the item. If you wish you can accept a fully
        /// markeup HTML string that includes your listnings custom HTML design.
        /// </para>
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
                this.mModifiedProperties.AddUnique("Description");
            }
        }

        private int duration;
        /// <summary>
        /// <para>
        /// <strong>Duration</strong>(Required for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// The length of the listing in days. The valid values on the US site are
        /// [1 (Chinese or Fixed Price only), 3, 5, 7, 10 (default for US Auctions only), 30 (GTC or Fixed Price)]
        /// </para>
        /// </summary>
        public int Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
                this.mModifiedProperties.AddUnique("Duration");
            }
        }
       
        private DateTime endTime = SDKUtil.NULL_TIME;
        /// <summary>
        /// <para>
        /// <strong>EndTime</strong><br/>
        /// If the item is an auction of any duration, shows you the time and date this item will stop taking bids.
        /// If this item is a GTC type item, this field shows you the date and time this GTC item was last renewed.
        /// </para>
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
                this.mModifiedProperties.AddUnique("EndTime");
            }
        }
        
        private decimal estimatedFees;
        /// <summary>
        /// <para>
        /// <strong>EstimatedFees</strong> (Output Only)<br/>
        /// This field is no longer supported.
        /// </para>
        /// </summary>
        public decimal EstimatedFees
        {
            get
            {
                return this.estimatedFees;
            }
            set
            {
                this.estimatedFees = value;
                this.mModifiedProperties.AddUnique("EstimatedFees");
            }
        }

        private CurrencyEnum estimatedFeesCurrency;
        /// <summary>
        /// <para>
        /// <strong>EstimatedFeesCurrency</strong> (Output Only)<br/>
        /// This field is no longer supported.
        /// </para>
        /// </summary>
        public CurrencyEnum EstimatedFeesCurrency
        {
            get
            {
                return this.estimatedFeesCurrency;
            }
            set
            {
                this.estimatedFeesCurrency = value;
                this.mModifiedProperties.AddUnique("EstimatedFeesCurrency");
            }
        }

        private string galleryUrl="";
        /// <summary>
        /// <para>
        /// <strong>GalleryURL</strong><br/>
        /// Includes: Auctions & FP<br/>
        /// A direct link to the image you wish to appear in the Gallery. (Example: http://sample.com/galleryimage.jpg).
        /// The gallery image should NOT contain your seller ID or any text containing "ebay" and must have "max"
        /// dimensions of 200 width x 200 height and a maximum file size of 10KB. Otherwise your Gallery image will
        /// display image_pending.gif. The maximum size of this image is given on eBay's help screen for Custom Pictures service.
        /// </para>
        /// </summary>
        public string GalleryUrl
        {
            get
            {
                return this.galleryUrl;
            }
            set
            {
                this.galleryUrl = value;
                this.mModifiedProperties.AddUnique("GalleryURL");
            }
        }

        private IGiftSettings mGiftOptions = new GiftSettings();
        /// <summary>
        /// <para>
        /// Specifies whether Gift Services is available for the item.
        /// </para>
        /// </summary>
        public IGiftSettings GiftOptions
        {
            get
            {
                return this.mGiftOptions;
            }
            set
            {
                this.mGiftOptions = value;
                this.mModifiedProperties.AddUnique("GiftOptions");
            }
        }

        private eBay.SDK.Model.User.IUser mHighBidder = null;
        /// <summary>
        /// <para>
        /// <strong>HighBidder</strong><br/>
        /// This will be the highest bidding user object in the case of auction and a purchasing buyer
        /// in the case of fixed price or purchased Chinese items
        /// </para>
        /// </summary>
        public User.IUser HighBidder
        {
            get
            {
                return this.mHighBidder;
            }
            set
            {
                this.mHighBidder = value;
                this.mModifiedProperties.AddUnique("HighBidder");
            }
        }

        private string itemId= "";
        /// <summary>
        /// <para>
        /// <strong>ItemId</strong> (Required<code>ReviseItemCall</code> only) <br/>
        /// The eBay ID of the item you're reviseing<br/>
        /// Note that calling AddItem with this.ItemId != null does not read all Item properties from eBay.
        /// </para>
        /// </summary>
        public string ItemId
        {
            get
            {
                return this.itemId;
            }
            set
            {
                this.itemId = value;
                this.mModifiedProperties.AddUnique("ItemId");
            }
        }

        private IListingFeatures mListFeatures = new ListingFeatures();
        /// <summary>
        /// <para>
        /// <strong>ListingFeatures</strong><br/>
        /// Options at listing time that affect eBay fees.
        /// </para>
        /// </summary>
        public IListingFeatures ListingFeatures
        {
            get
            {
                return this.mListFeatures;
            }
            set
            {
                this.mListFeatures = value;
                this.mModifiedProperties.AddUnique("ListingFeatures");
            }
        }

        private IStatus mStatus = new ItemStatus();
        /// <summary>
        /// <para>
        /// <strong>Status</strong><br/>
        /// A status object containing listing status information for the item.
        /// </para>
        /// </summary>
        public IStatus Status
        {
            get
            {
                return this.mStatus;
            }
            set
            {
                this.mStatus = value;
                this.mModifiedProperties.AddUnique("Status");
            }
        }

        private bool itemRevised;
        /// <summary>
        /// <para>
        /// <strong>ItemRevised</strong><br/>
        /// If your listing was revised or being revised at the time you called GetItem this flag was set to true.
        /// Otherwise it is set to false.
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// ItemRevised as it exists in the database.
        /// </para>
        /// </summary>
        public bool ItemRevised
        {
            get
            {
                return this.itemRevised;
            }
            set
            {
                this.itemRevised = value;
                this.mModifiedProperties.AddUnique("ItemRevised");
            }
        }
        
        private bool mHasReservePrice = false;
        /// <summary>
        /// <para>
        /// <strong>HasReservePrice</strong><br/>
        /// <code>true</code> if seller has placed a reserve price on a listing. <code>false</code> if reserve price not specified.
        /// </para>
        /// </summary>
        public bool HasReservePrice
        {
            get
            {
                return this.mHasReservePrice;
            }
            set
            {
                this.mHasReservePrice = value;
                this.mModifiedProperties.AddUnique("HasReservePrice");
            }
        }

        private bool mReserveMet = false;
        /// <summary>
        /// <para>
        /// <strong>ReserveMet</strong><br/>
        /// <code>true</code> if current market price has met or exceeded reserve price
        /// </para>
        /// </summary>
        public bool ReserveMet
        {
            get
            {
                return this.mReserveMet;
            }
            set
            {
                this.mReserveMet = value;
                this.mModifiedProperties.AddUnique("ReserveMet");
            }
        }
        
        /// <summary>
        /// <para>
        /// <strong>LeadCount</strong><br/>
        /// Returned in GetItem for CCS Marketing Partners; reserved/unsupported for other partners.
        /// </para>
        /// </summary>
        private int mLeadCount = 0;
        public int LeadCount
        {
            get
            {
                return this.mLeadCount;
            }
            set
            {
                this.mLeadCount = value;
                this.mModifiedProperties.AddUnique("LeadCount");
            }
        }

        /// <summary>
        /// <para>
        /// <strong>ListingDesigner</strong><br/>
        /// If this listing item is using a predefined layout (theme) this class contains the data required to
        /// construct the listing item.<br/>
        /// <b>Note:</b> Listing designer theme layouts are no longer supported.
        /// There are no longer any eBay sites offering theme 3, the only remaining
        /// listing theme. Please see the eBay online help and Listing Basics page
        /// for information about a seller HTML criteria listings used as a replacement
        /// for listing designer.
        /// </para>
        /// </summary>
        private IListingDesigner mListingDesigner = new ListingDesigner();
        public IListingDesigner ListingDesigner
        {
            get
            {
                return this.mListingDesigner;
            }
            set
            {
                this.mListingDesigner = value;
                this.mModifiedProperties.AddUnique("ListingDesigner");
            }
        }
        private string location = "";
        /// <summary>
        /// <para>
        /// <strong>Location</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall; Optional for RelistItemCall)<br/>
        /// This is the general geographical location of the item within the country, not the exact address of the seller.
        /// On the US site, this is a city and two character state code, such as "New York, NY". For many
        /// international categories, the seller should use Country field rather than this product Location field.
        /// When the country is filled in, Location field can be used for a more detailed location description, such as "Paris, 2nd arrondisement".<br/>
        /// Note that default and the maximum sizes for this field vary by site. For more information on site-specific lengths for this field, see URLs table.
        /// <br/><br/>
        /// When this field is modified, changes are reflected on the eBay listing page within 24 hours after receipt of the call.
        /// A success or warning response indicates that eBay has received your request, but eBay still may be processing the request.
        /// <br/><br/>
        /// To apply this change to an item that is currently listed, you must call ReviseItemCall, and set the IncludeItemSpecifics
        /// argument to true. If you want to modify the seller's address without modifying any other listing attributes, you can call the
        /// ReviseItemCall with the IncludeItemSpecifics argument set to true, populating only the attributes you want to change (Country,
        /// and Zip; and City, PostalAddress, and StateCode for the U.S. site), and ItemId.
        /// </para>
        /// </summary>
        public string Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
                this.mModifiedProperties.AddUnique("Location");
            }
        }
        private decimal minimumToBid;
        /// <summary>
        /// <para>
        /// <strong>MinimumToBid</strong> (Output Only)<br/>
        /// Minimum amount the auction bidder has to submit to make a legal bid. This cannot
        /// be know without contacting eBay dynamically at the time the item is retrieved since
        /// the number of bids on the item determines this price.<br/>
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// MinimumToBid as it exists in the database.
        /// </para>
        /// </summary>
        public decimal MinimumToBid
        {
            get
            {
                return this.minimumToBid;
            }
            set
            {
                this.minimumToBid = value;
                this.mModifiedProperties.AddUnique("MinimumToBid");
            }
        }

        private IPaymentTerms mPaymentTerms = new PaymentTerms();
        /// <summary>
        /// <para>
        /// <strong>PaymentTerms</strong><br/>
        /// A Collection of items that describe the PayMethods and othe rpayment terms
        /// that the seller is enforcing.<br/>
        /// <i>Note that paymentMethod and PaymentModes are no longer used.</i>
        /// </para>
        /// </summary>
        public IPaymentTerms PaymentTerms
        {
            get
            {
                return this.mPaymentTerms;
            }
            set
            {
                this.mPaymentTerms = value;
                this.mModifiedProperties.AddUnique("PaymentTerms");
            }
        }

        private int photoCount;
        /// <summary>
        /// <para>
        /// <strong>PhotoCount</strong> (Output Only)<br/>
        /// Total number of pictures the seller added to the listing. For example, Picture1, Picture2 and Picture3 counts as 3 pictures.
        /// <br/>
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// PhotoCount as it exists in the database.
        /// </para>
        /// </summary>
        public int PhotoCount
        {
            get
            {
                return this.photoCount;
            }
            set
            {
                this.photoCount = value;
                this.mModifiedProperties.AddUnique("PhotoCount");
            }
        }

        private PhotoDisplayOptions mPhotoDisplayType = PhotoDisplayOptions.None;
        /// <summary>
        /// <para>
        /// <strong>PhotoDisplayType</strong> (Optional)<br/>
        /// Specifies picture enhancements(s) for the listing. At least one PictureURL must be provided, when specifying this input. Version 491 or higher.
        /// </para>
        /// </summary>
        public PhotoDisplayOptions PhotoDisplayType
        {
            get
            {
                return this.mPhotoDisplayType;
            }
            set
            {
                this.mPhotoDisplayType = value;
                this.mModifiedProperties.AddUnique("PhotoDisplayType");
            }
        }

        private string photoUrl="";
        /// <summary>
        /// <para>
        /// <strong>PictureURL</strong> (Optional)<br/>
        /// A direct link to the image you wish to appear in Featured Items or Buy It Now (Example: http://sample.com/myimage.jpg).
        /// This image should NOT contain your seller ID or any reference to eBay. Make sure that your image is no greater than
        /// 400 width x 300 height and is placed on a web accessible site. Otherwise your image will display image_pending.gif.<br/><br/>
        /// <b>Note:</b> PictureURL accepts only one reference per image. Use the PictureURL field to specify the image or photo
        /// to feature in your sale; for example, "PictureURL1", "PictureURL2", and "PictureURL3". After you set one URL, the next
        /// URL must be at an index that is exactly one greater than the previous URL.
        /// </para>
        /// </summary>
        public string PhotoUrl
        {
            get
            {
                return this.photoUrl;
            }
            set
            {
                this.photoUrl = value;
                this.mModifiedProperties.AddUnique("PhotoUrl");
            }
        }

        private bool privateAuction;
        /// <summary>
        /// <para>
        /// <strong>PrivateAuction</strong><br/>
        /// If this is a private auction it will be true, this will mean that the bidding
        /// users email addresses are masked from public view All Auction
        /// </para>
        /// </summary>
        public bool PrivateAuction
        {
            get
            {
                return this.privateAuction;
            }
            set
            {
                this.privateAuction = value;
                this.mModifiedProperties.AddUnique("PrivateAuction");
            }
        }
        private int quantity;
        /// <summary>
        /// <para>
        /// <strong>Quantity</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// This field represents the number of items available to purchase at the given price.
        /// For Chinese auctions, this number should always be 1. For private auctions, this number
        /// should always be 1. For auctions with quantity greater than one, these items will be
        /// sold in Dutch auction fashion. For Fixed Price items, this number should always be greater than 0.
        /// </para>
        /// </summary>
        public int Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
                this.mModifiedProperties.AddUnique("Quantity");
            }
        }
      
		private int mLotSize = 0;
		/// <summary>
		/// <para>
		/// <strong>LotSize</strong><br/>
		/// The total number of items in a lot. <code>LotSize</code> is to be used for listing the total real multiple items count
		/// (that is, painting sets, vehicle tires, any real quantity greater than 1), and not dependent upon item price and currency.<br/><br/>
		/// The calculated, price-based quantity is provided by <code>GetItem</code> and <code>GetSellerList</code> output only in the <code>Quantity</code>
		/// field, which represents the number of items grouped at the listed price ('real quantity' of 1). This <code>LotSize</code> field is only read from a listing
		/// detail page and not the actual listing.<br/><br/>
		/// To specify how many items are included in one selling unit, use the <code>Quantity</code> field.
		/// </para>
		/// </summary>
		public int LotSize
		{
			get
			{
				return mLotSize;
			}
			set
			{
				if (value >= 0)
				{
					this.mLotSize = value;
					this.mModifiedProperties.AddUnique("LotSize");
				}
			}
		}

        private int quantitySold;
        /// <summary>
        /// <para>
        /// <strong>QuantitySold</strong> (Output Only)<br/>
        /// If you're selling more than one of the same items and its not a private auction
        /// this field will be more than one. The quantity of items that were bid for in the auction.
        /// </para>
        /// </summary>
        public int QuantitySold
        {
            get
            {
                return this.quantitySold;
            }
            set
            {
                this.quantitySold = value;
                this.mModifiedProperties.AddUnique("QuantitySold");
            }
        }
        
        private string region = "";
        /// <summary>
        /// <para>
        /// <strong>Region</strong> (Output Only. Applies to UK site - all categories, and Canada site - Canada category only.)<br/>
        /// The name of the geographic region within the specified country from which the item is being listed.
        /// Supported for the UK site - all categories, and Canada site - Canada category only.
        /// </para>
        /// </summary>
        public string Region
        {
            get
            {
                return this.region;
            }
            set
            {
                this.region = value;
                this.mModifiedProperties.AddUnique("Region");
            }
        }
        private int regionId;
        /// <summary>
        /// <para>
        /// <strong>RegionId</strong><br/>
        /// Optional for AddItemCall, ReviseItemCall and VerifyAddItemCall<br/>
        /// The eBay's region identification number for this item on the British site (English, Welsh, or Scottish Language). The C# equivalent of Region
        /// </para>
        /// </summary>
        public int RegionId
        {
            get
            {
                return this.regionId;
            }
            set
            {
                this.regionId = value;
                this.mModifiedProperties.AddUnique("RegionId");
            }
        }

        private string relistId="";
        /// <summary>
        /// <para>
        /// <strong>RelistId</strong> (Output Only)<br/>
        /// This ID is defined when the relist of an item occurs. If you had an item
        /// end without a bids and call re-list on it, the new item that is listed will have a new
        /// item ID and this oreveiously defined item ID will come back as a relist ID. RelistId
        /// returns the ItemId of an item that was relist to create the new item, if a session
        /// relist has occurred. Returned when success occurs.<br/>
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// original relist id.
        /// </para>
        /// </summary>
        public string RelistId
        {
            get
            {
                return this.relistId;
            }
            set
            {
                this.relistId = value;
                this.mModifiedProperties.AddUnique("RelistId");
            }
        }

        private decimal reservePrice;
        /// <summary>
        /// <para>
        /// <strong>ReservePrice</strong><br/>
        /// Optional for AddItemCall, ReviseItemCall and VerifyAddItemCall<br/>
        /// A private price the user must meet or exceed to win the auction even if they
        /// make a bid that is greater than this amount. This price is never disclosed to the public.
        /// Note that calling AddItem with this.ItemId != null does not read the item's
        /// ReservePrice as it exists in the database.
        /// </para>
        /// </summary>
        public decimal ReservePrice
        {
            get
            {
                return this.reservePrice;
            }
            set
            {
                this.reservePrice = value;
                this.mModifiedProperties.AddUnique("ReservePrice");
            }
        }

        private eBay.SDK.Model.User.IUser mSeller = null;
        /// <summary>
        /// <para>
        /// <strong>Seller</strong><br/>
        /// The UserDetails object representing this Seller
        /// </para>
        /// </summary>
        public User.IUser Seller
        {
            get
            {
                return this.mSeller;
            }
            set
            {
                this.mSeller = value;
                this.mModifiedProperties.AddUnique("Seller");
            }
        }

        private IShippingSettings mShippings = new ShippingSettings();
        /// <summary>
        /// <para>
        /// <strong>ShippingDetails</strong><br/>
        /// A Collection
        /// </para>
        /// </summary>
        public IShippingSettings ShippingOptions
        {
            get
            {
                return this.mShippings;
            }
            set
            {
                this.mShippings = value;
                this.mModifiedProperties.AddUnique("ShippingOptions");
            }
        }

        private StringCollection mShipToLocations = new StringCollection();
        /// <summary>
        /// <para>
        /// Comma-delimited selected ship-to locations, including global string "Worldwide" and regional shipping region codes,
        /// as defined in <see cref="eBay.SDK.Model.Item.ShippingRegion">ShippingRegion</see>
        /// and <see cref="eBay.SDK.Model.Item.ShippingServices">ShippingServices</see>.
        /// </para>
        /// </summary>
        public StringCollection ShipToLocations
        {
            get { return mShipToLocations; }
            set { mShipToLocations = value;this.mModifiedProperties.AddUnique("ShipToLocations"); }
        }

        /// <summary>
        /// <para>
        /// Translate the ShippingRangeEnum into eBay's ShippingOption string.
        /// </para>
        /// </summary>
        /// <param name="range">
        /// Shipping range to convert to string.
        /// </param>
        /// <returns>
        /// The shipping option that corresponds to the enumerated value, or the string "invalid option" if the range is out of bounds.
        /// </returns>
        internal static string GetShippingRangeString(ShippingRangeEnum range)
        {
            string s = "Invalid shipping options";

            switch(range)
            {
                case ShippingRangeEnum.SiteOnly:
                    s = "SiteOnly" ;
                    break;
                case ShippingRangeEnum.WorldWide:
                    s = "WorldWide" ;
                    break;
                case ShippingRangeEnum.SiteAndRegions:
                    s = "SitePlusRegions" ;
                    break;
                case ShippingRangeEnum.NoShipping:
                    s = "WillNotShip" ;
                    break;
            }

            return s;
        }

        private CurrencyEnum mSiteCurrency;
        /// <summary>
        /// <para>
        /// <strong>SiteCurrency</strong> (Reserved. Output only.)<br/>
        /// The default eBay currency for the item listing. Applies to all categories on the items' eBay sites.
        /// </para>
        /// </summary>
        public CurrencyEnum SiteCurrency
        {
            get
            {
                return this.mSiteCurrency;
            }
            set
            {
                this.mSiteCurrency = value;
                this.mModifiedProperties.AddUnique("SiteCurrency");
            }
        }

        private SiteIdEnum mSiteId;
        /// <summary>
        /// <para>
        /// <strong>SiteId</strong><br/>
        /// The eBay site ID of where this item was obtained from. This field
        /// is ALWAYS required and identifies the eBay site containing the relevant xxx,
        /// and also serves as the identifier for the currency field. Valid Values: U.S. =
        /// 0 (default), Canada = 2, U.K. = 3.
        /// </para>
        /// </summary>
        public SiteIdEnum SiteId
        {
            get
            {
                return this.mSiteId;
            }
            set
            {
                this.mSiteId = value;
                this.mModifiedProperties.AddUnique("SiteId");
            }
        }

        private decimal startPrice;
        /// <summary>
        /// <para>
        /// <strong>StartPrice</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall)<br/>
        /// The initial item listing price specified by the seller.
        /// </para>
        /// </summary>
        public decimal StartPrice
        {
            get
            {
                return this.startPrice;
            }
            set
            {
                this.startPrice = value;
                this.mModifiedProperties.AddUnique("StartPrice");
            }
        }

        private DateTime startTime= SDKUtil.NULL_TIME;
        /// <summary>
        /// <para>
        /// <strong>StartTime</strong><br/>
        /// The starting date and time of the item
        /// </para>
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
                this.mModifiedProperties.AddUnique("StartTime");
            }
        }

        private bool storefrontItem;
        /// <summary>
        /// <para>
        /// <strong>StorefrontItem</strong> (Optional for <code>AddItemCall, ReviseItemCall, VerifyAddItemCall</code><br/>
        /// Returned only if the Seller has an eBay Store and the item has been selected to be in the Store.
        /// </para>
        /// </summary>
        public bool StorefrontItem
        {
            get
            {
                return this.storefrontItem;
            }
            set
            {
                this.storefrontItem = value;
                this.mModifiedProperties.AddUnique("StorefrontItem");
            }
        }

        private ITimeLeft timeLeft;
        /// <summary>
        /// <para>
        /// <strong>TimeLeft</strong><br/>
        /// The amount of time the item has left until final close of the listing
        /// (e.g., for buyer to pay Buy It Now price). Format as defined in ISO 8610.<br/>
        /// Format of 'TimeLeft' value rethrown by eBay is defined as
        /// <code>'P'+'nD'+'T'+'nH'+'nM'+'nS'</code>, where:<br/>
        /// <code>'P'</code> - mark time period. Must be set to 'P'<br/>
        /// <code>'n'</code> - nonnegative integer; indicates number of days, hours, or minutes before the item ends<br/>
        /// <code>'D'</code> - marks days. Must be set to 'D'<br/>
        /// <code>'T'</code> - symbolizes time elements. Must be set to 'T'.<br/>
        /// <code>'H'</code> - hours. Must be set to 'H'<br/>
        /// <code>'M'</code> - minutes. Must be set to 'M'<br/>
        /// <code>'S'</code> - seconds. Must be set to 'S'<br/>
        /// For example, a return value of 'P1DT2H3M4S' means 'period of 1 day, 2 hours, 3 minutes, and 4 seconds.'<br/>
        /// <i>Note, the most precise measurement returned by the system in this field is one minute.<br/>
        /// That is, 'P1DT2H3M4S' is returned as 'P1DT2H3M'.</i><br/>
        /// </para>
        /// </summary>
        public ITimeLeft TimeLeft
        {
            get
            {
                return this.timeLeft;
            }
            set
            {
                this.timeLeft = value;
                this.mModifiedProperties.AddUnique("TimeLeft");
            }
        }
        
        private string title="";
        /// <summary>
        /// <para>
        /// <strong>Title</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall<br/>
        /// The title of the item. This should just contain the text not HTML markup
        /// </para>
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                this.mModifiedProperties.AddUnique("Title");
            }
        }

        private string mSubTitle = "";
        /// <summary>
        /// <para>
        /// <strong>SubTitle</strong> (Reserved)
        /// </para>
        /// </summary>
        public string SubTitle
        {
            get
            {
                return this.mSubTitle;
            }
            set
            {
                this.mSubTitle = value;
                this.mModifiedProperties.AddUnique("SubTitle");
            }
        }

        private bool mTitleBarImage;
        /// <summary>
        /// <para>
        /// <strong>TitleBarImage</strong> (Returned only if the listing was selected to have the Highlight feature)<br/>
        /// Note - eBay has discontinued use of <code>TitleBarImage</code> and you should not use it, even if it is returned.
        /// </para>
        /// </summary>
        public bool TitleBarImage
        {
            get
            {
                return this.mTitleBarImage;
            }
            set
            {
                this.mTitleBarImage = value;
            }
        }

        private ItemTypes type;
        /// <summary>
        /// <para>
        /// <strong>Type</strong><br/>
        /// The type that this item belongs to. This field is not supplied
        /// by the caller.
        /// </para>
        /// </summary>
        public ItemTypes Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                this.mModifiedProperties.AddUnique("Type");
            }
        }

        private IUuid uuid = new Uuid(true);
        /// <summary>
        /// <para>
        /// <strong>Gets or sets the Uuid for this item</strong><br/>
        /// Set autoGenerateValue to true to create a new Universally Unique Identifier.
        /// Please note that the Auction Call Part will automatically manage the UUID
        /// and this property will be overwritten by the return from the eBay XML Call,
        /// therefore use this Property only to assign your own UUIDs; if you do this, you
        /// are aware that it may not be Universally Unique. The UUID for an item will not
        /// change through life of the item. It is a risk to manage your own UUIDs as
        /// it is required that all UUIDs are unique and are not duplicated. The UUID returned
        /// will be NULL if an error occurred.
        /// </para>
        /// </summary>
        public IUuid Uuid
        {
            get
            {
                return this.uuid;
            }
            set
            {
                this.uuid = value;
                this.mModifiedProperties.AddUnique("Uuid");
            }
        }

        private string zip="";
        /// <summary>
        /// <para>
        /// <strong>Zip</strong> (Required for AddItemCall, ReviseItemCall, VerifyAddItemCall; Optional for RelistItemCall)
        /// The Zip Code for the item and item location.
        /// </para>
        /// </summary>
        public string Zip
        {
            get
            {
                return this.zip;
            }
            set
            {
                this.zip = value;
                this.mModifiedProperties.AddUnique("Zip");
            }
        }

        #endregion

        #region Item Specifics

        private Attributes.IAttributes mAttributes=null;
        /// <summary>
        /// <para>
        /// <strong>Attributes are Item Specifics.</strong><br/>
        /// This field/struct returns the ItemSpecifics information.<br/>
        /// To include Item Specifics to your listings, you must call one of the Item Specifics calls (GetCategorySpecifics,
        /// GetCategoryAttributeStats or GetTopCategorySpecifics), prior to AddItemCall, and then instantiate the
        /// <see cref="Attributes.Attributes">Attributes</see> class with your selections.
        /// </para>
        /// </summary>
        /// <example>
        /// <code>
        /// eBay.SDK.Model.Attributes.Attributes attributes = new eBay.SDK.Model.Attributes.Attributes();
        /// attributes.NameValueAttributeList.Add("Bosch");
        /// attributes.NameValueAttributeList.Add("Genuine OE");
        /// item.Attributes = attributes;
        /// </code>
        /// </example>

        public Attributes.IAttributes Attributes
        {
            get
            {
                return this.mAttributes;
            }
            set
            {
                this.mAttributes = value;
                this.mModifiedProperties.AddUnique("Attributes");
            }
        }
        #endregion
      
        private bool mSecondChanceEligible = false;
        /// <summary>
        /// <para>
        /// <strong>SecondChanceEligible</strong><br/>
        /// If <code>true</code>, this is a secondary offer of a listing item to non-winners who placed the highest bids on the original, successful sale.
        /// When creating a Second Chance Offer of an item, the seller can define the quantity and duration of the offer. If the ItemID of an item
        /// is <code>null</code>, the item is "eligible" for the Second Chance Offer feature.
        /// </para>
        /// </summary>
        public bool SecondChanceEligible
        {
            get { return mSecondChanceEligible; }
			set { mSecondChanceEligible = value; this.mModifiedProperties.AddUnique("SecondChanceEligible"); }
        }

        private string mOriginalItemId = "";
        /// <summary>
        /// <para>
        /// <strong>OriginalItemId</strong><br/>
        /// For a Second Chance Offer listing, this returns the ItemId of the listing item to which the Second Chance Offer is related;
        /// This ID is not an overloaded ItemId; it references the base listing for this Second Chance Offer item. If this item is not
        /// a Second Chance Offer listing, OriginalItemId is null.<br/>
        /// Along with <see cref="RecipientUserId"/> and <see cref="EndTime"/>, 'OriginalItemID' identifies a Second Chance Offer.
        /// </para>
        /// </summary>
        public string OriginalItemId
        {
            get { return mOriginalItemId; }
			set { mOriginalItemId = value; this.mModifiedProperties.AddUnique("OriginalItemId"); }
        }


        private string mRecipientUserId = "";
        /// <summary>
        /// <para>
        /// <strong>RecipientUserId</strong><br/>
        /// If <code>ItemId</code> is not <code>null</code>, indicates the eBay user ID of the user to whom the item will be offered as a Second Chance Offer.
        /// If <code>ItemId</code> is <code>null</code>, user ID of the recipient of the Second Chance Offer listing.
        /// If the item is not a Second Chance Offer listing, returns <c>null</c>.
        /// </para>
        /// </summary>
        public string RecipientUserId
        {
            get { return mRecipientUserId; }
			set { mRecipientUserId = value; this.mModifiedProperties.AddUnique("RecipientUserId"); }
        }

        /// <summary>
        /// <para>
        /// Product Catalog Information.
        /// </para>
        /// </summary>
        private IProductInfo mProductInfo = null;
        public IProductInfo ProductInfo
        {
            get { return mProductInfo; }
			set { mProductInfo = value; this.mModifiedProperties.AddUnique("ProductInfo"); }
        }

        private double mVATPercent = 0.0;
        /// <summary>
        /// <para>
        /// <strong>VATPercent</strong><br/>
        /// The VAT percentage to collect for listings in countries where VAT applies. This element is returned only for sellers who have
        /// registered for VAT in the EU according to the United Kingdom VAT Information service.
        /// </para>
        /// </summary>
        public double VATPercent
        {
            get { return this.mVATPercent; }
            set { this.mVATPercent = value; this.mModifiedProperties.AddUnique("VATPercent"); }
        }


        private bool mRestrictedToBusiness = false;
        /// <summary>
        /// <para>
        /// <strong>RestrictedToBusiness</strong><br/>
        /// Determines whether to restrict sites on iteems to business buyers only.
        /// </para>
        /// </summary>
        public bool RestrictedToBusiness
        {
            get { return this.mRestrictedToBusiness; }
            set { this.mRestrictedToBusiness = value; this.mModifiedProperties.AddUnique("RestrictedToBusiness"); }
        }

        private DateTime mScheduleTime = SDKUtil.NULL_TIME;
        /// <summary>
        /// <para>
        /// Scheduled time for purchaser to start/initiate order in offline/non-click-and-fixed item format.
        /// </para>
        /// </summary>
        public DateTime ScheduleTime
        {
            get { return this.mScheduleTime; }
            set { this.mScheduleTime = value; this.mModifiedProperties.AddUnique("ScheduleTime"); }
        }

        #region CharityListingInfo
        private ICharityListingInfo mCharityListingInfo = null;
        /// <summary>
        /// <para>
        /// <strong>CharityListingInfo</strong><br/>
        /// This element holds the basic information of the listing for Selling Reminders, Saved Searches,
        /// Wish List Saved Searches, and Most Watched Searches. Only the following items can have a
        /// CharityListingInfo element and can appear before the Description container:<br/>
        /// 1. Listing with CharityAffiliationID in the CharityAffiliation container.<br/>
        /// 2. Listing with values in the CharityListingTerms container.
        /// </para>
        /// </summary>
        public ICharityListingInfo CharityListingInfo
        {
            get { return mCharityListingInfo; }
            set { mCharityListingInfo = value; this.ModifiedProperties.AddUnique("CharityListingInfo"); }
        }
        #endregion

        #region ExternalProductIdentifier
        private IExternalProductIdentifier mExternalProductIdentifier = null;
        /// <summary>
        /// <para>
        /// <strong>ExternalProductIdentifier</strong><br/>
        /// This optional element uniquely identifies the seller's product.
        /// </para>
        /// </summary>
        public IExternalProductIdentifier ExternalProductIdentifier
        {
            get { return this.mExternalProductIdentifier; }
            set { this.mExternalProductIdentifier = value; this.ModifiedProperties.AddUnique("ExternalProductIdentifier"); }
        }
        #endregion

        private bool mIncludeInProximitySearch = false;
        /// <summary>
        /// <para>
        /// <strong>IncludeInProximitySearch</strong><br/>
        /// This optional element includes this listing in the results of a
        /// <see cref="eBay.SDK.Call.GetSearchResults">GetSearchResults</see> call that specifies
        /// proximity search parameters. Version 459 or higher.
        /// </para>
        /// </summary>
        public bool IncludeInProximitySearch
        {
            get { return this.mIncludeInProximitySearch; }
            set { this.mIncludeInProximitySearch = value; this.mModifiedProperties.AddUnique("IncludeInProximitySearch"); }
        }

        private bool mNowAndNew = false;
        /// <summary>
        /// <para>
        /// <strong>NowAndNew</strong><br/>
        /// Indicates whether this listing is "Now & New."
        /// If <code>true</code>, quantities are added progressively throughout the day, based on listing traffic.
        /// </para>
        /// </summary>
        public bool NowAndNew
        {
            get { return this.mNowAndNew; }
            set { this.mNowAndNew = value; this.mModifiedProperties.AddUnique("NowAndNew"); }
        }

        private string GetAttributeValue(int attributeId)
        {
            string result = string.Empty;
            IStringCollection list = GetAttributeValues(attributeId);
            if (list.Count > 0) result = list[0];
            return result;
        }

        private IStringCollection GetAttributeValues(int attributeId)
        {
            StringCollection values = new StringCollection();
            if (this.Attributes != null && this.Attributes.AttributeSets != null)
            {
                foreach(Attributes.IAttributeSet set in this.Attributes.AttributeSets)
                {
                    Attributes.IAttribute attribute = GetAttribute(attributeId, set);
                    if (attribute != null)
                    {
                        foreach(Attributes.IValue value in attribute.ValueList)
                        {
                            values.Add(value.ValueLiteral);
                        }
                        break; // Found first instance of attribute, don't bother checking rest. They can be duplicated that way.
                    }
                }
            }
            return values;
        }

        private Attributes.IAttribute GetAttribute(int attributeId, Attributes.IAttributeSet attributeSet)
        {
            Attributes.IAttribute result = null;
            foreach(Attributes.IAttribute a in attributeSet)
            {
                if (a.AttributeId == attributeId)
                {
                    result = a;
                    break;
                }
            }
            return result;
        }

        private bool SetAttributeValue(int attributeId, string attributeValueString)
        {
            bool result = false;

            // Create the value list with the desired string
            Attributes.Value valueItem = new eBay.SDK.Model.Attributes.Value();
            valueItem.Type = eBay.SDK.Model.Attributes.ValueTypes.Text;
            valueItem.ValueLiteral = attributeValueString;
            Attributes.ValueList valueList = new eBay.SDK.Model.Attributes.ValueList();
            valueList.Add(valueItem);

            // Find the attribute in the items collection
            if (this.Attributes != null && this.Attributes.AttributeSets != null)
            {
                foreach (Attributes.AttributeSet set in this.Attributes.AttributeSets)
                {
                    Attributes.IAttribute attribute = GetAttribute(attributeId, set);
                    if (attribute != null)
                    {
                        // Replace the value list
                        attribute.ValueList = valueList;
                        result = true;
                        break; // Found first instance of attribute, don't bother checking rest.
                    }
                }

                // If the attribute is not found, add it
                if ( !result && this.Attributes.AttributeSets.Count > 0 )
                {  // Attribute's not there, but there are attribute sets to add it to.
                    // Note that for multiple sets, we add the attribute to the first one.
                    Attributes.IAttribute attribute = new Attributes.Attribute();
                    attribute.AttributeId = attributeId;
                    attribute.Type = eBay.SDK.Model.Attributes.AttributeTypes.ATTR_TEXT;
                    attribute.ValueList = valueList;
                    Attributes.IAttributeSet set = (Attributes.IAttributeSet) this.Attributes.AttributeSets[0];
                    set.Add(attribute);
                }
            }
            return result;
        }

        internal static Item ParseXml(XPathNavigator nav)
        {
            Item item = new Item();
			try
			{
				item.itemId = XmlUtil.GetString(nav, "Id");
				item.title = XmlUtil.GetString(nav, "Title");
                if (XmlUtil.NodeExists(nav, "SubtitleText"))
                    item.SubTitle = XmlUtil.GetString(nav, "SubtitleText");
				item.applicationData = XmlUtil.GetString(nav, "ApplicationData");
				item.bidCount = XmlUtil.GetInteger(nav, "BidCount");
				item.bidIncrement = XmlUtil.GetDecimal(nav, "BidIncrement");
				item.buyItNowPrice = XmlUtil.GetDecimal(nav, "BuyItNowPrice");
				item.categoryId = XmlUtil.GetInteger(nav, "Category/CategoryId");
				item.category2Id = XmlUtil.GetInteger(nav, "Category2/Category2Id");
				if (item.category2Id == -1) item.category2Id = 0; // handle sentinel value for empty citems
                if (XmlUtil.NodeExists(nav, "StorefrontInfo"))
                {
                    item.StoreCategory = XmlUtil.GetInteger(nav, "StorefrontInfo/DepartmentNumber");
                    item.StoreLocation = XmlUtil.GetString(nav, "StorefrontInfo/StoreLocation");
                }
				XPathNodeIterator checkoutElementIterator = nav.Select("Checkout/Details");
				if (checkoutElementIterator.MoveNext()) item.checkout.Details = Sale.CheckoutDetailsData.ParseXml(checkoutElementIterator.Current);
				item.mConvertedStartPrice = XmlUtil.GetDecimal(nav, "ConvertedStartPrice");
				item.mConvertedBuyItNowPrice = XmlUtil.GetDecimal(nav, "ConvertedBuyItNowPrice");
				item.convertedPrice = XmlUtil.GetDecimal(nav, "ConvertedPrice");
				item.mCounter = (HitCounterEnum)XmlUtil.GetInteger(nav, "Counter");
				item.country = XmlUtil.GetString(nav, "Country");
				item.mCurrency = (CurrencyEnum)XmlUtil.GetInteger(nav, "Currency");
				item.currencyId = XmlUtil.GetString(nav, "CurrencyId");
				item.currentPrice = XmlUtil.GetDecimal(nav, "CurrentPrice");
				item.description = XmlUtil.GetString(nav, "Description");
				item.endTime = XmlUtil.GetDateTime(nav, "EndTime");
				item.galleryUrl = XmlUtil.GetString(nav, "GalleryURL");
				item.GiftOptions.GiftIcon = XmlUtil.GetInteger(nav, "GiftIcon");
				if (item.GiftOptions.GiftIcon != 0)
				{
					checkoutElementIterator = nav.Select("GiftServices");
					if (checkoutElementIterator.MoveNext())
					{
						item.GiftOptions.GiftExpressShipping = XmlUtil.GetBoolean(checkoutElementIterator.Current, "GiftExpressShipping");
						item.GiftOptions.GiftShipToRecipient = XmlUtil.GetBoolean(checkoutElementIterator.Current, "GiftShipToRecipient");
						item.GiftOptions.GiftWrap = XmlUtil.GetBoolean(checkoutElementIterator.Current, "GiftWrap");
					}
				}
				checkoutElementIterator = nav.Select("HighBidder/User");
				if (checkoutElementIterator.MoveNext()) item.mHighBidder = eBay.SDK.Model.User.User.ParseXml(checkoutElementIterator.Current);
				// if there was no HighBidder object then get the bidder ID and Email address if available
				if (item.mHighBidder == null)
					if (XmlUtil.NodeExists(nav, "HighBidderUserId"))
					{
						item.HighBidder = new User.User();
						item.HighBidder.UserId = XmlUtil.GetString(nav, "HighBidderUserId");
						item.HighBidder.Email = XmlUtil.GetString(nav, "HighBidderEmail");
					}
				item.ListingFeatures = new ListingFeatures();
				ListingFeaturesSerializer listFeaturesSerializer = new ListingFeaturesSerializer(item.ListingFeatures);
				listFeaturesSerializer.FromXmlGetItem(nav);
				item.Status.FromXmlGetItem(nav);
				checkoutElementIterator = nav.Select("ItemProperties");
				if (checkoutElementIterator.MoveNext())
				{
					item.type = (ItemTypes)XmlUtil.GetInteger(checkoutElementIterator.Current, "Type");
					item.PrivateAuction = XmlUtil.GetBoolean(checkoutElementIterator.Current, "Private");
					item.ReserveMet = XmlUtil.GetBoolean(checkoutElementIterator.Current, "ReserveMet");
					item.HasReservePrice = XmlUtil.GetBoolean(checkoutElementIterator.Current, "Reserve");
				}
				item.itemRevised = XmlUtil.GetBoolean(nav, "ItemRevised");
                item.mLeadCount = XmlUtil.GetInteger(nav, "LeadCount");
				item.location = XmlUtil.GetString(nav, "Location");
				item.minimumToBid = XmlUtil.GetDecimal(nav, "MinimumToBid");
				item.PaymentTerms = new PaymentTerms();
				PaymentTermsSerializer serializer = new PaymentTermsSerializer(item.PaymentTerms);
				serializer.FromXmlGetItem(nav);
                if (XmlUtil.NodeExists(nav, "PaymentTerms/FinanceOfferId"))
                {
                    item.PaymentTerms.FinanceOfferId = XmlUtil.GetInteger(nav, "PaymentTerms/FinanceOfferId");
                }
                else
                {
                    item.PaymentTerms.FinanceOfferId = -1;
                }
				if (item.PaymentTerms.PayPalAccepted)
				{
					item.PaymentTerms.PayPalEmailAddress = XmlUtil.GetString(nav, "PaymentTerms/PayPalEmailAddress");
				}
				item.photoCount = XmlUtil.GetInteger(nav, "PhotoCount");
				item.mPhotoDisplayType = (PhotoDisplayOptions)XmlUtil.GetInteger(nav, "PhotoDisplayType");
				item.photoUrl = XmlUtil.GetString(nav, "PictureURL");
				item.mTitleBarImage = XmlUtil.GetBoolean(nav, "TitleBarImage");
				item.quantity = XmlUtil.GetInteger(nav, "Quantity");
                if (XmlUtil.NodeExists(nav, "LotSize")) item.mLotSize = XmlUtil.GetInteger(nav, "LotSize");
                if (XmlUtil.NodeExists(nav, "IncludeInProximitySearch")) item.mIncludeInProximitySearch = XmlUtil.GetBoolean(nav, "IncludeInProximitySearch");
                if (XmlUtil.NodeExists(nav, "NowAndNew")) item.mNowAndNew = XmlUtil.GetBoolean(nav, "NowAndNew");
				item.quantitySold = XmlUtil.GetInteger(nav, "QuantitySold");
				item.region = XmlUtil.GetString(nav, "Region");
				item.relistId = XmlUtil.GetString(nav, "RelistId");
                item.mOriginalItemId = XmlUtil.GetString(nav, "OriginalItemId");
				item.reservePrice = XmlUtil.GetDecimal(nav, "ReservePrice");
                item.mSecondChanceEligible = XmlUtil.GetBoolean(nav, "SecondChanceEligible");
				checkoutElementIterator = nav.Select("Seller/User");
				if (checkoutElementIterator.MoveNext()) item.mSeller = User.User.ParseXml(checkoutElementIterator.Current);

                // Get the shipping range, that is the geographic area to which an item will ship
                switch(XmlUtil.GetString(nav, "ShippingOption"))
                {
                    case "SiteOnly" : 
                        item.ShippingOptions.ShippingRange = ShippingRangeEnum.SiteOnly ;
                        break;
                    case "Worldwide" : 
                    case "WorldWide" : 
                        item.ShippingOptions.ShippingRange = ShippingRangeEnum.WorldWide ;
                        break;
                    case "SiteAndRegions" : 
                    case "SitePlusRegions" : 
                        item.ShippingOptions.ShippingRange = ShippingRangeEnum.SiteAndRegions ;
                        break;
                    case "WillNotShip" : 
                        item.ShippingOptions.ShippingRange = ShippingRangeEnum.NoShipping ;
                        break;
                }

                // Keep in mind that all of these have a {0..*} multiplicity, so it's got to be an enumeration or parsed using an Iterator
                item.ShippingOptions.ShippingRegions = new ShippingRegions();
                ShippingRegionsSerializer shippingRegionsSerializer = new ShippingRegionsSerializer(item.ShippingOptions.ShippingRegions);
                shippingRegionsSerializer.FromXmlGetItem(nav);

                item.ShipToLocations = new StringCollection();
                if (XmlUtil.NodeExists(nav, "ShipToLocations"))
                {
                    XPathNodeIterator navi = nav.Select("ShipToLocations/ShipToLocation");
                    while (navi.MoveNext())
                        item.ShipToLocations.Add(navi.Current.Value);
                }

                if (XmlUtil.NodeExists(nav, "ShippingTerms/SellerPays"))
                {
                    bool shippingTerms = XmlUtil.GetBoolean(nav, "ShippingTerms/SellerPays");
                    item.ShippingOptions.WhoPaysShipping = (WhoPayShippingEnum)Convert.ToInt32(shippingTerms);
                }

				item.mSiteCurrency = (CurrencyEnum)XmlUtil.GetInteger(nav, "SiteCurrency");
				item.mSiteId = (SiteIdEnum)XmlUtil.GetInteger(nav, "SiteId");
				item.startPrice = XmlUtil.GetDecimal(nav, "StartPrice");
				item.startTime = XmlUtil.GetDateTime(nav, "StartTime");
				item.storefrontItem = XmlUtil.GetBoolean(nav, "StorefrontItem");
				item.timeLeft = eBay.SDK.Model.TimeLeft.ParseXml(nav);
				// Make sure the UUID is not null.
				string uuidString = XmlUtil.GetString(nav, "UUID");
				if (uuidString == "")
				{   // Sentinel value
					uuidString = "00000000000000000000000000000000";
				}
				item.uuid = new Uuid(uuidString.Substring(0, 8) + "-"
					+ uuidString.Substring(8, 4) + "-"
					+ uuidString.Substring(12, 4) + "-"
					+ uuidString.Substring(16, 4) + "-"
					+ uuidString.Substring(20));
				item.zip = XmlUtil.GetString(nav, "Zip");
				item.duration = (int)item.endTime.Subtract(item.StartTime).TotalDays;
				XPathNodeIterator iterator = nav.Select("ListingDesigner");
				if (iterator.MoveNext()) item.ListingDesigner = eBay.SDK.Model.ListingDesigner.ParseXml(iterator.Current);

                item.Attributes = null;
				iterator = nav.Select("Attributes");
                if (iterator.MoveNext())
                {
                    item.Attributes = eBay.SDK.Model.Attributes.Attributes.FromGetItemXml(iterator.Current);
                }


                item.ProductInfo = null;
                iterator = nav.Select("ProductInfo");
                if (iterator.MoveNext())
                {
                    item.ProductInfo = eBay.SDK.Model.Item.ProductInfo.ParseXml(iterator.Current);
                }

                if (XmlUtil.NodeExists(nav, "ScheduleTime"))
                {
                    item.ScheduleTime = XmlUtil.GetDateTime(nav, "ScheduleTime");
                }

                if (XmlUtil.NodeExists(nav, "ItemProperties/RestrictedToBusiness"))
                {
                    item.RestrictedToBusiness = XmlUtil.GetBoolean(nav, "ItemProperties/RestrictedToBusiness");
                }

                if (XmlUtil.NodeExists(nav, "ItemProperties/VATPercent"))
                {
                    item.VATPercent = XmlUtil.GetDouble(nav, "ItemProperties/VATPercent");
                }

                item.CharityListingInfo = null;
                bool charityListingIndicator = XmlUtil.GetBoolean(nav, "CharityListing");
                if (charityListingIndicator)
                {
                    // Only parse the CharityListingInfo if the ListingType indicates
                    // that this is a Charity Listing.
                    iterator = nav.Select("CharityListingInfo");
                    if (iterator.MoveNext())
                    {
                        item.CharityListingInfo = eBay.SDK.Model.CharityListingInfo.ParseXml(iterator.Current);
                    }
                }
			}
			catch (Exception e)
			{
				string errMsg = string.Format("Failed to parse item XML[{0}][{1}][{2}]", item.ItemId, item.Title, e.Message);
				throw new APIException(errMsg, e);
			}

			return item;
        }
    }
}
