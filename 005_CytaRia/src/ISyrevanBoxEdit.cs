/*
 * Declares the dual COM interface of an inline editor. It offers clipboard Copy, Cut and Paste,
 * reading and setting the selection as a start and end pair, and by-reference font assignment.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, TypeLibType((short) 0x10c0), Guid("AD9B5C60-4F77-4325-9EEB-F7E2B0583BCE")]
    public interface ISyrevanBoxEdit
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cut();
        /// <summary>
        /// Returns the selection bounds as two ints, in the same order that SetSelection accepts
        /// them.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSelection(out int iStart, out int iEnd);
        /// <summary>
        /// The VARIANT form of GetSelection, with both bounds boxed as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void GetSelectionV([MarshalAs(UnmanagedType.Struct)] out object iStart, [MarshalAs(UnmanagedType.Struct)] out object iEnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void Paste();
        /// <summary>
        /// The parameters carry no In attribute, but as plain ints they are still passed by value.
        /// </summary>
        [DispId(0xe), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSelection(int iStart, int iEnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-512), SpecialName]
        void let_Font([In, ComAliasName("stdole.IFontDisp"), MarshalAs(UnmanagedType.Interface)] IFontDisp refFontObj);
    }
}
