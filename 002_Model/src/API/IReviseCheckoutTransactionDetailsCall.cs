using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for ReviseCheckoutTransactionDetails call.
	/// </summary>
	public interface IReviseCheckoutTransactionDetailsCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		/// <summary>
		/// A string here, whereas IReviseCheckoutStatusCall takes TransactionId as an int.
		/// </summary>
		string TransactionId { get; set; }
		/// <summary>
		/// Gets/Sets seller chosen to change external-id. 
		/// This ID will be used to check the call and page requests to make sure 
		/// the the user paying for the item is the same user who sold it.
		/// </summary>
		ICheckoutDetailsData CheckoutDetails { get; set; }
		string MessageToBuyer { get; set; }
		void ReviseCheckoutTransactionDetails();
	}
}
