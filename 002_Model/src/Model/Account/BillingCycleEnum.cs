namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for BillingCycleEnum.
	/// </summary>
	public enum BillingCycleEnum
	{
        /// <summary>
        /// On15thDayOfTheMonth equals its day number; the last day of the month is 0 instead.
        /// </summary>
        OnLastDayOfTheMonth = 0,
		On15thDayOfTheMonth = 15
	}
}
