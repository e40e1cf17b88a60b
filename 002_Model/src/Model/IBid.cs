/*
 * Describes one bid: its converted price and maximum bid, currencies, cause, time, quantity,
 * bidder, second-chance flag and transaction id, plus read-only modified property names.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
    public interface IBid
    {
        IStringCollection ModifiedProperties { get; }

        /// <summary>
        /// Decimal money values marshal to COM as the Currency type, a 64-bit integer scaled by
        /// 10,000, so only four decimal places cross that boundary.
        /// </summary>
        decimal ConvertedPrice
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        CurrencyEnum Currency { get; set; }
        /// <summary>
        /// Currency is kept both as an enum and as a string id, so the two can be set
        /// independently.
        /// </summary>
        String CurrencyId { get; set; }
        BidCauses Cause { get; set; }

        decimal MaxBid
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        CurrencyEnum SiteCurrency { get; set; }
        DateTime TimeBid { get; set; }
        int Quantity { get; set; }
        eBay.SDK.Model.User.IUser Bidder { get; set; }
        bool SecondChanceEnabled { get; set; }
        int TransactionId { get; set; }
    }
}
