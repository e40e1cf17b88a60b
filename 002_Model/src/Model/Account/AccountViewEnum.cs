namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for AccountViewEnum.
	/// </summary>
	public enum AccountViewEnum
	{
		/// <summary>
		/// None is -1, so default(AccountViewEnum) is ViewByPeriod rather than None.
		/// </summary>
		ViewByPeriod=0,
		ViewByInvoice=1,
		None=-1
	}
}
