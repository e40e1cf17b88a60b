namespace SyrevanBoxLib30
{
    using System.Runtime.InteropServices;

    // Event handler delegates called by the sink helpers of _ISyrevanBoxEvents and _ISyrevanBoxEventsIE.
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ColumnSizeEventHandler([In()] short Column);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ColumnsReorderedEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ContextMenuEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_DragStartingEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_EditChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_EditUpdateEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_FocusInEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_FocusOutEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemClickEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemDblClkEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ItemDeletedEventHandler([In()] int ItemIndex);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_KeyDownEventHandler([In()] [Out()] ref short KeyCode, short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_KeyPressEventHandler([In()] [Out()] ref short KeyAscii);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_KeyUpEventHandler([In()] [Out()] ref short KeyCode, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseDblClkEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseDownEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseMoveEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_MouseUpEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OffsetChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OverheadChangedEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SelectionChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SelectionAcceptEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SelectionCancelEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ShowingEventHandler([In()] bool Show);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SizeBoxChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SortCompareEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string Text1, [In()] [MarshalAs(UnmanagedType.BStr)] string Text2, [In()] [MarshalAs(UnmanagedType.Struct)] object vData1, [In()] [MarshalAs(UnmanagedType.Struct)] object vData2, [In()] int Value1, [In()] int Value2, [In()] [Out()] ref short RetVal);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ToolTipCellEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ToolTipColumnEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Text, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ToolTipVScrollEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_TopChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLECompleteDragEventHandler([In()] [Out()] ref int Effect);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEDragDropEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In()] [Out()] ref int Effect, [In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float x, [In()] [Out()] ref float y);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEDragOverEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In()] [Out()] ref int TargetIndex, [In()] [Out()] ref int Effect, [In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float x, [In()] [Out()] ref float y, [In()] [Out()] ref SyrevanBoxOLEDragOverConstants State);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEGiveFeedbackEventHandler([In()] [Out()] ref int Effect, [In()] [Out()] ref bool DefaultCursors);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLESetDataEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In()] [Out()] ref short Format);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEStartDragEventHandler([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In()] [Out()] ref int AllowedEffects);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ColumnSizeEventHandler([In()] short Column);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ColumnsReorderedEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ContextMenuEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_DragStartingEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_EditChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_EditUpdateEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_FocusInEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_FocusOutEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemClickEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemDblClkEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemDeletedEventHandler([In()] int ItemIndex);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_KeyDownEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyCode, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_KeyPressEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyAscii);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_KeyUpEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyCode, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseDblClkEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseDownEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseMoveEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseUpEventHandler([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OffsetChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OverheadChangedEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SelectionChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SelectionAcceptEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SelectionCancelEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ShowingEventHandler([In()] bool Show);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SizeBoxChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SortCompareEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string Text1, [In()] [MarshalAs(UnmanagedType.BStr)] string Text2, [In()] [MarshalAs(UnmanagedType.Struct)] object vData1, [In()] [MarshalAs(UnmanagedType.Struct)] object vData2, [In()] int Value1, [In()] int Value2, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object RetVal);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ToolTipCellEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ToolTipColumnEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ToolTipVScrollEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_TopChangeEventHandler();
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLECompleteDragEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEDragDropEventHandler([In(), Out()] System.IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Button, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Shift, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object x, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object y);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEDragOverEventHandler([In(), Out()] System.IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object TargetIndex, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Button, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Shift, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object x, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object y, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object State);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEGiveFeedbackEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object DefaultCursors);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLESetDataEventHandler([In(), Out()] System.IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Format);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEStartDragEventHandler([In(), Out()] System.IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object AllowedEffects);
}
