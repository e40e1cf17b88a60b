/*
 * Shipping rate choices; OnDemandRates is zero and so is the default.
 */
namespace eBay.SDK.Model.Sale
{
    public enum ShippingRateOptions
    {
        OnDemandRates,
        DailyPickupRates
    }
}
