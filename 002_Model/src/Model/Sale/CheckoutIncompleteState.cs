/*
 * Checkout progress values with explicit numbers 0 to 3; Complete is 0, so a default value reads
 * as Complete.
 */
namespace eBay.SDK.Model.Sale
{
	// ========================================================================================
	// CheckoutIncompleteState
	// 
	// 
	// ----------------------------------------------------------------------------------------   
	public enum CheckoutIncompleteState
	{
		Complete = 0,

		IncompleteNoDetails = 1,

		BuyerRequestsTotal = 2,

		SellerRespondedBuyer = 3
	}
}
