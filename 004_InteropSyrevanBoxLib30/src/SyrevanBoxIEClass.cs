/*
 * Declares managed wrappers for two COM classes of a native control library, so .NET code can
 * create the control and call into it. Every member is extern, so no managed code runs: the
 * runtime's COM interop layer forwards each call to the native object. SyrevanBoxIEClass puts the
 * control's surface together from five interfaces. Public DispId-tagged methods carry the calls
 * that take arguments or perform actions, and explicit ISyrevanBoxVTable implementations carry the
 * plain properties, so which member runs depends on the static type of the reference used. Getters
 * such as get_Item hand back SyrevanBoxItem references, and the item's COM class is declared below
 * as SyrevanBoxItemClass.
 */
namespace SyrevanBoxLib30 {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The numeric TypeLibType value records type library flags. The Guid is the CLSID, so new
    /// SyrevanBoxIEClass() asks COM to create the object registered under it and throws a
    /// COMException when none is registered. The source-interfaces string is a null-delimited list,
    /// here holding a single name, that tells the interop layer which interface to connect to when
    /// a handler is added to an _ISyrevanBoxEventsIE_Event event. ClassInterfaceType.None stops the
    /// runtime from generating a class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F72-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SyrevanBoxLib30._ISyrevanBoxEventsIE\x00\x00")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class SyrevanBoxIEClass : ISyrevanBox, SyrevanBoxIE, _ISyrevanBoxEventsIE_Event, ISyrevanBoxVTable, ISyrevanBoxIE {
        
        // Property get() returning SyrevanBoxColumn
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SyrevanBoxColumn get_Column([System.Runtime.InteropServices.InAttribute()] short ColNum);
        
        // Property let(Font)
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        
        // Property get() returning SyrevanBoxHeader
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SyrevanBoxHeader get_Header([System.Runtime.InteropServices.InAttribute()] short ColNum);
        
        // Property get() returning SyrevanBoxItem
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SyrevanBoxItem get_Item([System.Runtime.InteropServices.InAttribute()] int ItemIndex);
        
        // Property get() returning SyrevanBoxItem
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SyrevanBoxItem get__item([System.Runtime.InteropServices.InAttribute()] int ItemIndex);
        
        // Property let(MouseIcon)
        [System.Runtime.InteropServices.DispIdAttribute(-522)]
        public virtual extern void let_MouseIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        /// <summary>
        /// This and the other negative DispIds in the class fall in the range OLE reserves for
        /// standard members. The argument-taking getters above are methods rather than C#
        /// properties because C# cannot declare named properties with parameters. get__item at
        /// DispId 0 is the default member, so a late-bound call with no member name reaches it,
        /// while get_Item at DispId 17 takes the same index and returns the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Calls on a SyrevanBoxIEClass reference land on this public method, while the explicit
        /// ISyrevanBoxVTable member of the same name further down serves calls made through that
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void CancelMode();
        
        /// <summary>
        /// OLEDrag takes no parameters, so what is dragged is decided entirely by the native
        /// control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void OLEDrag();
        
        /// <summary>
        /// MaxScan is passed by value, and any range check happens in the native control. A failure
        /// HRESULT from the call surfaces in .NET as an exception rather than a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern void RecalcHorizontalExtent([System.Runtime.InteropServices.InAttribute()] int MaxScan);
        
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        public virtual extern void Refresh();
        
        // Property get() returning short
        // Property let(short)
        extern short ISyrevanBoxVTable.Appearance {
            // short matches the 16-bit integer in the type library, and values the control rejects
            // are reported by the native side, not checked here.
            get;
            // [In] on the setter value marks it one-way: the control reads it and nothing is
            // copied back to the caller.
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning short
        // Property let(short)
        extern short ISyrevanBoxVTable.BorderStyle {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning int
        // Property let(int)
        extern int ISyrevanBoxVTable.CustomCode {
            // A COM long is 32 bits wide, which is why this maps to a C# int and not the 64-bit C#
            // long.
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable.BulkUpdate {
            // VARIANT_BOOL is a 16-bit value where true is -1 and false is 0. The marshaler
            // converts it to and from a C# bool, so callers never see the -1.
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning SyrevanBoxCell
        extern SyrevanBoxCell ISyrevanBoxVTable.this[[System.Runtime.InteropServices.InAttribute()] int ItemIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum] {
            // This two-argument indexer is reachable only through an ISyrevanBoxVTable reference.
            // For example, ((ISyrevanBoxVTable)box)[3, 1] asks for the cell at item index 3,
            // column 1. Index numbering and the handling of out-of-range values belong to the
            // native control.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning SyrevanBoxColumns
        extern SyrevanBoxColumns ISyrevanBoxVTable.Columns {
            // The collection comes back as an interface pointer wrapped by the runtime, and the
            // wrapper holds a COM reference until it is collected or released with
            // Marshal.ReleaseComObject.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning SyrevanBoxControlAlignConstants
        // Property let(SyrevanBoxControlAlignConstants)
        extern SyrevanBoxControlAlignConstants ISyrevanBoxVTable.ControlAlign {
            // Enum-typed properties travel as their underlying integer, so an arbitrary integer
            // cast to SyrevanBoxControlAlignConstants compiles and reaches the control unchanged.
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning ISyrevanBoxVTable
        extern ISyrevanBoxVTable ISyrevanBoxVTable.Direct {
            // Direct returns another ISyrevanBoxVTable reference obtained from the native object,
            // the same interface type this property is declared on.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning SyrevanBoxDropDown
        extern SyrevanBoxDropDown ISyrevanBoxVTable.DropDown {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning SyrevanBoxEdit
        extern SyrevanBoxEdit ISyrevanBoxVTable.Edit {
            // Like DropDown, Edit has only a getter: the object is obtained from the control, and
            // changes go through the returned interface rather than by assigning a new one.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable.Enabled {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable.ExtendedUI {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning stdole.IFontDisp
        // Property put(stdole.IFontDisp)
        extern stdole.IFontDisp ISyrevanBoxVTable.Font {
            // Font has a get/set pair here and a separate let_Font method below. The comments
            // label these as distinct put and let entries in the type library, and each calls its
            // own entry.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
            get;
            // The font goes over as an interface pointer. Assigning null sends a null pointer, and
            // what that does is decided by the native control.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
            set;
        }
        
        // Property let(stdole.IFontDisp)
        extern void ISyrevanBoxVTable.let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        
        // Property get() returning SyrevanBoxGridStyleConstants
        // Property let(SyrevanBoxGridStyleConstants)
        extern SyrevanBoxGridStyleConstants ISyrevanBoxVTable.GridStyle {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning VARIANT_BOOL
        extern bool ISyrevanBoxVTable.HasExpired {
            // The numeric TypeLibFunc value is type library metadata on this getter and does not
            // change how C# code calls it.
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            get;
        }
        
        // Property get() returning SyrevanBoxHeaders
        extern SyrevanBoxHeaders ISyrevanBoxVTable.Headers {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning int
        // Property let(int)
        extern int ISyrevanBoxVTable.HorizontalExtent {
            // HorizontalExtent and HorizontalOffset are 32-bit ints whose units and limits are set
            // by the native control.
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning int
        // Property let(int)
        extern int ISyrevanBoxVTable.HorizontalOffset {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning SyrevanBoxItems
        extern SyrevanBoxItems ISyrevanBoxVTable.Items {
            // Items returns the whole collection, while get_Item near the top of the class reaches
            // a single item by index without going through it.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning BSTR
        extern string ISyrevanBoxVTable.License {
            // BStr marshaling turns the returned BSTR into a managed string and frees the native
            // one, and a null BSTR arrives as null.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        // Property get() returning stdole.IPictureDisp
        // Property put(stdole.IPictureDisp)
        extern stdole.IPictureDisp ISyrevanBoxVTable.MouseIcon {
            // MouseIcon has the same layout as Font: a get/put pair here plus a separate
            // let_MouseIcon method below, each mapped to its own type library entry.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")]
            set;
        }
        
        // Property let(stdole.IPictureDisp)
        extern void ISyrevanBoxVTable.let_MouseIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        // Property get() returning SyrevanMousePointerConstants
        // Property let(SyrevanMousePointerConstants)
        extern SyrevanMousePointerConstants ISyrevanBoxVTable.MousePointer {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning SyrevanBoxOLEDragModeConstants
        // Property let(SyrevanBoxOLEDragModeConstants)
        extern SyrevanBoxOLEDragModeConstants ISyrevanBoxVTable.OLEDragMode {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning SyrevanBoxOLEDropModeConstants
        // Property let(SyrevanBoxOLEDropModeConstants)
        extern SyrevanBoxOLEDropModeConstants ISyrevanBoxVTable.OLEDropMode {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable.RightToLeft {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning SyrevanBoxRowColumnHeader
        extern SyrevanBoxRowColumnHeader ISyrevanBoxVTable.RowColumnHeader {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning SyrevanBoxRowHeaders
        extern SyrevanBoxRowHeaders ISyrevanBoxVTable.RowHeaders {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Property get() returning SyrevanBoxScrollbarsConstants
        // Property let(SyrevanBoxScrollbarsConstants)
        extern SyrevanBoxScrollbarsConstants ISyrevanBoxVTable.Scrollbars {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable.ScrollTips {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning SyrevanBoxStyleConstants
        // Property let(SyrevanBoxStyleConstants)
        extern SyrevanBoxStyleConstants ISyrevanBoxVTable.Style {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning OLE_COLOR
        // Property let(OLE_COLOR)
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        extern uint ISyrevanBoxVTable.ToolTipBackColor {
            // OLE_COLOR is carried as a 32-bit uint. For a plain RGB colour the low three bytes
            // hold red, green and blue, so pure red is 0x000000FF and pure blue is 0x00FF0000. A
            // value whose high byte is 0x80 names a system colour by index instead.
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        // Property get() returning OLE_COLOR
        // Property let(OLE_COLOR)
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        extern uint ISyrevanBoxVTable.ToolTipForeColor {
            // ToolTipForeColor uses the same layout. System.Drawing.ColorTranslator.ToOle and
            // FromOle convert to and from Color, but they work with int, so a cast to or from uint
            // is needed.
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable.UseThemes {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning BSTR
        extern string ISyrevanBoxVTable.Version {
            // Version and _Version are separate type library entries of the same string type, and
            // the code gives no ground to assume they return the same text.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        // Property get() returning BSTR
        extern string ISyrevanBoxVTable._Version {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        // Property get() returning long
        extern int ISyrevanBoxVTable.Window {
            // The type library's long is 32 bits, so the value arrives as a C# int.
            get;
        }
        
        // Property get() returning VARIANT_BOOL
        // Property let(VARIANT_BOOL)
        extern bool ISyrevanBoxVTable._FlatProperties {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Property get() returning BSTR
        // Property let(BSTR)
        extern string ISyrevanBoxVTable._PropFile {
            // A string assigned here is sent as a BSTR that the marshaler allocates for the call
            // and releases afterwards, and a null string goes over as a null BSTR.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        // Property get() returning DataObject
        extern DataObject ISyrevanBoxVTable._OLEOLE {
            // Returns a DataObject interface from the control, and carries the same numeric
            // TypeLibFunc value as HasExpired.
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The five methods from here down repeat the public AboutBox, CancelMode, OLEDrag,
        /// RecalcHorizontalExtent and Refresh as explicit ISyrevanBoxVTable members. Calls through
        /// an ISyrevanBoxVTable reference land here, and calls through the class type land on the
        /// public versions.
        /// </summary>
        extern void ISyrevanBoxVTable.AboutBox();
        
        extern void ISyrevanBoxVTable.CancelMode();
        
        extern void ISyrevanBoxVTable.OLEDrag();
        
        /// <summary>
        /// MaxScan gets the same one-way [In] marshaling as in the public method, so both routes
        /// pass the integer unchanged.
        /// </summary>
        extern void ISyrevanBoxVTable.RecalcHorizontalExtent([System.Runtime.InteropServices.InAttribute()] int MaxScan);
        
        extern void ISyrevanBoxVTable.Refresh();
    }
    
    /// <summary>
    /// Wraps the item COM class under its own CLSID. Unlike SyrevanBoxIEClass it names no event
    /// source, so no events can be hooked on it. Like the control class it uses
    /// ClassInterfaceType.None and has only extern members, each forwarded to the native item.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F5B-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class SyrevanBoxItemClass : ISyrevanBoxItem, SyrevanBoxItem {
        
        // Property get() returning long
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int get_DependentCount([System.Runtime.InteropServices.InAttribute()] bool Depth);
        
        // Property let(LabelPicture)
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void let_LabelPicture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        // Property let(Picture)
        [System.Runtime.InteropServices.DispIdAttribute(-523)]
        public virtual extern void let_Picture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        /// <summary>
        /// get_DependentCount above returns a 32-bit count given a bool Depth argument, but this
        /// method takes no arguments, so the native item alone decides what is deleted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void DeleteDependents();
        
        /// <summary>
        /// GetPosition, GetPositionV and GetPositionPix each report left, top, width and height, as
        /// floats here, VARIANTs boxed as object, and ints respectively. The values are written by
        /// the native side and copied into the caller's variables after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        /// <summary>
        /// UnmanagedType.Struct maps each object out parameter to a VARIANT, so callers get boxed
        /// values whose type the native item chooses. Convert with Convert.ToSingle or similar
        /// rather than a direct unbox cast: a boxed double, for example, cannot be unboxed straight
        /// to float.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void GetPositionV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        /// <summary>
        /// Unlike GetPosition, this variant hands back four 32-bit ints rather than floats.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        /// <summary>
        /// Takes no arguments and returns nothing, and a failure on the native side reaches the
        /// caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void MakeVisible();
    }
}
