/*
 * Revises the checkout state of a sale: its item, its transaction or order, the status and payment
 * method, the amounts paid and adjusted, and a message to the buyer.
 */
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for ReviseCheckoutStatus call.
	/// </summary>
	public interface IReviseCheckoutStatusCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		int TransactionId { get; set; }
		int OrderId { get; set; }
		CheckoutStatus StatusIs { get; set; }
		CheckoutPaymentMethod PaymentMethodUsed { get; set; }
		/// <summary>
		/// Both money properties marshal to COM as CURRENCY on get and set, so COM callers exchange
		/// them with four decimal places.
		/// </summary>
		decimal AdjustmentAmount { [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; [param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }
		decimal AmountPaid { [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; [param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }
		string MessageToBuyer { get; set; }
		void ReviseCheckoutStatus();
	}
}
