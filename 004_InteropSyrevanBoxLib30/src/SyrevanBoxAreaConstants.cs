/*
 * Names nine areas of the control, numbered 0 through 8 in declaration order, so reordering the
 * members changes the values exchanged with COM.
 */
namespace SyrevanBoxLib30
{
    #pragma warning disable 1591

    public enum SyrevanBoxAreaConstants
    {
        areaSyrevanBoxLabel,
        areaSyrevanBoxTree,
        areaSyrevanBoxItem,
        areaSyrevanBoxCell,
        areaSyrevanBoxColumn,
        areaSyrevanBoxRowCol,
        areaSyrevanBoxRow,
        areaSyrevanBoxColumnRes,
        areaSyrevanBoxCellGraphic
    }
}
