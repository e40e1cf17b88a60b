/*
 * Shipping range values run 0 to 3; SiteOnly is 0, so an unassigned field of this type reads as
 * SiteOnly.
 */
namespace eBay.SDK.Model.Item
{
    // ========================================================================================
    // ShippingRangeEnum
    // 
    // 
    // ----------------------------------------------------------------------------------------
    public enum ShippingRangeEnum
    {
        SiteOnly = 0,

        WorldWide,

        SiteAndRegions,

        NoShipping
    }
}
