/*
 * Card details for a payment method, built on IAccountPaymentTypeBase: the number, whether it is
 * only partial, the expiry date and the last-change date.
 */
using System;



namespace eBay.SDK.Model.Account
{
    /// <summary>
    /// Summary description for ICreditCard.
    /// </summary>
    public interface ICreditCard : eBay.SDK.Model.Account.IAccountPaymentTypeBase
    {
        string CreditCardNumber { get; set; }
        bool IsPartialNumber { get; set; }

        DateTime ExpirationDate { get; set; }

        DateTime ModificationDate { get; set; }

    }
}
