/*
 * Identifier kinds numbered 0 to 2; ISBN is 0, hence the default.
 */
namespace eBay.SDK.Model.Item
{
    public enum IdentifierTypes
    {
        ISBN = 0,
        UPC,
        ProductID
    }
}
