/*
 * Same names and values as SyrevanBoxCharSearchModeConstants but a distinct type, so converting
 * between the two needs a cast.
 */
namespace SyrevanBoxLib30
{
    public enum SyrevanBoxDropDownCharSearchModeConstants
    {
        charSearchModeSyrevanBoxFull = 0,
        charSearchModeSyrevanBoxNone = 1,
        charSearchModeSyrevanBoxManual = 2,
        charSearchModeSyrevanBoxPartial = 3,
        charSearchModeSyrevanBoxAutoComplete = 4,
    }
}
