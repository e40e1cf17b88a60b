/*
 * Resolution actions numbered 1 to 9, plus Invalid = -99 outside that range.
 */
namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for ResolutionTypes.
	/// </summary>
	public enum ResolutionTypes
	{
		StrikeBuyer=1,
		SuspendBuyer=2,
		FVF_credit=3,
		InsertionFeeCredit=4,
		AppealBuyerStrike=5,
		UnsuspendBuyer=6,
		ReverseFVFcredit=7,
		ReverseInsertionFeeCredit=8,
		GenerateCSTicketForSuspend=9,
        Invalid=-99
	}
}
