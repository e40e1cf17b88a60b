/*
 * Declares the managed view of a COM row header object: a picture setter and its position in
 * float, VARIANT and integer forms, all forwarded to the native object in this vtable order.
 */
namespace SyrevanBoxLib30
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7B7F1F5C-174F-4204-9014-6F9F3FD14759"), TypeLibType((short) 0x10c0), ComImport]
    public interface ISyrevanBoxRowHeader
    {
        [DispId(-523), SpecialName]
        void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        [DispId(10)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [DispId(12)]
        void GetPositionV([Out, MarshalAs(UnmanagedType.Struct)] out object Left, [Out, MarshalAs(UnmanagedType.Struct)] out object Top, [Out, MarshalAs(UnmanagedType.Struct)] out object Width, [Out, MarshalAs(UnmanagedType.Struct)] out object Height);
        [DispId(11)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
}
