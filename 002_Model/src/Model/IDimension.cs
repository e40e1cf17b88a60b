/*
 * Holds depth, length and width as doubles, with Clone and read-only modified property names.
 */
namespace eBay.SDK.Model
{
    public interface IDimension
    {
        IDimension Clone();
        IStringCollection ModifiedProperties { get; }
        double Depth { get; set; }
        double Length { get; set; }
        double Width { get; set; }
    }
}
