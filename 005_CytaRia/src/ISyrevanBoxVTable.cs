/*
 * Declares a COM interface that the runtime binds, by its GUID, to a native object, so managed
 * code can reach that object's properties and methods. Every member is an InternalCall stub with
 * no managed body, and the runtime forwards each call through COM interop. Because the interface
 * is dual, a caller reaches a member either through its vtable slot, which follows the order of
 * declaration here, or through IDispatch by its DispId. Object-valued properties and getters
 * return further COM interfaces, and Load and Save move state through file names, stream names or
 * IStream pointers.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this GUID makes the runtime treat the interface as the COM interface with
    /// that identifier. With no InterfaceType attribute, a ComImport interface is dual, so its
    /// vtable starts after the IUnknown and IDispatch slots and then follows these members in
    /// declaration order. Inserting, removing or reordering any member or accessor shifts every
    /// later slot and sends calls to the wrong native function. The TypeLibType flags only record
    /// how a type library describes the interface; the runtime does not act on them.
    /// </summary>
    [ComImport, Guid("AD9B5C54-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISyrevanBoxVTable : ISyrevanBox
    {
        /// <summary>
        /// The same DispId 55 is repeated on the property and on both accessors, so a late-bound
        /// get or put by that id reaches the same native member as the two vtable slots. On a COM
        /// interface, a bool marshals as VARIANT_BOOL by default, so the native side sees -1 or 0
        /// rather than a 4-byte BOOL.
        /// </summary>
        [DispId(55)]
        bool AlignSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
            [param: In]
            set;
        }

        /// <summary>
        /// Negative DispIds are OLE stock dispatch ids. -520 here, and -504, -514, -512, -515,
        /// -521, -522, -550 and -552 below, are the stock ids for Appearance, BorderStyle, Enabled,
        /// Font, hWnd, MousePointer, MouseIcon, Refresh and AboutBox.
        /// </summary>
        [DispId(-520)]
        short Appearance
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-520)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-520)]
            [param: In]
            set;
        }

        [DispId(52)]
        bool AutoRespond
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
            [param: In]
            set;
        }

        [DispId(-504)]
        short BorderStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-504)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-504)]
            [param: In]
            set;
        }

        [DispId(41)]
        int CustomCode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
            [param: In]
            set;
        }

        [DispId(1)]
        bool BulkUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [param: In]
            set;
        }

        /// <summary>
        /// Here DispId 49 sits only on the accessors, not on the property itself. Both accessors
        /// marshal the picture as a COM interface pointer, and ComAliasName only records the stdole
        /// type name for tools.
        /// </summary>
        stdole.IPictureDisp ButtonPicture
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
            [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
            [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
            set;
        }

        /// <summary>
        /// A second assignment entry for DispId 49 besides the ButtonPicture setter. In this
        /// pattern the set accessor is the put-by-reference form and the let_ method is the plain
        /// put form. Each holds its own vtable slot, so neither can be dropped or moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(49)]
        void let_ButtonPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

        /// <summary>
        /// The OLE_HANDLE alias is carried as a 32-bit int, so the handle passes through as a plain
        /// integer, not as a managed handle type.
        /// </summary>
        [ComAliasName("stdole.OLE_HANDLE"), DispId(50)]
        int ButtonPictureH
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
            [return: ComAliasName("stdole.OLE_HANDLE")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
            [param: In, ComAliasName("stdole.OLE_HANDLE")]
            set;
        }

        [DispId(51)]
        SyrevanBoxButtonStyleConstants ButtonStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
            [param: In]
            set;
        }

        /// <summary>
        /// IndexerName("Cell") gives this two-argument indexer the member name Cell, with the
        /// getter get_Cell, while C# reads it as box[itemIndex, colNum]. It is read-only. The
        /// column number is a short, so an int argument needs a cast.
        /// </summary>
        [IndexerName("Cell"), DispId(2)]
        SyrevanBoxCell this[[In] int ItemIndex, [In] short ColNum]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// All indexers of a C# type share one name, here Cell. So named parameterised getters such
        /// as get_Column, get_Header and get_Item are declared as plain SpecialName methods and are
        /// called with explicit get_ syntax.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxColumn get_Column([In] short ColNum);

        [DispId(5)]
        SyrevanBoxColumns Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(6)]
        SyrevanBoxControlAlignConstants ControlAlign
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [param: In]
            set;
        }

        /// <summary>
        /// The getter returns a reference typed as this same interface.
        /// </summary>
        [DispId(8)]
        ISyrevanBoxVTable Direct
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(7)]
        SyrevanBoxDropDown DropDown
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(9)]
        SyrevanBoxEdit Edit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(-514)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-514)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-514)]
            [param: In]
            set;
        }

        [DispId(10)]
        bool ExtendedUI
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [param: In]
            set;
        }

        /// <summary>
        /// Font uses the stock id -512. As with ButtonPicture, the setter and the separate let_Font
        /// entry below each occupy their own vtable slot.
        /// </summary>
        stdole.IFontDisp Font
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-512)]
            [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-512)]
            [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

        [DispId(56)]
        bool GDIPlusSupport
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(56)]
            get;
        }

        [DispId(11)]
        SyrevanBoxGridStyleConstants GridStyle
        {
            // TypeLibFunc FHidden only hides an accessor from object browsers; the member stays
            // callable and still holds its vtable slot, so it must stay in place.
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        [DispId(12)]
        bool HasExpired
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(12)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxHeader get_Header([In] short ColNum);

        [DispId(14)]
        SyrevanBoxHeaders Headers
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(15)]
        int HorizontalExtent
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(15)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(15)]
            [param: In]
            set;
        }

        [DispId(16)]
        int HorizontalOffset
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// The stock hWnd id -515 returns the window handle as a 32-bit OLE_HANDLE int and has no
        /// setter.
        /// </summary>
        [DispId(-515), ComAliasName("stdole.OLE_HANDLE")]
        int hWnd
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-515)]
            [return: ComAliasName("stdole.OLE_HANDLE")]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxItem get_Item([In] int ItemIndex);

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so a late-bound call on the object with
        /// only an item index resolves here. get_Item at DispId 17 takes the same int argument
        /// under its own id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxItem get__item([In] int ItemIndex);

        [DispId(18)]
        SyrevanBoxItems Items
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(19)]
        string License
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Strings go out as BSTRs, and Format as the enum's underlying integer. PropertiesLoaded
        /// is an out VARIANT that arrives as a boxed object, since UnmanagedType.Struct on object
        /// means VARIANT. No member uses PreserveSig, so a failure HRESULT from this or any other
        /// call is thrown as a managed exception, not returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [MarshalAs(UnmanagedType.Struct)] out object PropertiesLoaded, [In, MarshalAs(UnmanagedType.Interface)] IStream Stream);

        /// <summary>
        /// The returned IPictureDisp has the same type that the ButtonPicture and MouseIcon setters
        /// take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(47)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
        stdole.IPictureDisp LoadPicture([In, MarshalAs(UnmanagedType.BStr)] string FileURL);

        /// <summary>
        /// The return value carries the same LONG_PTR alias that DeleteGDIPlusImage accepts, so
        /// that value is the one to pass back there. Here the alias maps to a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        int LoadGDIPlusImage([In, MarshalAs(UnmanagedType.BStr)] string Filename, bool UseEmbeddedColorManagement);

        /// <summary>
        /// The resource handle carries the same LONG_PTR alias and travels as an int. The type and
        /// name are passed as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(58)]
        [return: ComAliasName("CytaRia.LONG_PTR")]
        int LoadGDIPlusImageFromResource([In, ComAliasName("CytaRia.LONG_PTR")] int ResourceHandle, [In, MarshalAs(UnmanagedType.BStr)] string ResourceType, [In, MarshalAs(UnmanagedType.BStr)] string ResourceName);

        /// <summary>
        /// The argument is a value of the kind returned by LoadGDIPlusImage or
        /// LoadGDIPlusImageFromResource.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
        void DeleteGDIPlusImage([In, ComAliasName("CytaRia.LONG_PTR")] int pGDIPlusImage);

        stdole.IPictureDisp MouseIcon
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-522)]
            [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-522)]
            [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(-522)]
        void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

        [DispId(-521)]
        SyrevanMousePointerConstants MousePointer
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-521)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-521)]
            [param: In]
            set;
        }

        [DispId(20)]
        SyrevanBoxOLEDragModeConstants OLEDragMode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            [param: In]
            set;
        }

        [DispId(21)]
        SyrevanBoxOLEDropModeConstants OLEDropMode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            [param: In]
            set;
        }

        [DispId(33)]
        bool RightToLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
            [param: In]
            set;
        }

        [DispId(22)]
        SyrevanBoxRowColumnHeader RowColumnHeader
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(23)]
        SyrevanBoxRowHeaders RowHeaders
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Save mirrors Load, with Properties passed in as a flag. Stream is an out interface
        /// pointer that the native side fills; the runtime wraps it in a runtime callable wrapper,
        /// whose COM reference is released when the wrapper is collected or explicitly released.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.BStr)] string StreamName, [In] SyrevanBoxSaveFormatConstants Format, [In] bool Properties, [MarshalAs(UnmanagedType.Interface)] out IStream Stream);

        [DispId(-535)]
        SyrevanBoxScrollbarsConstants Scrollbars
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-535)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-535)]
            [param: In]
            set;
        }

        [DispId(40)]
        bool ScrollTips
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
            [param: In]
            set;
        }

        [DispId(54)]
        bool SmoothScroll
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
            [param: In]
            set;
        }

        [DispId(25)]
        SyrevanBoxStyleConstants Style
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            [param: In]
            set;
        }

        /// <summary>
        /// The OLE_COLOR alias travels as a uint and passes unchanged, with no conversion to or
        /// from System.Drawing.Color.
        /// </summary>
        [DispId(38), ComAliasName("stdole.OLE_COLOR")]
        uint ToolTipBackColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
            [param: In, ComAliasName("stdole.OLE_COLOR")]
            set;
        }

        [ComAliasName("stdole.OLE_COLOR"), DispId(39)]
        uint ToolTipForeColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
            [param: In, ComAliasName("stdole.OLE_COLOR")]
            set;
        }

        [DispId(31)]
        bool UseThemes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            [param: In]
            set;
        }

        [DispId(53)]
        SyrevanBoxVAlignConstants VAlignStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
            [param: In]
            set;
        }

        /// <summary>
        /// Version and _Version have separate DispIds 26 and 32. Both are read-only, and each
        /// returned BSTR becomes a managed string.
        /// </summary>
        [DispId(26)]
        string Version
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(32)]
        string _Version
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(43)]
        string WebLicense
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(43)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(43)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(27)]
        int Window
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
            get;
        }

        /// <summary>
        /// These hidden members keep their own slots between Window and _OLEOLE. Their positions
        /// matter for the vtable even though browsers do not list them.
        /// </summary>
        [DispId(29)]
        bool _FlatProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(29), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(29)]
            [param: In]
            set;
        }

        [DispId(30)]
        string _PropFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(30)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(30)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// _OLEOLE is hidden and read-only. It returns the DataObject marshalled as a COM interface
        /// pointer.
        /// </summary>
        [DispId(28)]
        DataObject _OLEOLE
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(28)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// AboutBox uses the stock id -552 and Refresh uses -550. Like CancelMode and OLEDrag, they
        /// take no arguments and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        void CancelMode();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
        void OLEDrag();

        /// <summary>
        /// RecalcHorizontalExtent is hidden and takes a single int, MaxScan. It sits beside
        /// HorizontalExtent and HorizontalOffset, which are also hidden int properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(37)]
        void RecalcHorizontalExtent([In] int MaxScan);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-550)]
        void Refresh();

        /// <summary>
        /// _getparm returns a VARIANT, boxed as object, for an int argNum. _setparm below takes the
        /// same int with a VARIANT argument under DispId 45, and both are hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(44), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _getparm([In] int argNum);

        /// <summary>
        /// Data is marshalled as a VARIANT, so the native side receives whatever variant type the
        /// boxed value maps to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(45), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _setparm([In] int argNum, [In, MarshalAs(UnmanagedType.Struct)] object Data);
    }
}
