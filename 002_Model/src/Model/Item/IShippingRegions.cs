/*
 * Nine independent bool flags, one per region, plus Clone and a read-only ModifiedProperties;
 * IShippingSettings reaches it through ShippingRegions.
 */
namespace eBay.SDK.Model.Item
{
    public interface IShippingRegions
    {
        IStringCollection ModifiedProperties { get; }

        IShippingRegions Clone();

        /// <summary>
        /// Flags are separate, so any mix can be set at once; nothing here relates them to
        /// ShippingRange on the owning settings.
        /// </summary>
        bool Africa
        {
            get;
            set;
        }

        bool Asia
        {
            get;
            set;
        }

        bool Caribbean
        {
            get;
            set;
        }

        bool Europe
        {
            get;
            set;
        }

        bool LatinAmerica
        {
            get;
            set;
        }

        bool MiddleEast
        {
            get;
            set;
        }

        bool NorthAmerica
        {
            get;
            set;
        }

        bool Oceania
        {
            get;
            set;
        }

        bool SouthAmerica
        {
            get;
            set;
        }
    }
}
