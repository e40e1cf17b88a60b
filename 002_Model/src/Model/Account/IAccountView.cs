namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Base of the account views (by period, by invoice).
	/// </summary>
	public interface IAccountView
	{
	}

	/// <summary>
	/// Base of the account payment types (credit card, direct debit, eBay direct pay).
	/// </summary>
	public interface IAccountPaymentTypeBase
	{
	}
}
