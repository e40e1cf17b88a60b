/*
 * Units for a weight quantity; Pounds is 1 and Kilograms is 2.
 */
namespace eBay.SDK.Model.Sale
{
    public enum WeightUnits
    {
        Pounds = 1,
        Kilograms
    }
}
