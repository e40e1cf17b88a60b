/*
 * Drop-down button styles, which the component receives as integers 0 to 2.
 */
namespace SyrevanBoxLib30
{
    public enum SyrevanBoxDropDownButtonStyleConstants
    {
        constSyrevanBoxDDStyleDefault = 0,
        constSyrevanBoxDDStyleWinClassic = 1,
        constSyrevanBoxDDStyleClassic = 2,
    }
}
