/*
 * Pairs a decimal amount with its currency. The amount marshals to COM as the Currency type.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
    public interface ICurrencyAmount
    {
        CurrencyEnum Currency { get; set; }

        decimal Amount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
}
