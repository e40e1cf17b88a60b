/*
 * Package kinds for shipping, numbered from zero in declaration order, so None is the default
 * value.
 */
namespace eBay.SDK.Model.Sale
{
    public enum ShippingPackages
    {
        None,
        Letter,
        LargeEnvelope,
        USPS_FlatRateEnvelope,
        PackageThickEnvelope,
        USPS_LargePackage_Oversize_1,
        VeryLargePackage_Oversize_2,
        UPS_Letter,
    }
}
