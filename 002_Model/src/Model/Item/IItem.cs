/*
 * Declares the listing record the rest of the model hangs off. It holds scalar listing fields plus
 * nested settings objects reached through ICheckoutData, IListingFeatures, IPaymentTerms,
 * IShippingSettings and IProductInfo, each a separate interface with its own members. IItemFound
 * and IMyEBayItem extend it, and ISale points back to it through its Item property. Apart from
 * Clone and the read-only ModifiedProperties, every member is a get/set pair, so the contract
 * fixes only names, types and interop shape. Any checking, defaults or links between related
 * values belong to the implementing class, and every decimal member carries MarshalAs(Currency) on
 * both accessors.
 */
using eBay.SDK.Model.Attributes;
using eBay.SDK.Model.Sale;
using eBay.SDK.Model.User;
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// IItem is the base of IItemFound and IMyEBayItem, so any member added here must also be
	/// supplied by their implementers. Those two interfaces also expose a wrapped IItem through
	/// their own Item property.
	/// </summary>
	public interface IItem
	{
        /// <summary>
        /// Returns the base type even when called on an IItemFound or IMyEBayItem, so a caller that
        /// needs the derived members of the copy must cast it.
        /// </summary>
        IItem Clone();

		/// <summary>
		/// Only a getter is declared, so code using this interface can read the collection but
		/// cannot replace it. The nested IListingFeatures, IPaymentTerms, IProductInfo and
		/// IShippingSettings objects each expose a ModifiedProperties of their own, separate from
		/// this one.
		/// </summary>
		IStringCollection ModifiedProperties
		{
			get;
		}
		// -------------------------------------------------------------------
		object AppData
		{
			// Typed as object, so any value fits; a reader must cast, and a wrong guess fails only
			// at that cast. ApplicationData below is a separate string member, and nothing here
			// keeps the two in step.
			get;
			set;
		}

		// -------------------------------------------------------------------
		string ApplicationData
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int BidCount
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal BidIncrement
		{
			// MarshalAs(Currency) makes unmanaged callers see this value as a COM CURRENCY, a
			// 64-bit integer scaled by 10,000, so 19.99 crosses as 199,900. Only four decimal
			// places fit, so a value such as 0.00005 cannot cross unchanged, and magnitudes above
			// about 922 trillion do not fit at all.
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			// The setter carries the attribute as a param target, so values written from unmanaged
			// code arrive through the same scaled-integer form.
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}


		// -------------------------------------------------------------------
		decimal BuyItNowPrice
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		int CategoryId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int Category2Id
		{
			get;
			set;
		}


		// -------------------------------------------------------------------
		int StoreCategory
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string StoreLocation
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		ICheckoutData Checkout
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal ConvertedPrice
		{
			// The converted amounts sit beside StartPrice, BuyItNowPrice and CurrentPrice as
			// independent settable values; the interface computes neither side from the other.
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal ConvertedBuyItNowPrice
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}


		// -------------------------------------------------------------------
		decimal ConvertedStartPrice
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		HitCounterEnum Counter
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string Country
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		CurrencyEnum Currency
		{
			// Currency is an enum, while CurrencyId below is a string; both are settable
			// separately, and this interface does not tie one to the other.
			get;
			set;
		}

		// -------------------------------------------------------------------
		string CurrencyId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal CurrentPrice
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		DepositTypeEnum DepositType
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal DepositAmount
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		string Description
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int Duration
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		DateTime EndTime
		{
			// EndTime, StartTime and ScheduleTime are DateTime values whose Kind is not fixed
			// here. Comparing two of them is only meaningful when both share the same Kind, both
			// UTC or both local.
			get;
			set;
		}




		/// <summary>
		/// The decimal carries no currency of its own; EstimatedFeesCurrency beside it names the
		/// currency, and the two are set separately.
		/// </summary>
		decimal EstimatedFees
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}


		CurrencyEnum EstimatedFeesCurrency
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string GalleryUrl
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IGiftSettings GiftOptions
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IUser HighBidder
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string ItemId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IListingFeatures ListingFeatures
		{
			// ListingFeatures, PaymentTerms and ShippingOptions are nested settings objects, each
			// with its own Clone method.
			get;
			set;
		}

		// -------------------------------------------------------------------
		IStatus Status
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool ItemRevised
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool HasReservePrice
		{
			// HasReservePrice and ReserveMet are flags independent of the ReservePrice amount;
			// nothing in the contract keeps HasReservePrice false when ReservePrice is 0.
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool ReserveMet
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int LeadCount
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IListingDesigner ListingDesigner
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string Location
		{
			get;
			set;
		}

		decimal MinimumToBid
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		IPaymentTerms PaymentTerms
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int PhotoCount
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		PhotoDisplayOptions PhotoDisplayType
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string PhotoUrl
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool PrivateAuction
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int Quantity
		{
			// Quantity and QuantitySold are independent ints; the interface does not enforce
			// QuantitySold <= Quantity.
			get;
			set;
		}

		// -------------------------------------------------------------------
		int QuantitySold
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string Region
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int RegionId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string RelistId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal ReservePrice
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		IUser Seller
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IShippingSettings ShippingOptions
		{
			// ShippingOptions leads to IShippingSettings, which in turn holds an IShippingRegions
			// for the per-region flags.
			get;
			set;
		}

		// -------------------------------------------------------------------
		StringCollection ShipToLocations
		{
			// ShipToLocations is the concrete StringCollection, not the IStringCollection
			// interface used for ModifiedProperties. It has a setter, so the whole collection can
			// be replaced, including with null.
			get;
			set;
		}

		// -------------------------------------------------------------------
		CurrencyEnum SiteCurrency
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		SiteIdEnum SiteId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal StartPrice
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		DateTime StartTime
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool StorefrontItem
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		ITimeLeft TimeLeft
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string Title
		{
			get;
			set;
		}

        // -------------------------------------------------------------------
        string SubTitle
        {
            get;
            set;
        }

		// -------------------------------------------------------------------
		bool TitleBarImage
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		ItemTypes Type
		{
			// Type uses ItemTypes, whose numbering jumps from DutchAuction = 2 to LiveAuction = 5.
			get;
			set;
		}

		// -------------------------------------------------------------------
		IUuid Uuid
		{
			get;
			set;
		}


		/// <summary>
		/// Zip is a string separate from Location, Region, RegionId and Country; no member here
		/// derives one from another.
		/// </summary>
		string Zip
		{
			get;
			set;
		}

		IAttributes Attributes
		{
			get;
			set;
		}

		bool SecondChanceEligible
		{
			get;
			set;
		}

		string OriginalItemId
		{
			get;
			set;
		}

        string RecipientUserId
        {
            get;
            set;
        }

        IProductInfo ProductInfo
        {
            get;
            set;
        }

        /// <summary>
        /// VATPercent is a double, not a Currency-marshalled decimal, so it is held in binary
        /// floating point: 17.5 is exact, but 0.1 is not.
        /// </summary>
        double VATPercent
        {
            get;
            set;
        }

		bool RestrictedToBusiness
		{
			get;
			set;
		}

        // -------------------------------------------------------------------
        DateTime ScheduleTime
        {
            get;
            set;
        }

        ICharityListingInfo CharityListingInfo
        {
            get;
            set;
        }

        IExternalProductIdentifier ExternalProductIdentifier
        {
            get;
            set;
        }

        int LotSize
        {
            get;
            set;
        }

		bool IncludeInProximitySearch
		{
			get;
			set;
		}

		bool NowAndNew
		{
			get;
			set;
		}
    }
}
