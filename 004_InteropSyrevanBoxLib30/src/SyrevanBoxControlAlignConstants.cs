/*
 * Control alignment values 0 to 2, which the component receives as integers.
 */
namespace SyrevanBoxLib30
{
    public enum SyrevanBoxControlAlignConstants
    {
        controlAlignSyrevanBoxTop = 0,
        controlAlignSyrevanBoxCenter = 1,
        controlAlignSyrevanBoxBottom = 2,
    }
}
