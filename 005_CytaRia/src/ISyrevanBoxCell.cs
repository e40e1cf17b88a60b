/*
 * Declares the dual COM interface for a single cell, exposing its geometry, a hidden color sample
 * pair, and by-reference font and picture assignment. Geometry and color reads return four out
 * values each, offered in typed and VARIANT forms. The typed forms suit early-bound callers, while
 * the VARIANT forms suit callers that can only pass variants by reference.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, TypeLibType((short) 0x10c0), Guid("AD9B5C56-4F77-4325-9EEB-F7E2B0583BCE")]
    public interface ISyrevanBoxCell
    {
        /// <summary>
        /// The four outputs are floats here, and GetPositionPix returns int outputs in the same
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        /// <summary>
        /// Sample and Border are OLE_COLOR values carried as unsigned 32-bit integers. TypeLibFunc
        /// 0x40 hides this getter, SetColorSample and GetColorSampleV.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16), TypeLibFunc(0x40)]
        void GetColorSample(out int WidthPix, out int HeightPix, [ComAliasName("stdole.OLE_COLOR")] out uint Sample, [ComAliasName("stdole.OLE_COLOR")] out uint Border);
        /// <summary>
        /// Each output is marshaled as a VARIANT, so callers must unbox the values before using
        /// them numerically.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void GetColorSampleV([MarshalAs(UnmanagedType.Struct)] out object WidthPix, [MarshalAs(UnmanagedType.Struct)] out object HeightPix, [MarshalAs(UnmanagedType.Struct)] out object Sample, [MarshalAs(UnmanagedType.Struct)] out object Border);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        /// <summary>
        /// The argument order matches the outputs of GetColorSample, so values read there can be
        /// passed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17), TypeLibFunc(0x40)]
        void SetColorSample([In] int WidthPix, [In] int HeightPix, [In, ComAliasName("stdole.OLE_COLOR")] uint Sample, [In, ComAliasName("stdole.OLE_COLOR")] uint Border);
        [DispId(-512), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] IFontDisp refFontObj);
        /// <summary>
        /// DispId -523 is the standard Picture property. This hidden setter assigns by reference,
        /// like let_Font.
        /// </summary>
        [DispId(-523), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void let_Picture([MarshalAs(UnmanagedType.Interface), In, ComAliasName("stdole.IPictureDisp")] IPictureDisp refPictureObj);
    }
}
