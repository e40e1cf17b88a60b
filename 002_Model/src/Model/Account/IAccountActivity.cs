/*
 * Describes one entry in an account's activity list. It records when the entry happened and what
 * kind it was, the amounts credited and debited, the running balance, and an optional item id and
 * memo.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
    /// <summary>
    /// Interface of AccountActivity object
    /// </summary>
    public interface IAccountActivity
    {
        IAccountActivity Clone();
        string Id { get; set; }
        AccountActivityEnum Activity { get; set; }
        /// <summary>
        /// Balance, Credit and Debit each carry MarshalAs Currency on the getter's return value and
        /// on the setter's parameter. A COM client therefore gets an OLE CURRENCY value, a 64-bit
        /// fixed-point number with four decimal places, rather than a Decimal.
        /// </summary>
        decimal Balance
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        decimal Credit
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        DateTime Date { get; set; }
        decimal Debit
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        string ItemId { get; set; }
        string Memo { get; set; }
    }
}
