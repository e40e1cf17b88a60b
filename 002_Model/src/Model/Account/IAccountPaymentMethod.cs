/*
 * Describes how an account is paid. Type names one AccountPaymentEnum kind, and a separate
 * property holds the details object for each kind.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IAccountPaymentMethod.
	/// </summary>
    [GuidAttribute("1a7a6a6c-0d76-47b2-9701-a9cbd9a31304")]
    public interface IAccountPaymentMethod
    {
        AccountPaymentEnum Type { get; set; }
        ICreditCard CreditCard { get; set; }
        IDirectDebit DirectDebit { get; set; }
        /// <summary>
        /// The pending-signature-mandate kind reuses the IDirectDebit shape instead of a type of
        /// its own.
        /// </summary>
        IDirectDebit DirectDebit_PendingSignatureMandate { get; set; }
        IEBayDirectPay eBayDirectPay { get; set; }
    }
}
