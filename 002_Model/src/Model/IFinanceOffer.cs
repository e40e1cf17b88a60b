/*
 * Describes a finance offer: its id, buyer and seller terms, minimum amount, priority, rate
 * factor, and start and last-modified dates. It also has an untyped AppData slot and read-only
 * modified property names.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
    public interface IFinanceOffer
    {
        IStringCollection ModifiedProperties { get; }
        object AppData { get; set; }
        int FinanceOfferId { get; set; }
        String BuyerTerms { get; set; }
        DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// Marshals to COM as the Currency type, a 64-bit integer scaled by 10,000, so four decimal
        /// places cross that boundary.
        /// </summary>
        decimal MinimumAmount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        int Priority { get; set; }
        double RateFactor { get; set; }
        String SellerTerms { get; set; }
        DateTime StartDate { get; set; }
    }
}
