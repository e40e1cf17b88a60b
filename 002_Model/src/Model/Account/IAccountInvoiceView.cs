/*
 * Adds invoice data to the shared IAccountView contract: the billing email, the invoice date and
 * the invoice balance. The balance is marshalled to COM as CURRENCY.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IAccountInvoiceView.
	/// </summary>
	public interface IAccountInvoiceView : eBay.SDK.Model.Account.IAccountView 
	{
		string EmailAddress { get; set;}

		DateTime InvoiceDate { get; set; }

		decimal InvoiceBalance
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
	}
}
