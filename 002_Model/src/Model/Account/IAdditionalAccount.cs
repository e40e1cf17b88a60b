/*
 * Describes a linked account listed under a period view: its id, its balance (marshalled to COM as
 * CURRENCY) and the currency of that balance.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IAdditionalAccount.
	/// </summary>
	public interface IAdditionalAccount
	{
		string Id { get; set; }
		decimal Balance
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		CurrencyEnum Currency { get; set; }
	}
}
