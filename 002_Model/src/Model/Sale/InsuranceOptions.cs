/*
 * Lists the ways insurance can be set up for a sale.
 */
namespace eBay.SDK.Model.Sale
{
    public enum InsuranceOptions
    {
        NotOffered,
        Optional,
        Required,
        InShippingHandlingCosts
    }
}
