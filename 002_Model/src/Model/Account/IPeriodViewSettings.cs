namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IPeriodViewSettings.
	/// </summary>
	public interface IPeriodViewSettings
	{
		/// <summary>
		/// A named period range and an explicit date range are both settable here.
		/// </summary>
		PeriodViewRangeEnum ViewPeriod {get; set;}
		IDateRange DateRange {get; set;}
	}
}
