/*
 * Declares the managed view of a COM item object. Calls go through the runtime callable wrapper to
 * the native implementation. Because the interface is imported, member order fixes the vtable
 * slots and each dispatch ID must match the type library, so members must not be reordered or
 * renumbered.
 */
namespace SyrevanBoxLib30
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7B7F1F5A-174F-4204-9014-6F9F3FD14759"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxItem
    {
        [SpecialName, DispId(2)]
        int get_DependentCount([In] bool Depth);
        [SpecialName, DispId(9)]
        void let_LabelPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        [SpecialName, DispId(-523)]
        void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        [DispId(20)]
        void DeleteDependents();
        [DispId(0x15)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [DispId(0x18)]
        void GetPositionV([Out, MarshalAs(UnmanagedType.Struct)] out object Left, [Out, MarshalAs(UnmanagedType.Struct)] out object Top, [Out, MarshalAs(UnmanagedType.Struct)] out object Width, [Out, MarshalAs(UnmanagedType.Struct)] out object Height);
        [DispId(0x16)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [DispId(0x17)]
        void MakeVisible();
    }
}
