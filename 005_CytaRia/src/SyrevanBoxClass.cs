/*
 * Wraps a COM control for .NET: the class is marked ComImport with a fixed class GUID, so creating
 * it makes the runtime create the registered COM object, and every extern member has no managed
 * body and forwards to that object. Methods appear twice, once as public virtual members tagged
 * with DispIds and once as explicit ISyrevanBoxVTable implementations, and both routes end in the
 * same COM object. The properties declared here are all explicit ISyrevanBoxVTable members, so
 * they are reached through that interface or through Direct. Events come from the
 * _ISyrevanBoxEvents source interface named on the class, which the runtime links to .NET
 * handlers. Strings cross as BSTRs, object values as VARIANTs, and pictures and fonts as stdole
 * dispatch interfaces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CytaRia
{
    //
    // Summary:
    //     The Tree+ .NET Control
    //
    [ComImport]
    [Guid("AD9B5C4A-4F77-4325-9EEB-F7E2B0583BCE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("CytaRia._ISyrevanBoxEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SyrevanBoxClass : ISyrevanBox, SyrevanBox, _ISyrevanBoxEvents_Event, ISyrevanBoxVTable
    {
        //
        // Summary:
        //     Sets the picture used for buttons
        //
        // Parameters:
        //   refPictureObj:
        //     New setting
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(49)]
        public virtual extern void let_ButtonPicture([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        //
        // Summary:
        //     Column object as specified by ColNum
        //
        //
        // Returns:
        //     Column object as specified by ColNum
        //
        // Parameters:
        //   ColNum:
        //     The column number whose object is being sought
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxColumn get_Column([In] short ColNum);
        //
        // Summary:
        //     Sets the font for text displayed in the control.
        //
        // Parameters:
        //   refFontObj:
        //     New setting
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        //
        // Summary:
        //     Header object as specified by ColNum
        //
        //
        // Returns:
        //     Header object as specified by ColNum
        //
        // Parameters:
        //   ColNum:
        //     The column number whose header object is being sought
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxHeader get_Header([In] short ColNum);
        //
        // Summary:
        //     Returns an object representing an item in a collection.
        //
        //
        // Returns:
        //     Returns an object representing an item in a collection.
        //
        // Parameters:
        //   ItemIndex:
        //     The position of a member of a collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxItem get_Item([In] int ItemIndex);
        //
        // Summary:
        //     Returns an object representing an item in a collection.
        //
        //
        // Returns:
        //     Returns an object representing an item in a collection.
        //
        // Parameters:
        //   ItemIndex:
        //     The position of a member of a collection.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxItem get__item([In] int ItemIndex);
        //
        // Summary:
        //     Loads the control from a file
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [MarshalAs(UnmanagedType.Struct)] out object PropertiesLoaded, [In][MarshalAs(UnmanagedType.Interface)] IStream Stream);
        //
        // Summary:
        //     Returns a StdPicture object from an image
        //
        //
        // Returns:
        //     Returns a StdPicture object from an image
        //
        // Parameters:
        //   FileURL:
        //     File URL
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        public virtual extern stdole.IPictureDisp LoadPicture([In][MarshalAs(UnmanagedType.BStr)] string FileURL);
        //
        // Summary:
        //     Loads a GDI+ image and returns a handle to the image (GDI+ must be present on
        //     the user's machine - GDIPlusSupport can be used to check whether GDI+
        //     is installed)
        //
        //
        // Returns:
        //     Loads a GDI+ image and returns a handle to the image (GDI+ must be present on
        //     the user's machine - GDIPlusSupport can be used to check whether GDI+
        //     is installed)
        //
        // Parameters:
        //   Filename:
        //     The full path and filename for the image
        //
        //   UseEmbeddedColorManagement:
        //     Indicates whether to apply the color management embedded in the image
        //     or to use the algorithms in GDI+
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        public virtual extern int LoadGDIPlusImage([In][MarshalAs(UnmanagedType.BStr)] string Filename, bool UseEmbeddedColorManagement);
        //
        // Summary:
        //     Loads a GDI+ image from a resource and returns a handle to the image
        //
        //
        // Returns:
        //     Loads a GDI+ image from a resource and returns a handle to the image
        //
        // Parameters:
        //   ResourceHandle:
        //     Handle to the instance of the module whose executable file contains the resource.
        //     This parameter can be NULL, in which case a resource only in the image file
        //     of the calling process can be loaded
        //
        //   ResourceType:
        //     Resoure type
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        public virtual extern int LoadGDIPlusImageFromResource([In][ComAliasName("CytaRia.LONG_PTR")] int ResourceHandle, [In][MarshalAs(UnmanagedType.BStr)] string ResourceType, [In][MarshalAs(UnmanagedType.BStr)] string ResourceName);
        //
        // Summary:
        //     Deletes a previously loaded GDI+ image
        //
        //
        // Parameters:
        //   pGDIPlusImage:
        //     Pointer to the image
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern void DeleteGDIPlusImage([In][ComAliasName("CytaRia.LONG_PTR")] int pGDIPlusImage);
        //
        // Summary:
        //     Sets the custom mouse icon
        //
        // Parameters:
        //   refPictureObj:
        //     New setting
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-522)]
        public virtual extern void let_MouseIcon([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        //
        // Summary:
        //     Saves the control to a file
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern void Save([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [In] bool Properties, [MarshalAs(UnmanagedType.Interface)] out IStream Stream);
        //
        // Summary:
        //     Shows the version number of the control and copyright information
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        //
        // Summary:
        //     Cancels an interactive (mouse) mode
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void CancelMode();
        //
        // Summary:
        //     Starts an OLE drag operation manually
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void OLEDrag();
        //
        // Summary:
        //     Recalculates the horizontal extent to accommodate the longest row
        //
        //
        // Parameters:
        //   MaxScan:
        //     Indicates the number of items to loop through to find the longest item. A value
        //     of zero scans all items
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void RecalcHorizontalExtent([In] int MaxScan);
        //
        // Summary:
        //     Refreshes the UI from the underlying data structures
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-550)]
        public virtual extern void Refresh();
        /// <summary>
        /// _getparm is hidden from type-library browsers but still callable; argNum picks which
        /// value to read, and the value comes back as a VARIANT that the runtime turns into a boxed
        /// object, so the caller must cast it to the type it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object _getparm([In] int argNum);
        /// <summary>
        /// Write counterpart of _getparm: Data is marshaled in as a VARIANT, so a boxed int, string
        /// or COM object keeps its variant type on the way to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(45)]
        public virtual extern void _setparm([In] int argNum, [In][MarshalAs(UnmanagedType.Struct)] object Data);
        /// <summary>
        /// Because AlignSelection and every property below are explicit implementations, a
        /// SyrevanBoxClass reference cannot reach them directly; cast first, e.g.
        /// ((ISyrevanBoxVTable)box).AlignSelection = true.
        /// </summary>
        extern bool ISyrevanBoxVTable.AlignSelection { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Appearance and BorderStyle are raw 16-bit values rather than enums, so the compiler does
        /// not limit which numbers can be written to them.
        /// </summary>
        extern short ISyrevanBoxVTable.Appearance { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISyrevanBoxVTable.AutoRespond { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern short ISyrevanBoxVTable.BorderStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern int ISyrevanBoxVTable.CustomCode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISyrevanBoxVTable.BulkUpdate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The picture crosses as an IPictureDisp interface pointer in both directions; the getter
        /// returns a runtime wrapper around the control's current picture object.
        /// </summary>
        extern stdole.IPictureDisp ISyrevanBoxVTable.ButtonPicture
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IPictureDisp")]
            get;
            // [param: In] makes the picture flow only into the control; the setter never writes a
            // changed reference back to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IPictureDisp")]
            set;
        }
        /// <summary>
        /// A second write entry point beside the set accessor: type-library import names a by-value
        /// property put let_ when the same property also has a by-reference put, which becomes the
        /// C# set. C# has no Let syntax, so this form is reached only by calling the method by
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void ISyrevanBoxVTable.let_ButtonPicture([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        /// <summary>
        /// ButtonPictureH carries the picture as an OLE_HANDLE held in a plain int, so unlike
        /// ButtonPicture the runtime does no reference counting on it.
        /// </summary>
        [ComAliasName("stdole.OLE_HANDLE")]
        extern int ISyrevanBoxVTable.ButtonPictureH
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("stdole.OLE_HANDLE")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("stdole.OLE_HANDLE")]
            set;
        }
        /// <summary>
        /// An enum-typed property: a value outside SyrevanBoxButtonStyleConstants still compiles
        /// when cast and is passed as its underlying integer.
        /// </summary>
        extern SyrevanBoxButtonStyleConstants ISyrevanBoxVTable.ButtonStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Read-only two-key indexer; in C# it is used as ((ISyrevanBoxVTable)box)[itemIndex,
        /// colNum], e.g. [3, 1] asks for the cell object of item 3 in column 1. ColNum is a short,
        /// so column numbers above 32767 cannot be expressed.
        /// </summary>
        extern SyrevanBoxCell ISyrevanBoxVTable.this[[In] int ItemIndex, [In] short ColNum]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Columns, DropDown, Edit, Headers, Items, RowColumnHeader and RowHeaders are get-only and
        /// return COM interface pointers; each returned wrapper keeps a reference on the COM object
        /// until it is released or collected.
        /// </summary>
        extern SyrevanBoxColumns ISyrevanBoxVTable.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern SyrevanBoxControlAlignConstants ISyrevanBoxVTable.ControlAlign { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Direct returns the control typed as ISyrevanBoxVTable, giving a reference on which these
        /// explicit members can be called without a cast.
        /// </summary>
        extern ISyrevanBoxVTable ISyrevanBoxVTable.Direct
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern SyrevanBoxDropDown ISyrevanBoxVTable.DropDown
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern SyrevanBoxEdit ISyrevanBoxVTable.Edit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern bool ISyrevanBoxVTable.Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISyrevanBoxVTable.ExtendedUI { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Font follows the ButtonPicture pattern: the set accessor is the by-reference put and
        /// let_Font the by-value put, both carrying an IFontDisp.
        /// </summary>
        extern stdole.IFontDisp ISyrevanBoxVTable.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set;
        }
        /// <summary>
        /// Explicit counterpart of the public let_Font, whose DispId -512 is the standard font id,
        /// so late-bound hosts reach the same setting by that well-known number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void ISyrevanBoxVTable.let_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        /// <summary>
        /// Read-only; the GDI+ load methods below are the calls whose use depends on this flag.
        /// </summary>
        extern bool ISyrevanBoxVTable.GDIPlusSupport { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// GridStyle, HasExpired, HorizontalExtent, HorizontalOffset, _FlatProperties, _PropFile
        /// and _OLEOLE carry FHidden, which hides them from type-library browsers and IntelliSense
        /// but does not block calls.
        /// </summary>
        extern SyrevanBoxGridStyleConstants ISyrevanBoxVTable.GridStyle { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern bool ISyrevanBoxVTable.HasExpired { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        extern SyrevanBoxHeaders ISyrevanBoxVTable.Headers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern int ISyrevanBoxVTable.HorizontalExtent { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern int ISyrevanBoxVTable.HorizontalOffset { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        /// <summary>
        /// hWnd and Window are both get-only ints; only hWnd is tagged as an OLE_HANDLE.
        /// </summary>
        [ComAliasName("stdole.OLE_HANDLE")]
        extern int ISyrevanBoxVTable.hWnd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("stdole.OLE_HANDLE")]
            get;
        }
        extern SyrevanBoxItems ISyrevanBoxVTable.Items
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// For a BStr return the runtime copies the string into a managed string and frees the
        /// BSTR, so the caller has nothing to release.
        /// </summary>
        extern string ISyrevanBoxVTable.License
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Explicit twin of the public Load with DispId 46; PropertiesLoaded is an out VARIANT, so
        /// it arrives as a boxed object whose runtime type depends on what the control writes into
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.Load([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [MarshalAs(UnmanagedType.Struct)] out object PropertiesLoaded, [In][MarshalAs(UnmanagedType.Interface)] IStream Stream);
        /// <summary>
        /// The returned IPictureDisp has the same type that ButtonPicture and MouseIcon accept, so
        /// a loaded picture can be assigned to either.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        extern stdole.IPictureDisp ISyrevanBoxVTable.LoadPicture([In][MarshalAs(UnmanagedType.BStr)] string FileURL);
        /// <summary>
        /// The LONG_PTR handle is carried as an int, and that same int is the value
        /// DeleteGDIPlusImage takes to remove the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        extern int ISyrevanBoxVTable.LoadGDIPlusImage([In][MarshalAs(UnmanagedType.BStr)] string Filename, bool UseEmbeddedColorManagement);
        /// <summary>
        /// ResourceHandle is an int module handle, and per the summary 0 limits lookup to the
        /// calling process's image. ResourceType and ResourceName are BSTRs, so resource names and
        /// types are always passed in string form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        extern int ISyrevanBoxVTable.LoadGDIPlusImageFromResource([In][ComAliasName("CytaRia.LONG_PTR")] int ResourceHandle, [In][MarshalAs(UnmanagedType.BStr)] string ResourceType, [In][MarshalAs(UnmanagedType.BStr)] string ResourceName);
        /// <summary>
        /// The handle is passed by value, so the caller's copy keeps its old number after the call
        /// and is not cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.DeleteGDIPlusImage([In][ComAliasName("CytaRia.LONG_PTR")] int pGDIPlusImage);
        /// <summary>
        /// MouseIcon pairs with let_MouseIcon the same way ButtonPicture pairs with
        /// let_ButtonPicture; the public let_MouseIcon uses the standard mouse-icon DispId -522.
        /// </summary>
        extern stdole.IPictureDisp ISyrevanBoxVTable.MouseIcon
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IPictureDisp")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IPictureDisp")]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void ISyrevanBoxVTable.let_MouseIcon([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        /// <summary>
        /// MousePointer takes a SyrevanMousePointerConstants value, an enum outside the SyrevanBox*
        /// family used by the other enum properties.
        /// </summary>
        extern SyrevanMousePointerConstants ISyrevanBoxVTable.MousePointer { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern SyrevanBoxOLEDragModeConstants ISyrevanBoxVTable.OLEDragMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern SyrevanBoxOLEDropModeConstants ISyrevanBoxVTable.OLEDropMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISyrevanBoxVTable.RightToLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern SyrevanBoxRowColumnHeader ISyrevanBoxVTable.RowColumnHeader
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern SyrevanBoxRowHeaders ISyrevanBoxVTable.RowHeaders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Unlike Load, which takes a stream in, Save returns an IStream through an out parameter,
        /// so the caller receives a stream object supplied by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.Save([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [In] bool Properties, [MarshalAs(UnmanagedType.Interface)] out IStream Stream);
        extern SyrevanBoxScrollbarsConstants ISyrevanBoxVTable.Scrollbars { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISyrevanBoxVTable.ScrollTips { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISyrevanBoxVTable.SmoothScroll { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern SyrevanBoxStyleConstants ISyrevanBoxVTable.Style { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// OLE_COLOR is held in a uint in COLORREF byte order, e.g. 0x000000FF puts 0xFF in the low
        /// byte, which reads as pure red; ToolTipForeColor below uses the same encoding.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR")]
        extern uint ISyrevanBoxVTable.ToolTipBackColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        [ComAliasName("stdole.OLE_COLOR")]
        extern uint ISyrevanBoxVTable.ToolTipForeColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        extern bool ISyrevanBoxVTable.UseThemes { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern SyrevanBoxVAlignConstants ISyrevanBoxVTable.VAlignStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern string ISyrevanBoxVTable.Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string ISyrevanBoxVTable._Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// WebLicense and _PropFile are the only string properties here with setters; the string is
        /// marshaled in as a BSTR that the runtime allocates for the call and frees afterwards.
        /// </summary>
        extern string ISyrevanBoxVTable.WebLicense
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        extern int ISyrevanBoxVTable.Window { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// _FlatProperties is a hidden bool with both get and set, like the visible bool switches
        /// above.
        /// </summary>
        extern bool ISyrevanBoxVTable._FlatProperties { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern string ISyrevanBoxVTable._PropFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// _OLEOLE has only a getter and returns a DataObject interface pointer wrapped by the
        /// runtime.
        /// </summary>
        extern DataObject ISyrevanBoxVTable._OLEOLE
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// These explicit methods have the same signatures as the public virtual ones above; calls
        /// through ISyrevanBoxVTable use them, calls through a SyrevanBoxClass reference use the
        /// public ones, and both end in the COM object. The public AboutBox carries the standard
        /// about-box DispId -552.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.AboutBox();
        /// <summary>
        /// Takes no arguments and returns nothing, so any result of cancelling can only be seen
        /// through the control's state or events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.CancelMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.OLEDrag();
        /// <summary>
        /// MaxScan is a plain int; no managed code checks it, so negative values reach the control
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void ISyrevanBoxVTable.RecalcHorizontalExtent([In] int MaxScan);
        /// <summary>
        /// The public Refresh carries the standard refresh DispId -550, so a late-bound host
        /// calling that id reaches this same COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.Refresh();
        /// <summary>
        /// The value is boxed, so a numeric result needs an unboxing cast to its exact type, e.g.
        /// (int)value throws if the control returned a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object ISyrevanBoxVTable._getparm([In] int argNum);
        /// <summary>
        /// Data is converted to a VARIANT, so passing a null object sends an empty variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void ISyrevanBoxVTable._setparm([In] int argNum, [In][MarshalAs(UnmanagedType.Struct)] object Data);
    }
}
