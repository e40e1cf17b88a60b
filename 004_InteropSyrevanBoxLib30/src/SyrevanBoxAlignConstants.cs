/*
 * Lists three alignment choices, valued 0, 1 and 2 in declaration order.
 */
namespace SyrevanBoxLib30
{
    #pragma warning disable 1591

    public enum SyrevanBoxAlignConstants
    {
        constSyrevanBoxLeft,
        constSyrevanBoxCenter,
        constSyrevanBoxRight
    }
}
