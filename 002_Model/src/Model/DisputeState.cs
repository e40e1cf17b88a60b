/*
 * Tracks the stage a dispute has reached. Locked is minus one and closed is zero. Positive values
 * cover the buyer's first response, the communication steps, pending resolution and mutual
 * withdrawal.
 */
namespace eBay.SDK.Model
{
    public enum DisputeState
    {
        Locked = -1,
        Closed = 0,
        BuyerFirstResponse_PayOption = 1,
        BuyerFirstResponse_NoPayOption = 2,
        BuyerFirstResponse_PayOption_LateResponse = 3,
        BuyerFirstResponse_NoPayOption_LateResponse = 4,
        CommuniteNotPaid = 5,
        CommunicateHavePaid = 6,
        PendingResolve = 7,
        MutualWithdrawalAgreement = 8,
        MutualWithdrawalAgreementLate = 9,
    }
}
