/*
 * Declares the managed view of a COM row or column header object. It exposes a picture setter and
 * the header's rectangle, plus a drop-down rectangle, each in float, VARIANT and integer forms.
 * Member order must match the native vtable. Results come back only through out parameters, and
 * failures are raised as COMException.
 */
namespace SyrevanBoxLib30
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7B7F1F6C-174F-4204-9014-6F9F3FD14759"), ComImport, TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxRowColumnHeader
    {
        [SpecialName, DispId(-523)]
        void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        [DispId(15)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [DispId(0x13)]
        void GetPositionV([Out, MarshalAs(UnmanagedType.Struct)] out object Left, [Out, MarshalAs(UnmanagedType.Struct)] out object Top, [Out, MarshalAs(UnmanagedType.Struct)] out object Width, [Out, MarshalAs(UnmanagedType.Struct)] out object Height);
        [DispId(0x10)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [DispId(0x11)]
        void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        [DispId(20)]
        void GetPositionDropDownV([Out, MarshalAs(UnmanagedType.Struct)] out object Left, [Out, MarshalAs(UnmanagedType.Struct)] out object Top, [Out, MarshalAs(UnmanagedType.Struct)] out object Width, [Out, MarshalAs(UnmanagedType.Struct)] out object Height);
        [DispId(0x12)]
        void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
}
