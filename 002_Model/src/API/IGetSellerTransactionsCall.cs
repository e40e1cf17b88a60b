using System;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetSellerTransactions call.
	/// </summary>
	public interface IGetSellerTransactionsCall : IAPICall
	{
		IAPICall ApiCall { get; }
		DateTime LastModifiedFrom { get; set; }
		DateTime LastModifiedTo { get; set; }
		/// <summary>
		/// TransactionsPerPage and PageNumber select one page. The out overload reports the page
		/// count, and GetAllSellerTransactions covers every page.
		/// </summary>
		int TransactionsPerPage { get; set; }
		int PageNumber { get; set; }

		/// <summary>
		/// Returns the transactions for items you are currently selling. This call returns only 
		/// “sold items,” so it can be useful for determining whether a particular item was 
		/// won at auction by a buyer. 
		/// </summary>
		ISaleCollection GetSellerTransactions();

		/// <summary>
		/// Returns the transactions for items you are currently selling. This call returns only 
		/// “sold items,” so it can be useful for determining whether a particular item was 
		/// won at auction by a buyer. 
		/// </summary>
		ISaleCollection GetSellerTransactions(out int pages);

		/// <summary>
		/// Loop and grab the all the seller transactions
		/// </summary>
		/// <returns></returns>
		ISaleCollection GetAllSellerTransactions();
	}
}
