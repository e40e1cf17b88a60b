/*
 * Wraps the COM columns collection, and both extern methods forward to the component. Move takes
 * two short display-column numbers, which limits positions to the 16-bit range, and MakeOptimal
 * passes MaxScan through unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyrevanBoxLib30
{
    [ComImport]
    [Guid("7B7F1F6B-174F-4204-9014-6F9F3FD14759")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SyrevanBoxColumnsClass : ISyrevanBoxColumns, SyrevanBoxColumns
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void MakeOptimal([In] int MaxScan);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Move([In] short FromDisplayColumn, [In] short TargetDisplayColumn);
    }
}
