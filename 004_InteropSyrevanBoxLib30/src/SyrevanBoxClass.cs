/*
 * Exposes the box control's COM coclass to managed code: the runtime creates the component by its
 * CLSID, and each extern InternalCall member forwards to the COM object. The public members carry
 * DispIds and go through the dispatch interfaces. Every property is an explicit ISyrevanBoxVTable
 * member that carries no DispId and can be reached only through a cast to that interface.
 * AboutBox, CancelMode, OLEDrag, RecalcHorizontalExtent and Refresh appear in both forms. Events
 * surface through _ISyrevanBoxEvents_Event, and columns, headers, items and cells come back as
 * interface references.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyrevanBoxLib30
{
    /// <summary>
    /// FCanCreate and FControl mark the coclass as creatable and as a control. ComSourceInterfaces
    /// takes null-separated interface names closed by a double null; here it names only
    /// _ISyrevanBoxEvents as the event source.
    /// </summary>
    [ComImport]
    [Guid("7B7F1F4A-174F-4204-9014-6F9F3FD14759")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SyrevanBoxLib30._ISyrevanBoxEvents\0\0")]
    public class SyrevanBoxClass : ISyrevanBox, SyrevanBox, _ISyrevanBoxEvents_Event, ISyrevanBoxVTable
    {
        /// <summary>
        /// ColNum is a 16-bit short, so column numbers above 32767 cannot be passed; the column
        /// comes back as a SyrevanBoxColumn interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxColumn get_Column([In] short ColNum);

        /// <summary>
        /// -512 is the standard OLE dispatch ID for a Font property. SpecialName flags let_Font as
        /// an accessor paired with Font rather than a plain method; it puts a font object
        /// separately from the Font setter on ISyrevanBoxVTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxHeader get_Header([In] short ColNum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxItem get_Item([In] int ItemIndex);

        /// <summary>
        /// DispId 0 makes this the default member, so a late-bound call that indexes the control
        /// object directly, such as box(5), reaches get__item with ItemIndex 5. get_Item at DispId
        /// 17 takes the same int argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanBoxItem get__item([In] int ItemIndex);

        /// <summary>
        /// -522 is the standard OLE dispatch ID for MouseIcon. As with let_Font, this puts the
        /// picture separately from the MouseIcon setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-522)]
        public virtual extern void let_MouseIcon([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

        /// <summary>
        /// -552 is the standard dispatch ID for an AboutBox method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void CancelMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void OLEDrag();

        /// <summary>
        /// MaxScan is passed to the component unchanged; an explicit ISyrevanBoxVTable version with
        /// the same signature appears further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern void RecalcHorizontalExtent([In] int MaxScan);

        /// <summary>
        /// -550 is the standard dispatch ID for Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-550)]
        public virtual extern void Refresh();

        /// <summary>
        /// Explicit interface implementations like this one can be called only after the object is
        /// cast to ISyrevanBoxVTable. Each accessor is an extern InternalCall forwarded through
        /// that interface.
        /// </summary>
        extern short ISyrevanBoxVTable.Appearance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short ISyrevanBoxVTable.BorderStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int ISyrevanBoxVTable.CustomCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool ISyrevanBoxVTable.BulkUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Two-argument indexer available only through ISyrevanBoxVTable. ItemIndex is an int and
        /// ColNum a short, matching get_Item and get_Column, and the result is the SyrevanBoxCell
        /// for that item index and column number.
        /// </summary>
        extern SyrevanBoxCell ISyrevanBoxVTable.this[[In] int ItemIndex, [In] short ColNum]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern SyrevanBoxColumns ISyrevanBoxVTable.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Typed as SyrevanBoxControlAlignConstants, so only 0 to 2 are named. A cast int outside
        /// that range still reaches the component as its raw value.
        /// </summary>
        extern SyrevanBoxControlAlignConstants ISyrevanBoxVTable.ControlAlign
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only property that yields an ISyrevanBoxVTable reference, so the vtable members can
        /// be reached from the returned value without a cast.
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

        extern bool ISyrevanBoxVTable.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool ISyrevanBoxVTable.ExtendedUI
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Getter and setter both marshal the font as an IFontDisp interface pointer; let_Font
        /// below is a separate put on the same interface.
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
        /// Explicit counterpart of the public let_Font. It carries no DispId and is reached only
        /// through ISyrevanBoxVTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void ISyrevanBoxVTable.let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

        extern SyrevanBoxGridStyleConstants ISyrevanBoxVTable.GridStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FHidden hides this read-only getter from type library browsers.
        /// </summary>
        extern bool ISyrevanBoxVTable.HasExpired
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        extern SyrevanBoxHeaders ISyrevanBoxVTable.Headers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern int ISyrevanBoxVTable.HorizontalExtent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int ISyrevanBoxVTable.HorizontalOffset
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern SyrevanBoxItems ISyrevanBoxVTable.Items
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only string marshaled as a BSTR, so the runtime converts the returned COM string
        /// and frees it.
        /// </summary>
        extern string ISyrevanBoxVTable.License
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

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
        extern void ISyrevanBoxVTable.let_MouseIcon([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

        extern SyrevanMousePointerConstants ISyrevanBoxVTable.MousePointer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern SyrevanBoxOLEDragModeConstants ISyrevanBoxVTable.OLEDragMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern SyrevanBoxOLEDropModeConstants ISyrevanBoxVTable.OLEDropMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool ISyrevanBoxVTable.RightToLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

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

        extern SyrevanBoxScrollbarsConstants ISyrevanBoxVTable.Scrollbars
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool ISyrevanBoxVTable.ScrollTips
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern SyrevanBoxStyleConstants ISyrevanBoxVTable.Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// OLE_COLOR values travel as unsigned 32-bit integers; ComAliasName only records the COM
        /// type name and does not change marshaling.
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

        extern bool ISyrevanBoxVTable.UseThemes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern string ISyrevanBoxVTable.Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Separate read-only BSTR property from Version; neither has a setter.
        /// </summary>
        extern string ISyrevanBoxVTable._Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int ISyrevanBoxVTable.Window
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool ISyrevanBoxVTable._FlatProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-write string marshaled as a BSTR in both directions; a null string is passed as a
        /// null BSTR.
        /// </summary>
        extern string ISyrevanBoxVTable._PropFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Hidden, read-only property that returns a DataObject interface reference.
        /// </summary>
        extern DataObject ISyrevanBoxVTable._OLEOLE
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// These explicit methods mirror the public DispId-bearing ones above but bind through the
        /// ISyrevanBoxVTable interface instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.CancelMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.OLEDrag();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.RecalcHorizontalExtent([In] int MaxScan);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISyrevanBoxVTable.Refresh();
    }
}
