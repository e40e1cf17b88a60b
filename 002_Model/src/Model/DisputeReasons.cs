/*
 * Names the two reasons a dispute can carry, numbered one and two.
 */
namespace eBay.SDK.Model
{
    public enum DisputeReasons
    {
        BuyerNotPaid = 1,
        AgreedNotToCompleteTransaction = 2,
    }
}
