/*
 * Declares the main dual COM interface of the list control. It exposes indexed access to columns,
 * headers and items, persistence through Load and Save, picture and font assignment, and GDI+
 * image handling. Every member is an extern call forwarded to the COM object through a DispId.
 * Members returning other interfaces link this interface to the cell, column and header wrappers
 * declared in the other files.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// TypeLibType 0x10c0 combines the dual, nonextensible and dispatchable flags, so members can
    /// be bound early through the vtable or late through IDispatch.
    /// </summary>
    [ComImport, Guid("AD9B5C53-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBox
    {
        /// <summary>
        /// DispId -552 is the standard DISPID for an about box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(35)]
        void CancelMode();
        /// <summary>
        /// TypeLibFunc 0x40 hides this getter and its _setparm partner from browsers, and both
        /// address a slot by the same argNum.
        /// </summary>
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _getparm([In] int argNum);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        void _setparm([In] int argNum, [In, MarshalAs(UnmanagedType.Struct)] object Data);
        /// <summary>
        /// The let_ prefix with SpecialName is the by-reference property put, so the control stores
        /// a reference to the passed picture object rather than a copy of its value.
        /// </summary>
        [DispId(0x31), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_ButtonPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp refPictureObj);
        /// <summary>
        /// DispId -512 is the standard font property, assigned by reference like the picture
        /// setters.
        /// </summary>
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] IFontDisp refFontObj);
        [DispId(-522), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_MouseIcon([In, ComAliasName("stdole.IPictureDisp"), MarshalAs(UnmanagedType.Interface)] IPictureDisp refPictureObj);
        /// <summary>
        /// ColNum is a 16-bit index, so column numbers above 32767 cannot be passed.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxColumn get_Column([In] short ColNum);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxHeader get_Header([In] short ColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxItem get_Item([In] int ItemIndex);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers indexing the control
        /// directly reach it instead of get_Item.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxItem get__item([In] int ItemIndex);
        /// <summary>
        /// Format selects the persistence layout from SyrevanBoxSaveFormatConstants, and
        /// PropertiesLoaded comes back as a VARIANT filled by the control.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [MarshalAs(UnmanagedType.Struct)] out object PropertiesLoaded, [In, MarshalAs(UnmanagedType.Interface)] IStream Stream);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
        IPictureDisp LoadPicture([In, MarshalAs(UnmanagedType.BStr)] string FileURL);
        /// <summary>
        /// The LONG_PTR alias shown here is also used for the parameter of DeleteGDIPlusImage.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        int LoadGDIPlusImage([In, MarshalAs(UnmanagedType.BStr)] string Filename, bool UseEmbeddedColorManagement);
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        int LoadGDIPlusImageFromResource([In, ComAliasName("CytaRia.LONG_PTR")] int ResourceHandle, [In, MarshalAs(UnmanagedType.BStr)] string ResourceType, [In, MarshalAs(UnmanagedType.BStr)] string ResourceName);
        /// <summary>
        /// Unlike Load, Stream is an out parameter here, so the control supplies the IStream to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [In] bool Properties, [MarshalAs(UnmanagedType.Interface)] out IStream Stream);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        void OLEDrag();
        /// <summary>
        /// TypeLibFunc 0x40 hides this method, and MaxScan is passed through unchanged as a 32-bit
        /// value.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecalcHorizontalExtent([In] int MaxScan);
        /// <summary>
        /// DispId -550 is the standard Refresh member.
        /// </summary>
        [DispId(-550), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        /// <summary>
        /// The argument uses the same LONG_PTR alias that LoadGDIPlusImage and
        /// LoadGDIPlusImageFromResource return.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteGDIPlusImage([In, ComAliasName("CytaRia.LONG_PTR")] int pGDIPlusImage);
    }
}
