using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Enum of all months, used by the invoice view settings.
	/// </summary>
	[GuidAttribute("4F389713-1ED6-4637-A26B-7BFC5D4E4691")]
	public enum InvoiceMonthEnum
	{
        /// <summary>
        /// January to December are 1 to 12, matching DateTime.Month, so
        /// (InvoiceMonthEnum)date.Month works.
        /// </summary>
        SinceLastInvoice = 0,
		January=1,
		February=2,
		March=3,
		April=4,
		May=5,
		June=6,
		July=7,
		August=8,
		September=9,
		October=10,
		November=11,
		December=12
	}
}
