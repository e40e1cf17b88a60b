/*
 * Declares the delegate types that handlers must match to receive the _ISyrevanBoxEvents and
 * _ISyrevanBoxEventsIE notifications, plus two 64-bit interop structs and a bit-flag enum. Each
 * delegate is marked ComVisible(false), which keeps it out of COM type export. Parameters marked
 * only [In] flow one way into the handler. Parameters passed by ref with [In] and [Out] are read
 * back after the handler returns, so a handler can change KeyCode in KeyDown, or Effect and State
 * in OLEDragOver, and the caller sees the new value. ComAliasName tags xPos and yPos as stdole
 * pixel coordinates while they still marshal as plain int. SizeBoxChange, SizeChange and TopChange
 * each appear in both groups with identical empty signatures, but C# delegate types are not
 * convertible to one another, so a handler for one group cannot be assigned where the other
 * group's type is expected without wrapping it.
 */
namespace CytaRia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEventsIE_SizeBoxChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SizeBoxChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEventsIE_SizeChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SizeChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEventsIE_TopChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_TopChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ColumnSizeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ColumnSizeEventHandler([In()] short Column);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ColumnsReorderedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ColumnsReorderedEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ContextMenuEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ContextMenuEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_DragStartingEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_DragStartingEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_EditChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_EditChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_EditUpdateEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_EditUpdateEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_FocusInEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_FocusInEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_FocusOutEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_FocusOutEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ItemClickEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemClickEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ItemCollapsedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemCollapsedEventHandler([In()] int ItemIndex);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ItemDblClkEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemDblClkEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ItemDeletedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemDeletedEventHandler([In()] int ItemIndex);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ItemExpandedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemExpandedEventHandler([In()] int ItemIndex);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_KeyDownEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_KeyDownEventHandler([In()] [Out()] ref short KeyCode, short Shift);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_KeyPressEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_KeyPressEventHandler([In()] [Out()] ref short KeyAscii);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_KeyUpEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_KeyUpEventHandler([In()] [Out()] ref short KeyCode, [In()] short Shift);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_MouseDblClkEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseDblClkEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_MouseDownEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseDownEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_MouseMoveEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseMoveEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_MouseUpEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseUpEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_OLECompleteDragEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLECompleteDragEventHandler([In()] [Out()] ref int Effect);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_OLEDragDropEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEDragDropEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In()] [Out()] ref int Effect, [In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float x, [In()] [Out()] ref float y);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_OLEDragOverEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEDragOverEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In()] [Out()] ref int TargetIndex, [In()] [Out()] ref int Effect, [In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float x, [In()] [Out()] ref float y, [In()] [Out()] ref SyrevanBoxOLEDragOverConstants State);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_OLEGiveFeedbackEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEGiveFeedbackEventHandler([In()] [Out()] ref int Effect, [In()] [Out()] ref bool DefaultCursors);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_OffsetChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OffsetChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_OverheadChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OverheadChangedEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_SelectionAcceptEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SelectionAcceptEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_SelectionCancelEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SelectionCancelEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_SelectionChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SelectionChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_ShowingEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ShowingEventHandler([In()] bool Show);

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_SizeBoxChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SizeBoxChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_SizeChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SizeChangeEventHandler();

    /// <summary>
    /// Eventhandler declaration:
    /// _ISyrevanBoxEvents_TopChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_TopChangeEventHandler();


    /// <summary>
    /// Structure declaration: _LARGE_INTEGER
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _LARGE_INTEGER
    {
        /// <summary>
        /// With Pack = 8 and a single long field, the struct is exactly 8 bytes and 8-byte aligned,
        /// so it has the layout of a native signed 64-bit integer when passed by value or by
        /// reference through interop. QuadPart carries the whole value, and no separate low and
        /// high 32-bit halves are exposed, so callers that need them must shift and mask QuadPart
        /// themselves.
        /// </summary>
        public long QuadPart;
    }


    /// <summary>
    /// Enumeration declaration: _SyrevanPictureSupport
    /// </summary>
    public enum _SyrevanPictureSupport
    {
        /// <summary>
        /// IDispatch is 63, which is bits 0 through 5 (1+2+4+8+16+32). It covers the three named
        /// IDispatch sub-flags below plus three bits that have no named member. The test (value
        /// &amp; IDispatch) != 0 is true if any of those six bits is set, while the test (value
        /// &amp; IDispatch) == IDispatch needs all six.
        /// </summary>
        SyrevanPictureSupport_IDispatch = 63,
        /// <summary>
        /// Bitmap is bit 0 and lies inside the 63 mask, so any value that includes IDispatch
        /// already includes it. Clearing it alone leaves 62, which no longer equals IDispatch.
        /// </summary>
        SyrevanPictureSupport_IDispatch_Bitmap = 1,
        /// <summary>
        /// Icon is bit 1 (value 2), also inside the IDispatch mask, and it is distinct from the
        /// separate Icon flag at 128 further down.
        /// </summary>
        SyrevanPictureSupport_IDispatch_Icon = 2,
        /// <summary>
        /// WMF is bit 2 (value 4), the last named bit of the IDispatch group. Bits 3 to 5 (8, 16,
        /// 32) are set by IDispatch but have no name here.
        /// </summary>
        SyrevanPictureSupport_IDispatch_WMF = 4,
        /// <summary>
        /// From here on, each member is its own single bit, from 64 (bit 6) up to 2048 (bit 11).
        /// They can be OR-combined, for example Bitmap | Icon = 64 + 128 = 192, and each can be
        /// tested independently with AND without touching the IDispatch bits below.
        /// </summary>
        SyrevanPictureSupport_Bitmap = 64,
        /// <summary>
        /// Icon is bit 7. It does not overlap the IDispatch Icon sub-flag at 2, so the two must be
        /// tested separately.
        /// </summary>
        SyrevanPictureSupport_Icon = 128,
        /// <summary>
        /// ImageList is bit 8 (256). It is independent of ImageListHandle at 2048, so supporting
        /// one does not imply the other.
        /// </summary>
        SyrevanPictureSupport_ImageList = 256,
        /// <summary>
        /// ColorSample is bit 9 (512).
        /// </summary>
        SyrevanPictureSupport_ColorSample = 512,
        /// <summary>
        /// Builtin is bit 10 (1024).
        /// </summary>
        SyrevanPictureSupport_Builtin = 1024,
        /// <summary>
        /// ImageListHandle is bit 11 (2048), the highest bit covered by ALL.
        /// </summary>
        SyrevanPictureSupport_ImageListHandle = 2048,
        /// <summary>
        /// ALL is 4095, which is bits 0 through 11: 63 + 64 + 128 + 256 + 512 + 1024 + 2048 = 4095.
        /// It therefore does not include GDIPlusImage (4096) or NETImage (8192). A mask that also
        /// covers those two would be 4095 | 4096 | 8192 = 16383.
        /// </summary>
        SyrevanPictureSupport_ALL = 4095,
        /// <summary>
        /// GDIPlusImage is bit 12 and sits just above ALL's mask, so (ALL &amp; GDIPlusImage) is 0,
        /// and a value set to ALL reports no support for it.
        /// </summary>
        SyrevanPictureSupport_GDIPlusImage = 4096,
        /// <summary>
        /// NETImage is bit 13. Like GDIPlusImage, it has to be OR-ed onto ALL explicitly when it is
        /// wanted, for example ALL | NETImage = 12287.
        /// </summary>
        SyrevanPictureSupport_NETImage = 8192,
    }


    /// <summary>
    /// Structure declaration: _ULARGE_INTEGER
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _ULARGE_INTEGER
    {
        /// <summary>
        /// This is the unsigned counterpart of _LARGE_INTEGER, with the same 8-byte layout and
        /// alignment. QuadPart spans 0 to 2^64 - 1, so a native value above long.MaxValue reads
        /// correctly here, but the same bits read through _LARGE_INTEGER would come out negative.
        /// </summary>
        public ulong QuadPart;
    }
}
