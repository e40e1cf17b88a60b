/*
 * Two values, BuyerPays = 0 and SellerPays = 1; a default-initialised value is BuyerPays.
 */
namespace eBay.SDK.Model.Item
{
    // ========================================================================================
    // WhoPayShippingEnum
    // 
    // 
    // ----------------------------------------------------------------------------------------
    public enum WhoPayShippingEnum
    {
        BuyerPays = 0,

        SellerPays
    }
}
