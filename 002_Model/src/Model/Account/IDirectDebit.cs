/*
 * Direct-debit details on IAccountPaymentTypeBase: the bank account number, a partial-number flag
 * and the last-change date.
 */
using System;



namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IDirectDebit.
	/// </summary>
	public interface IDirectDebit : eBay.SDK.Model.Account.IAccountPaymentTypeBase
	{
		string BankAccountNumber {get; set;}		
		 
		bool IsPartialNumber {get; set; }
		DateTime ModificationDate {get; set;}
	}
}
