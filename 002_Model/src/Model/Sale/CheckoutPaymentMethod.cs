/*
 * Payment method the buyer picked, with gaps in the numbering: 1, 2, 10 and 11 have no name.
 */
namespace eBay.SDK.Model.Sale
{
	// ========================================================================================
	// CheckoutPaymentMethod
	// These indicate what the buyer selected at checkout.
	// 
	// ----------------------------------------------------------------------------------------
	public enum CheckoutPaymentMethod
	{
		NotSpecified = 0,

		MoneyOrderOrCashiersCheck = 3,

		PersonalCheck,

		COD,

		OtherCreditCard,

		Other,

		MoneyTransfer,

		CashOnPickup,

		/// <summary>
		/// PayPal restarts the count at 12, so the following members run 13 through 22, ending with
		/// Escrow.
		/// </summary>
		PayPal = 12,

		MoneyTransferInCheckout,

		PayPalVI,

		VisaMaster,

		AmericanExpress,

		Discover,

		SeeDescription,

		PostalTransfer,

		DeliveryAfterPaid,

		COD_DeliveryAfterPaid,

		Escrow
	}
}
