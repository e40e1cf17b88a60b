/*
 * Describes one external transaction by string id and time. It holds a payment-or-refund amount, a
 * fee-or-credit amount and a currency.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
    public interface IExternalTransaction
    {
        String Id { get; set; }
        DateTime Time { get; set; }

        /// <summary>
        /// Both decimal amounts marshal to COM as the Currency type, a 64-bit integer scaled by
        /// 10,000, so four decimal places survive that boundary.
        /// </summary>
        decimal PaymentOrRefund
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        decimal FeeOrCredit
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        CurrencyEnum Currency { get; set; }
    }
}
