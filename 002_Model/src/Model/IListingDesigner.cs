/*
 * Picks a listing design by layout id and theme id, and exposes modified property names.
 */
namespace eBay.SDK.Model
{
    public interface IListingDesigner
    {
        IStringCollection ModifiedProperties { get; }
        int LayoutId { get; set; }
        int ThemeId { get; set; }
    }
}
