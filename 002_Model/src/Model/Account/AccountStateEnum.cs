namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Defines the valid States that an Account can have.
	/// </summary>
	public enum AccountStateEnum
	{
		/// <summary>
		/// Active is 0, so an unset state reads as Active, not Inactive.
		/// </summary>
		Active = 0,
		Pending = 1,
		Inactive = 2
	}
}
