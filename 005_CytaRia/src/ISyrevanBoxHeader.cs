/*
 * Declares the dual COM interface of a column header. It reports the header geometry and the
 * geometry of its drop-down area, each as float, VARIANT and int outputs, and accepts a picture by
 * reference. All of the position queries share the Left, Top, Width and Height order.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, Guid("AD9B5C62-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxHeader
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        /// <summary>
        /// Reports the geometry of the header's drop-down area separately from the header itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        /// <summary>
        /// The VARIANT counterpart of GetPositionDropDown, with outputs in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        /// <summary>
        /// DispId -523 is the standard Picture property. TypeLibFunc 0x40 hides this setter, which
        /// assigns by reference.
        /// </summary>
        [DispId(-523), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), SpecialName]
        void let_Picture([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp"), In] IPictureDisp refPictureObj);
    }
}
