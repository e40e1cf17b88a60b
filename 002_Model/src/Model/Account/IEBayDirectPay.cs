using System;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IEBayDirectPay.
	/// </summary>
	public interface IEBayDirectPay : IAccountPaymentTypeBase
	{
	
		
		 /// <summary>
		 /// This is the only member beyond IAccountPaymentTypeBase; it carries no account number.
		 /// </summary>
		 DateTime ModificationDate {get; set;}
		
	}
}
