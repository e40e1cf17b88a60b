/*
 * Extends IAccountView with the period-based picture of an account: its state, billing cycle and
 * payment method, past-due status, last payment, last invoice, current balance and any linked
 * additional accounts. Every money amount is marshalled to COM as a CURRENCY value.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IAccountPeriodView.
	/// </summary>
	public interface IAccountPeriodView : eBay.SDK.Model.Account.IAccountView 
	{
		AccountStateEnum State { get; set; }
		/// <summary>
		/// BillingCycleEnum values are day numbers: 15 for the 15th, and 0 for the last day of the
		/// month.
		/// </summary>
		BillingCycleEnum BillingCycle { get; set; }
		IAccountPaymentMethod PaymentMethod { get; set; }

		/// <summary>
		/// PastDue is a flag of its own; the interface does not tie it to AmountPastDue.
		/// </summary>
		bool PastDue { get; set; }
		decimal AmountPastDue
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}

		DateTime LastPaymentDate { get; set; }
		decimal LastAmountPaid
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}

		decimal CurrentBalance
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}

		DateTime LastInvoiceDate { get; set; }
		decimal LastInvoiceAmount
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}

		IAdditionalAccountCollection AdditionalAccounts { get; set; }

	}
}
