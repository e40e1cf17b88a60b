namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Summary description for IInvoiceViewSettings.
	/// </summary>
	public interface IInvoiceViewSettings
	{
		int InvoiceYear {get; set;}
		/// <summary>
		/// The int year and the month enum are set separately, and neither is range-checked here.
		/// </summary>
		InvoiceMonthEnum InvoiceMonth {get; set;}
	}
}
