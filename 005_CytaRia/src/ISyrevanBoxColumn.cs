/*
 * Declares the dual COM interface for one column, covering width calculation, applying an optimal
 * width and scrolling the column into view.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AD9B5C58-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxColumn
    {
        /// <summary>
        /// MaxScan is passed straight to the control. CalcOptimalWidthPix takes the same argument
        /// but returns an int instead of a float.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        float CalcOptimalWidth([In] int MaxScan);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        int CalcOptimalWidthPix([In] int MaxScan);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MakeOptimal([In] int MaxScan);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        void MakeVisible();
    }
}
