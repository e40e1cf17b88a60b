/*
 * A snapshot of one listing: its id, title, type, site and currency, start and end times,
 * quantities, bid count, prices and current high bidder. ModifiedProperties is read-only; every
 * other member can be read and set.
 */
using System;
using System.Runtime.InteropServices;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Model
{
    /// <summary>
    /// Summary description for ISellerEvent.
    /// </summary>
    /// 
    [GuidAttribute("20a56054-cb41-4176-b1f0-81a49d6f5e47")]
    public interface ISellerEvent
    {
        IStringCollection ModifiedProperties { get; }
        int BidCount{get;set;}
        /// <summary>
        /// BuyItNowPrice and CurrentPrice are marshalled to COM as CURRENCY.
        /// </summary>
        decimal BuyItNowPrice
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        CurrencyEnum Currency {get;set;}

        decimal CurrentPrice
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        DateTime EndTime{get;set;}

        string HighBidderUserId{get;set;}

        string HighBidderEmail{get;set;}

        int HighBidderFeedbackScore{get;set;}

        string ItemId{get;set;}

        int Quantity{get;set;}

        int QuantitySold{get;set;}

        /// <summary>
        /// SiteIdEnum numbers are not contiguous, for example US = 0 and Germany = 77, with NONE =
        /// -1 for no site.
        /// </summary>
        SiteIdEnum SiteId{get;set;}

        DateTime StartTime{get;set;}

        string Title{get;set;}

        ItemTypes Type { get; set; }
    }
}
