using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Item
{
    /// <summary>
    /// BuyerProtectionEnum
    /// </summary>
    public enum BuyerProtectionEnum
    {
        /// <summary>
        /// Ineligible is 0, so an unassigned field of this type reads Ineligible. The values are
        /// implicit 0 to 3, so inserting a member shifts the numbers after it.
        /// </summary>
        Ineligible,
        Eligible,
        IneligiblePerSpecialCriteria,
        EligiblePerOtherCriteria
    }

    /// <summary>
    /// EscrowEnum
    /// </summary>
    public enum EscrowEnum
    {
        /// <summary>
        /// NoEscrow is 0 and is therefore what an unassigned field holds. The members are implicit,
        /// so their order fixes their numbers.
        /// </summary>
        NoEscrow,
        EscrowPaidByBuyer,
        EscrowPaidBySeller
    }

    /// <summary>
    /// HitCounterEnum - Specifies which type of hit counter to use .
    /// Valid values
    ///  None - no hit counter, good default
    ///  HonestyStyle - show the hit
    ///  GreenLED - green LED
    ///  Hidden - hidden hit counter
    /// </summary>
    public enum HitCounterEnum
    {
        /// <summary>
        /// None is 0, which makes it the default, as the summary says. The members are implicit 0
        /// to 3, so their order carries the numeric value.
        /// </summary>
        None,
        HonestyStyle,
        GreenLED,
        Hidden
    }

    /// <summary>
    /// ExternalProductIdentifier
    /// </summary>
    public interface IExternalProductIdentifier{
        /// <summary>
        /// Makes a deep copy of this IExternalProductIdentifier
        /// </summary> 
        /// <returns>IExternalProductIdentifier</returns>
        IExternalProductIdentifier Clone();

        /// <summary>
        /// Gets or sets the Identifier of the external product
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        /// Gets or Sets the type of the external product
        /// </summary>
        IdentifierTypes Type { get; set; }

        /// <summary>
        /// Gets or sets the flag which indicates that
        /// when there are multiple matches for a specified
        /// identifier, retrieve SearchResults and display it with error
        /// else it will try to find simple or exact match.
        /// supported by DE only
        /// </summary>
        bool ReturnSearchResultWithError { get; set; }
    }
            
    /// <summary>
    /// Fees - Special note : 
    /// All the Fees are actual fees plus the surcharge. These fees are as per rules for all the verticals except DE where
    /// Fees are actuals as Discount is not allowed.
    /// </summary>
    public interface IFees
    {
        /// <summary>
        /// Gets or sets the Auction Length Fee 
        /// </summary>
        decimal AuctionLengthFee
        {
            // MarshalAs(Currency) matters only for COM interop, where managed callers see the
            // plain decimal. Across COM the value travels as an OLE CURRENCY, a 64-bit integer
            // scaled by 10,000. Only four decimal places survive and the range is about plus or
            // minus 922 trillion. For example, 1.25m crosses as 12500.
            [return: MarshalAs(UnmanagedType.Currency)] get;
            // The setter parameter carries the same attribute, so values coming in from COM are
            // converted the same way. Keep both halves on any fee property that is added.
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Bold Fee 
        /// </summary>
        decimal BoldFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Border Fee 
        /// </summary>
        decimal BorderFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Buy It Now Fee 
        /// </summary>
        decimal BuyItNowFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Category Featured Fee 
        /// </summary>
        decimal CategoryFeaturedFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }
            
        /// <summary>
        /// Gets or sets the Currency Id 
        /// </summary>
        CurrencyEnum CurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the Featured Fee 
        /// </summary>
        decimal FeaturedFee
        {
            // CurrencyId above is an enum and takes no Currency marshalling; only the decimal fee
            // amounts do.
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Featured Gallery Fee 
        /// </summary>
        decimal FeaturedGalleryFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the FixedPriceDuration Fee 
        /// </summary>
        decimal FixedPriceDurationFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Gallery Fee 
        /// </summary>
        decimal GalleryFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the GiftIcon fee 
        /// </summary>
        decimal GiftIconFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the HighLight Fee 
        /// </summary>
        decimal HighLightFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Insertion Fee 
        /// </summary>
        decimal InsertionFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Listing Fee 
        /// </summary>
        decimal ListingFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the PhotoDisplay Fee 
        /// </summary>
        decimal PhotoDisplayFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Photo Fee 
        /// </summary>
        decimal PhotoFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the ReservePrice Fee 
        /// </summary>
        decimal ReserveFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the SchedulingFee Fee 
        /// </summary>
        decimal SchedulingFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets the Subtitle Fee 
        /// </summary>
        decimal SubtitleFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }

        /// <summary>
        /// Gets or sets Listing Designer Fee 
        /// </summary>
        decimal ListingDesignerFee
        {
            [return: MarshalAs(UnmanagedType.Currency)] get;
            [param: MarshalAs(UnmanagedType.Currency)] set;
        }
    }

    ///<summary>
    /// GiftSettings
    ///</summary>
    public interface IGiftSettings
    {
        /// <summary>
        /// Makes a deep copy of this component
        /// </summary> 
        /// <returns>IGiftSettings</returns>
        IGiftSettings Clone();
        
        //properties
        /// <summary>
        /// Gets or sets the Gift Icon value
        /// </summary>
        int GiftIcon{get;set;}

        /// <summary>
        /// Gets or sets the Gift Express Shipping value
        /// </summary>
        bool GiftExpressShipping{get;set;}
		
        /// <summary>
        /// Gets or sets the Gift Ship To Recipient value
        /// </summary>
        bool GiftShipToRecipient{get;set;}
		
        /// <summary>
        /// Gets or sets the Gift Wrap value
        /// </summary>
        bool GiftWrap{get;set;}
    }
}
