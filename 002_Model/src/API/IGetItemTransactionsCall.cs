/*
 * Fetches the transactions of one item, filtered by a last-modified window or a single
 * TransactionId and returned page by page; read-only listing details and the page count sit beside
 * the result.
 */
using System;
using System.Runtime.InteropServices;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetItemTransactions call.
	/// </summary>
	public interface IGetItemTransactionsCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		DateTime LastModifiedFrom { get; set; }
		DateTime LastModifiedTo { get; set; }
		int TransactionsPerPage { get; set; }
		int PageNumber { get; set; }
		string TransactionId { get; set; }
		ISaleCollection GetItemTransactions();
		bool AutoPay { get; }
		bool PrivateAuction { get; }
		/// <summary>
		/// COM clients receive this as CURRENCY, which holds four decimal places.
		/// </summary>
		decimal StartPrice { [return:MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; }

		/// <summary>
		/// Page number to return information for
		/// </summary>
		int TotalNumberOfPages { get; }
	}
}
