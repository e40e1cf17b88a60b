/*
 * Column resize modes the component receives as integers 0 to 2.
 */
namespace SyrevanBoxLib30
{
    public enum SyrevanBoxColumnResizeConstants
    {
        columnResizeSyrevanBoxNone = 0,
        columnResizeSyrevanBoxSingle = 1,
        columnResizeSyrevanBoxMultiple = 2,
    }
}
