/*
 * Seller guarantee levels, from NotEligible at 0 up to Ultra at 3.
 */
namespace eBay.SDK.Model.User
{
    public enum SellerGuaranteeLevelEnum
    {
        NotEligible,
        Regular,
        Premium,
        Ultra
    }
}
