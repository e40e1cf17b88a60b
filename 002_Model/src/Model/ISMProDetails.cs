/*
 * Holds SMPartNumber, SMProductName and SMSalesRecordNumber as strings, along with a read-only
 * ModifiedProperties list.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{	
	[GuidAttribute("771ebb20-2661-42b1-bc09-fa7ef2576edd")]
	public interface ISMProDetails
	{
		IStringCollection ModifiedProperties { get; }
		string SMPartNumber{get;set;}
		string SMProductName{get;set;}
		string SMSalesRecordNumber{get;set;}
	}
}
