using eBay.SDK.Model;
using eBay.SDK.Model.Account;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetAccount Call.
	/// </summary>
	public interface IGetAccountCall : IAPICall
	{
		IAPICall ApiCall { get; }
		CurrencyEnum Currency { get; set; }
		/// <summary>
		/// PageNumber is settable. TotalPages has no setter, so callers can only read it; use the
		/// two together to step through pages.
		/// </summary>
		int PageNumber { get; set; }
		int TotalPages { get; }
		/// <summary>
		/// Gets or sets the account view type.
		/// </summary>
		AccountViewEnum ViewType { get; set; }
		/// <summary>
		/// Gets or sets the period view setting.(Optional)
		/// </summary>
		IPeriodViewSettings PeriodViewOption { get; set; }
		/// <summary>
		/// Gets or sets the invoice view setting.(Optional)
		/// </summary>
		IInvoiceViewSettings InvoiceViewOption { get; set; }
		/// <summary>
		/// Gets PayPal account transaction information for a specified user.
		/// </summary>
		IAccount GetAccount();
	}
}
