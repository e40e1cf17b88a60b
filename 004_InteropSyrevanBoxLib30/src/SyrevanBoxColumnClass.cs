/*
 * Wraps the COM column object, and each extern call is forwarded to the component.
 * CalcOptimalWidth returns a float and CalcOptimalWidthPix an int, both from the same MaxScan
 * argument, while MakeOptimal and MakeVisible return nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyrevanBoxLib30
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7B7F1F59-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxColumnClass : ISyrevanBoxColumn, SyrevanBoxColumn
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern float CalcOptimalWidth([In] int MaxScan);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern int CalcOptimalWidthPix([In] int MaxScan);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void MakeOptimal([In] int MaxScan);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void MakeVisible();
    }
}
