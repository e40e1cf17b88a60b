/*
 * Gives mouse-button values as distinct powers of two: left 1, right 2, middle 4.
 */
namespace SyrevanBoxLib30
{
    #pragma warning disable 1591

    public enum SyrevanBoxButtonConstants
    {
        constSyrevanBoxLeftButton = 1,
        constSyrevanBoxMiddleButton = 4,
        constSyrevanBoxRightButton = 2
    }
}
