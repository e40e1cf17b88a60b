/*
 * The party's role in an order, numbered from one: Buyer is 1, Seller is 2.
 */
namespace eBay.SDK.Model.Sale
{
    public enum OrderRoles
    {
        Buyer = 1,
        Seller
    }
}
