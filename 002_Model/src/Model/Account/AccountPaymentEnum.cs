namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for AccountPaymentEnum.
	/// </summary>
	public enum AccountPaymentEnum
	{
		/// <summary>
		/// None is 0, so an unset field of this type reads as None.
		/// </summary>
		None = 0,
		CreditCard = 1,
        DirectDebit = 2,
        eBayDirectPay = 3,
        DirectDebit_PendingSignatureMandate = 4
	}
}
