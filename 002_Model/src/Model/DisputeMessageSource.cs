/*
 * Says who wrote a dispute message; zero marks an invalid source.
 */
namespace eBay.SDK.Model
{
    public enum DisputeMessageSource
    {
        Invalid = 0,
        Buyer = 1,
        Seller = 2,
        eBay = 3,
    }
}
