/*
 * Describes one entry of a detail. It holds a description and value, an amount and a percent
 * amount, a category id and currency, and an integer range from RangeFrom to RangeTo. IsSet
 * answers a bool for a string key.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
    public interface IDetailEntry
    {
        IDetailEntry Clone();
        String Description { get; set; }
        String Value { get; set; }

        /// <summary>
        /// Both decimal amounts marshal to COM as the Currency type, a 64-bit integer scaled by
        /// 10,000, so only four decimal places cross that boundary.
        /// </summary>
        decimal Amount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        int CategoryId { get; set; }
        CurrencyEnum Currency { get; set; }

        decimal PercentAmount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        int RangeFrom { get; set; }
        int RangeTo { get; set; }
        bool IsSet(String key);
    }
}
