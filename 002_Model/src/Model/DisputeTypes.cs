/*
 * Lists dispute types; only one member, numbered one, is defined.
 */
namespace eBay.SDK.Model
{
    public enum DisputeTypes
    {
        UPI = 1,
    }
}
