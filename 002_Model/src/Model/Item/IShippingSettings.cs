/*
 * Bundles shipping range, the regions object and who pays into one settings object, reached from
 * IItem.ShippingOptions.
 */
namespace eBay.SDK.Model.Item
{
    public interface IShippingSettings
    {
        IStringCollection ModifiedProperties { get; }

        IShippingSettings Clone();

        ShippingRangeEnum ShippingRange
        {
            get;
            set;
        }

        IShippingRegions ShippingRegions
        {
            get;
            set;
        }

        WhoPayShippingEnum WhoPaysShipping
        { 
            get;
            set;
        }        
    }
}
