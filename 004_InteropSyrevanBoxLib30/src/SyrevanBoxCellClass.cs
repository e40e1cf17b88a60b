/*
 * Wraps the box control's COM cell object for managed code. ComImport with the Guid binds the
 * class to that CLSID, and every extern InternalCall member is forwarded to the COM object instead
 * of running managed code. Position and color-sample queries each come in a typed form and a form
 * that returns VARIANTs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyrevanBoxLib30
{
    /// <summary>
    /// ClassInterface None means no class interface is generated, so the members reachable from COM
    /// are only those of ISyrevanBoxCell and SyrevanBoxCell.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7B7F1F57-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxCellClass : ISyrevanBoxCell, SyrevanBoxCell
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-523)]
        public virtual extern void let_Picture([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);

        /// <summary>
        /// Returns the same four values as GetPosition, but each out parameter is marshaled as a
        /// VARIANT and arrives as a boxed object, so callers must cast or convert it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void GetColorSample(out int WidthPix, out int HeightPix, [ComAliasName("stdole.OLE_COLOR")] out uint Sample, [ComAliasName("stdole.OLE_COLOR")] out uint Border);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void GetColorSampleV([MarshalAs(UnmanagedType.Struct)] out object WidthPix, [MarshalAs(UnmanagedType.Struct)] out object HeightPix, [MarshalAs(UnmanagedType.Struct)] out object Sample, [MarshalAs(UnmanagedType.Struct)] out object Border);

        /// <summary>
        /// Sample and Border are OLE_COLOR values carried as unsigned 32-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void SetColorSample([In] int WidthPix, [In] int HeightPix, [In] [ComAliasName("stdole.OLE_COLOR")] uint Sample, [In] [ComAliasName("stdole.OLE_COLOR")] uint Border);
    }
}
