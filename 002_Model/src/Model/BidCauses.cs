/*
 * Repeats the zero-to-nine bid-cause numbering as a second enum; IBid.Cause is typed with this
 * one.
 */
namespace eBay.SDK.Model
{
    public enum BidCauses
    {
        Unknown = 0,
        Bid = 1,
        NotUserd = 2,
        Retraction = 3,
        AutoRetraction = 4,
        Cancelled = 5,
        AutoCancel = 6,
        Absentee = 7,
        BuyItNow = 8,
        Purchase = 9,
    }
}
