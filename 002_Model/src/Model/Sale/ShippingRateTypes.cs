/*
 * Flat or calculated shipping rate, numbered from one, so zero names neither.
 */
namespace eBay.SDK.Model.Sale
{
    public enum ShippingRateTypes
    {
        FlatShippingRate = 1,
        CalculatedShippingRate
    }
}
