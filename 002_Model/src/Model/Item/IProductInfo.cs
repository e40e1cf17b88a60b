/*
 * Product link settings: a ProductId string and three bool options, with a read-only
 * ModifiedProperties but no Clone.
 */
namespace eBay.SDK.Model.Item
{
    public interface IProductInfo
    {
        IStringCollection ModifiedProperties{ get; }

        string ProductId { get; set; }

        bool IncludeStockPhotoURL { get; set; }

        bool IncludePrefilledItemInformation { get; set; }

        bool UseStockPhotoURLAsGallery { get; set; }
    }
}
