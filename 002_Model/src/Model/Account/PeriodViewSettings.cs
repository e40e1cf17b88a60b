using System;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Which period a GetAccount call by period covers (DateRange for ForActivityBetweenDates).
	/// </summary>
	[Serializable]
	public class PeriodViewSettings : IPeriodViewSettings
	{
		public PeriodViewRangeEnum ViewPeriod { get; set; }
		public IDateRange DateRange { get; set; }
	}

	/// <summary>
	/// Which invoice a GetAccount call by invoice shows.
	/// </summary>
	[Serializable]
	public class InvoiceViewSettings : IInvoiceViewSettings
	{
		public int InvoiceYear { get; set; }
		public InvoiceMonthEnum InvoiceMonth { get; set; }
	}
}
