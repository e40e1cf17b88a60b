/*
 * Declares the managed view of a COM control's dual interface, so .NET code can read and set the
 * control's properties and call its methods through the runtime's COM interop layer. No member has
 * a managed body: InternalCall with MethodCodeType.Runtime makes the runtime forward each call
 * across COM, and each DispId gives the dispatch id used when the call goes through IDispatch.
 * Properties such as Columns, Headers, Items, DropDown and Edit return further COM interfaces
 * marshaled as interface pointers, so callers reach those parts of the control from here. Because
 * this is a ComImport interface, the order of its members fixes the vtable slots the runtime
 * calls, so members cannot be reordered freely.
 */
namespace SyrevanBoxLib30
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #pragma warning disable 1591

    /// <summary>
    /// TypeLibType 0x10c0 combines the FDispatchable, FNonExtensible and FDual flags, so the
    /// interface is reachable both by vtable and by IDispatch; the Guid must match the interface id
    /// the COM object answers in QueryInterface, or a cast to this interface fails.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("7b7f1f54-174f-4204-9014-6f9f3fd14759")]
    public interface ISyrevanBoxVTable : ISyrevanBox
    {
        /// <summary>
        /// Negative DispIds such as -520 here are ids that OLE reserves for stock control
        /// properties; the id is repeated on each accessor because the getter and the setter are
        /// separate COM entries.
        /// </summary>
        [DispId(-520)]
        short Appearance { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(-520)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(-520)] set; }
        [DispId(-504)]
        short BorderStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-504)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-504)] set; }
        [DispId(0x29)]
        int CustomCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)] set; }
        [DispId(1)]
        bool BulkUpdate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] set; }
        /// <summary>
        /// IndexerName("Cell") turns this two-argument read-only property into a C# indexer, so
        /// callers write box[itemIndex, colNum] while reflection and other languages see the name
        /// Cell; ColNum is a 16-bit short, so an int column number must be narrowed by the caller.
        /// </summary>
        [DispId(2), IndexerName("Cell")]
        SyrevanBoxCell this[[In] int ItemIndex, [In] short ColNum] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// C# cannot declare a property that takes a parameter, so get_Column appears as a
        /// SpecialName method that returns the column for ColNum; get_Header and get_Item below
        /// follow the same pattern.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxColumn get_Column([In] short ColNum);
        [DispId(5)]
        SyrevanBoxColumns Columns { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        SyrevanBoxControlAlignConstants ControlAlign { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] set; }
        /// <summary>
        /// Direct is typed as this interface itself, so a caller gets a vtable-bound
        /// ISyrevanBoxVTable reference from the control without a cast.
        /// </summary>
        [DispId(8)]
        ISyrevanBoxVTable Direct { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        SyrevanBoxDropDown DropDown { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        SyrevanBoxEdit Edit { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(-514)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-514)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-514)] set; }
        [DispId(10)]
        bool ExtendedUI { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] set; }
        /// <summary>
        /// Font has no property-level DispId, only -512 on each accessor; both accessors marshal
        /// stdole.IFontDisp as an interface pointer, and ComAliasName records the type-library name
        /// of that type.
        /// </summary>
        stdole.IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-512)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-512)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; }
        /// <summary>
        /// let_Font shares DispId -512 with the Font setter and is the second put entry for that
        /// property, so both the by-value and the by-reference put forms of COM stay callable;
        /// MouseIcon and let_MouseIcon follow the same pairing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        [DispId(11)]
        SyrevanBoxGridStyleConstants GridStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] set; }
        /// <summary>
        /// TypeLibFunc 0x40 is the FHidden flag, so this read-only getter is hidden from object
        /// browsers but can still be called.
        /// </summary>
        [DispId(12)]
        bool HasExpired { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(12)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(13)]
        SyrevanBoxHeader get_Header([In] short ColNum);
        [DispId(14)]
        SyrevanBoxHeaders Headers { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(15)]
        int HorizontalExtent { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x10)]
        int HorizontalOffset { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxItem get_Item([In] int ItemIndex);
        /// <summary>
        /// get__item takes the same ItemIndex as get_Item, but it carries DispId 0, the
        /// default-member id, so late-bound callers that index the control directly land here,
        /// while get_Item answers to 0x11.
        /// </summary>
        [DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanBoxItem get__item([In] int ItemIndex);
        [DispId(0x12)]
        SyrevanBoxItems Items { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// License, Version and _Version come back as BSTRs and are converted to System.String by
        /// the marshaler.
        /// </summary>
        [DispId(0x13)]
        string License { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)] get; }
        stdole.IPictureDisp MouseIcon { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-522)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-522)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-522)]
        void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        [DispId(-521)]
        SyrevanMousePointerConstants MousePointer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-521)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-521)] set; }
        [DispId(0x14)]
        SyrevanBoxOLEDragModeConstants OLEDragMode { [DispId(0x14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x14)] set; }
        [DispId(0x15)]
        SyrevanBoxOLEDropModeConstants OLEDropMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)] get; [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x21)]
        bool RightToLeft { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)] set; }
        [DispId(0x16)]
        SyrevanBoxRowColumnHeader RowColumnHeader { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x17)]
        SyrevanBoxRowHeaders RowHeaders { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(-535)]
        SyrevanBoxScrollbarsConstants Scrollbars { [DispId(-535), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-535)] [param: In] set; }
        [DispId(0x28)]
        bool ScrollTips { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x28)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x28)] set; }
        [DispId(0x19)]
        SyrevanBoxStyleConstants Style { [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// OLE_COLOR is a 32-bit unsigned value, so both tooltip colors are typed uint; a
        /// System.Drawing.Color needs an OLE color conversion and a cast to uint before it is
        /// assigned.
        /// </summary>
        [DispId(0x26), ComAliasName("stdole.OLE_COLOR")]
        uint ToolTipBackColor { [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(0x27), ComAliasName("stdole.OLE_COLOR")]
        uint ToolTipForeColor { [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(0x1f)]
        bool UseThemes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)] set; }
        [DispId(0x1a)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x20)]
        string _Version { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1b)]
        int Window { [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x1d)]
        bool _FlatProperties { [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// _PropFile is the only string property here with a setter, and the value it is given is
        /// marshaled in as a BSTR.
        /// </summary>
        [DispId(0x1e)]
        string _PropFile { [DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Like HasExpired, this getter is hidden by the 0x40 FHidden flag; the DataObject it
        /// returns is marshaled as an interface pointer.
        /// </summary>
        [DispId(0x1c)]
        DataObject _OLEOLE { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// -552 and -550 are the standard DispIds for AboutBox and Refresh, so containers that
        /// invoke these stock methods by id reach these members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        void CancelMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        void OLEDrag();
        /// <summary>
        /// MaxScan is a 32-bit int with no managed range check, so whatever value the caller passes
        /// goes straight to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        void RecalcHorizontalExtent([In] int MaxScan);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-550)]
        void Refresh();
    }
}
