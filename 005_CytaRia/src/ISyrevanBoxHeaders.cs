namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, Guid("AD9B5C68-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxHeaders
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3293)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        void ClearImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ClearPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        void GetPosition(out float Left,out float Top,out float Width,out float Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        void GetPositionV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void GetPositionPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        void GetPositionDropDown(out float Left,out float Top,out float Width,out float Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        void GetPositionDropDownPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);
    }
}
