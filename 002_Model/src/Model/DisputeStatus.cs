/*
 * Gives a dispute's status: waiting on seller or buyer, or closed under one of four credit and
 * strike combinations.
 */
namespace eBay.SDK.Model
{
    public enum DisputeStatus
    {
        Unknown = 0,
        WaitForSellerResponse = 1,
        WaitForBuyerResponse = 2,
        Closed_FVFcredit_Strike = 3,
        Closed_NoFVFcredit_Strike = 4,
        Closed_FVFcredit_NoStrike = 5,
        Closed_NoFVFcredit_NoStrike = 6,
    }
}
