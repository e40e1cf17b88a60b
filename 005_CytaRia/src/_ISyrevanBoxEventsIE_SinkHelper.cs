#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS1957

namespace CytaRia
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISyrevanBoxEventsIE_SinkHelper : CytaRia._ISyrevanBoxEventsIE
    {
        public CytaRia._ISyrevanBoxEventsIE_TopChangeEventHandler m_TopChangeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OLESetDataEventHandler m_OLESetDataDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ColumnSizeEventHandler m_ColumnSizeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ColumnsReorderedEventHandler m_ColumnsReorderedDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ContextMenuEventHandler m_ContextMenuDelegate;
        public CytaRia._ISyrevanBoxEventsIE_DragStartingEventHandler m_DragStartingDelegate;
        public CytaRia._ISyrevanBoxEventsIE_EditChangeEventHandler m_EditChangeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_EditUpdateEventHandler m_EditUpdateDelegate;
        public CytaRia._ISyrevanBoxEventsIE_FocusInEventHandler m_FocusInDelegate;
        public CytaRia._ISyrevanBoxEventsIE_FocusOutEventHandler m_FocusOutDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ItemClickEventHandler m_ItemClickDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ItemCollapsedEventHandler m_ItemCollapsedDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ItemDblClkEventHandler m_ItemDblClkDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ItemDeletedEventHandler m_ItemDeletedDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ItemExpandedEventHandler m_ItemExpandedDelegate;
        public CytaRia._ISyrevanBoxEventsIE_KeyDownEventHandler m_KeyDownDelegate;
        public CytaRia._ISyrevanBoxEventsIE_KeyPressEventHandler m_KeyPressDelegate;
        public CytaRia._ISyrevanBoxEventsIE_KeyUpEventHandler m_KeyUpDelegate;
        public CytaRia._ISyrevanBoxEventsIE_MouseDblClkEventHandler m_MouseDblClkDelegate;
        public CytaRia._ISyrevanBoxEventsIE_MouseDownEventHandler m_MouseDownDelegate;
        public CytaRia._ISyrevanBoxEventsIE_MouseMoveEventHandler m_MouseMoveDelegate;
        public CytaRia._ISyrevanBoxEventsIE_MouseUpEventHandler m_MouseUpDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OffsetChangeEventHandler m_OffsetChangeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_OverheadChangedEventHandler m_OverheadChangedDelegate;
        public CytaRia._ISyrevanBoxEventsIE_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_SelectionAcceptEventHandler m_SelectionAcceptDelegate;
        public CytaRia._ISyrevanBoxEventsIE_SelectionCancelEventHandler m_SelectionCancelDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ShowingEventHandler m_ShowingDelegate;
        public CytaRia._ISyrevanBoxEventsIE_SizeBoxChangeEventHandler m_SizeBoxChangeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_SizeChangeEventHandler m_SizeChangeDelegate;
        public CytaRia._ISyrevanBoxEventsIE_SortCompareEventHandler m_SortCompareDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ToolTipCellEventHandler m_ToolTipCellDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ToolTipColumnEventHandler m_ToolTipColumnDelegate;
        public CytaRia._ISyrevanBoxEventsIE_ToolTipVScrollEventHandler m_ToolTipVScrollDelegate;
        public int m_dwCookie;
        
        //
        // Helper for method TopChange
        //
        
        public void TopChange()
        {
            if (m_TopChangeDelegate != null) { m_TopChangeDelegate(); return; }
        }
        
        //
        // Helper for method OLECompleteDrag
        //
        
        public void OLECompleteDrag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Effect)
        {
            if (m_OLECompleteDragDelegate != null) { m_OLECompleteDragDelegate(ref Effect); return; }
        }
        
        //
        // Helper for method OLEDragDrop
        //
        
        public void OLEDragDrop(
            System.IntPtr Data, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Effect, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Button, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Shift, [
                System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object x, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object y)
        {
            if (m_OLEDragDropDelegate != null) { m_OLEDragDropDelegate(Data, ref Effect, ref Button, ref Shift, ref x, ref y); return; }
        }
        
        //
        // Helper for method OLEDragOver
        //
        
        public void OLEDragOver(
            System.IntPtr Data, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Effect, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Button, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Shift, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object x, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object y, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object State, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Cancel)
        {
            if (m_OLEDragOverDelegate != null) { m_OLEDragOverDelegate(
                    Data, ref Effect, ref Button, ref Shift, ref x, ref y, ref State, ref Cancel); return; }
        }
        
        //
        // Helper for method OLEGiveFeedback
        //
        
        public void OLEGiveFeedback(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Effect, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object DefaultCursors)
        {
            if (m_OLEGiveFeedbackDelegate != null) { m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors); return; }
        }
        
        //
        // Helper for method OLESetData
        //
        
        public void OLESetData(System.IntPtr Data, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object DataFormat)
        {
            if (m_OLESetDataDelegate != null) { m_OLESetDataDelegate(Data, ref DataFormat); return; }
        }
        
        //
        // Helper for method OLEStartDrag
        //
        
        public void OLEStartDrag(System.IntPtr Data, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object AllowedEffects)
        {
            if (m_OLEStartDragDelegate != null) { m_OLEStartDragDelegate(Data, ref AllowedEffects); return; }
        }
        
        //
        // Helper for method ColumnSize
        //
        
        public void ColumnSize(short Col)
        {
            if (m_ColumnSizeDelegate != null) { m_ColumnSizeDelegate(Col); return; }
        }
        
        //
        // Helper for method ColumnsReordered
        //
        
        public void ColumnsReordered()
        {
            if (m_ColumnsReorderedDelegate != null) { m_ColumnsReorderedDelegate(); return; }
        }
        
        //
        // Helper for method ContextMenu
        //
        
        public void ContextMenu(CytaRia.SyrevanBoxPortionConstants Portion, short Col, short Row, int X, int Y)
        {
            if (m_ContextMenuDelegate != null) { m_ContextMenuDelegate(Portion, Col, Row, X, Y); return; }
        }
        
        //
        // Helper for method DragStarting
        //
        
        public void DragStarting(CytaRia.SyrevanBoxPortionConstants Portion, short Col, short Row, int X, int Y)
        {
            if (m_DragStartingDelegate != null) { m_DragStartingDelegate(Portion, Col, Row, X, Y); return; }
        }
        
        //
        // Helper for method EditChange
        //
        
        public void EditChange()
        {
            if (m_EditChangeDelegate != null) { m_EditChangeDelegate(); return; }
        }
        
        //
        // Helper for method EditUpdate
        //
        
        public void EditUpdate()
        {
            if (m_EditUpdateDelegate != null) { m_EditUpdateDelegate(); return; }
        }
        
        //
        // Helper for method FocusIn
        //
        
        public void FocusIn()
        {
            if (m_FocusInDelegate != null) { m_FocusInDelegate(); return; }
        }
        
        //
        // Helper for method FocusOut
        //
        
        public void FocusOut()
        {
            if (m_FocusOutDelegate != null) { m_FocusOutDelegate(); return; }
        }
        
        //
        // Helper for method ItemClick
        //
        
        public void ItemClick(
            CytaRia.SyrevanBoxPortionConstants Portion, 
            CytaRia.SyrevanBoxAreaConstants Area, 
            int Ln, 
            short Sq, 
            short xPixels, 
            short yPixels)
        {
            if (m_ItemClickDelegate != null) { m_ItemClickDelegate(Portion, Area, Ln, Sq, xPixels, yPixels); return; }
        }
        
        //
        // Helper for method ItemCollapsed
        //
        
        public void ItemCollapsed(int Ln)
        {
            if (m_ItemCollapsedDelegate != null) { m_ItemCollapsedDelegate(Ln); return; }
        }
        
        //
        // Helper for method ItemDblClk
        //
        
        public void ItemDblClk(
            CytaRia.SyrevanBoxPortionConstants Portion, 
            CytaRia.SyrevanBoxAreaConstants Area, 
            int Ln, 
            short Sq, 
            short xPixels, 
            short yPixels)
        {
            if (m_ItemDblClkDelegate != null) { m_ItemDblClkDelegate(Portion, Area, Ln, Sq, xPixels, yPixels); return; }
        }
        
        //
        // Helper for method ItemDeleted
        //
        
        public void ItemDeleted(int Ln)
        {
            if (m_ItemDeletedDelegate != null) { m_ItemDeletedDelegate(Ln); return; }
        }
        
        //
        // Helper for method ItemExpanded
        //
        
        public void ItemExpanded(int Ln)
        {
            if (m_ItemExpandedDelegate != null) { m_ItemExpandedDelegate(Ln); return; }
        }
        
        //
        // Helper for method KeyDown
        //
        
        public void KeyDown([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object KeyCode, short Shift)
        {
            if (m_KeyDownDelegate != null) { m_KeyDownDelegate(ref KeyCode, Shift); return; }
        }
        
        //
        // Helper for method KeyPress
        //
        
        public void KeyPress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object KeyAscii)
        {
            if (m_KeyPressDelegate != null) { m_KeyPressDelegate(ref KeyAscii); return; }
        }
        
        //
        // Helper for method KeyUp
        //
        
        public void KeyUp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object KeyCode, short Shift)
        {
            if (m_KeyUpDelegate != null) { m_KeyUpDelegate(ref KeyCode, Shift); return; }
        }
        
        //
        // Helper for method MouseDblClk
        //
        
        public void MouseDblClk(CytaRia.SyrevanBoxPortionConstants Portion, short Button, short Shift, int X, int Y)
        {
            if (m_MouseDblClkDelegate != null) { m_MouseDblClkDelegate(Portion, Button, Shift, X, Y); return; }
        }
        
        //
        // Helper for method MouseDown
        //
        
        public void MouseDown(CytaRia.SyrevanBoxPortionConstants Portion, short Button, short Shift, int X, int Y)
        {
            if (m_MouseDownDelegate != null) { m_MouseDownDelegate(Portion, Button, Shift, X, Y); return; }
        }
        
        //
        // Helper for method MouseMove
        //
        
        public void MouseMove(CytaRia.SyrevanBoxPortionConstants Portion, short Button, short Shift, int X, int Y)
        {
            if (m_MouseMoveDelegate != null) { m_MouseMoveDelegate(Portion, Button, Shift, X, Y); return; }
        }
        
        //
        // Helper for method MouseUp
        //
        
        public void MouseUp(CytaRia.SyrevanBoxPortionConstants Portion, short Button, short Shift, int X, int Y)
        {
            if (m_MouseUpDelegate != null) { m_MouseUpDelegate(Portion, Button, Shift, X, Y); return; }
        }
        
        //
        // Helper for method OffsetChange
        //
        
        public void OffsetChange()
        {
            if (m_OffsetChangeDelegate != null) { m_OffsetChangeDelegate(); return; }
        }
        
        //
        // Helper for method OverheadChanged
        //
        
        public void OverheadChanged()
        {
            if (m_OverheadChangedDelegate != null) { m_OverheadChangedDelegate(); return; }
        }
        
        //
        // Helper for method SelectionChange
        //
        
        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate != null) { m_SelectionChangeDelegate(); return; }
        }
        
        //
        // Helper for method SelectionAccept
        //
        
        public void SelectionAccept()
        {
            if (m_SelectionAcceptDelegate != null) { m_SelectionAcceptDelegate(); return; }
        }
        
        //
        // Helper for method SelectionCancel
        //
        
        public void SelectionCancel()
        {
            if (m_SelectionCancelDelegate != null) { m_SelectionCancelDelegate(); return; }
        }
        
        //
        // Helper for method Showing
        //
        
        public void Showing(bool Show)
        {
            if (m_ShowingDelegate != null) { m_ShowingDelegate(Show); return; }
        }
        
        //
        // Helper for method SizeBoxChange
        //
        
        public void SizeBoxChange()
        {
            if (m_SizeBoxChangeDelegate != null) { m_SizeBoxChangeDelegate(); return; }
        }
        
        //
        // Helper for method SizeChange
        //
        
        public void SizeChange()
        {
            if (m_SizeChangeDelegate != null) { m_SizeChangeDelegate(); return; }
        }
        
        //
        // Helper for method SortCompare
        //
        
        public void SortCompare(
            string Value1, 
            string Value2, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object Rec1, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] object Rec2, 
            int Ln1, 
            int Ln2, 
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Result)
        {
            if (m_SortCompareDelegate != null) { m_SortCompareDelegate(Value1, Value2, Rec1, Rec2, Ln1, Ln2, ref Result); return; }
        }
        
        //
        // Helper for method ToolTipCell
        //
        
        public void ToolTipCell(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Text, 
            int Ln, 
            short Sq)
        {
            if (m_ToolTipCellDelegate != null) { m_ToolTipCellDelegate(ref Text, Ln, Sq); return; }
        }
        
        //
        // Helper for method ToolTipColumn
        //
        
        public void ToolTipColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Text, short Col)
        {
            if (m_ToolTipColumnDelegate != null) { m_ToolTipColumnDelegate(ref Text, Col); return; }
        }
        
        //
        // Helper for method ToolTipVScroll
        //
        
        public void ToolTipVScroll(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref object Text, 
            int Lnt, 
            short VScrollRow)
        {
            if (m_ToolTipVScrollDelegate != null) { m_ToolTipVScrollDelegate(ref Text, Lnt, VScrollRow); return; }
        }
        internal _ISyrevanBoxEventsIE_SinkHelper()
        {
            m_dwCookie = 0;
            m_TopChangeDelegate = null;
            m_OLECompleteDragDelegate = null;
            m_OLEDragDropDelegate = null;
            m_OLEDragOverDelegate = null;
            m_OLEGiveFeedbackDelegate = null;
            m_OLESetDataDelegate = null;
            m_OLEStartDragDelegate = null;
            m_ColumnSizeDelegate = null;
            m_ColumnsReorderedDelegate = null;
            m_ContextMenuDelegate = null;
            m_DragStartingDelegate = null;
            m_EditChangeDelegate = null;
            m_EditUpdateDelegate = null;
            m_FocusInDelegate = null;
            m_FocusOutDelegate = null;
            m_ItemClickDelegate = null;
            m_ItemCollapsedDelegate = null;
            m_ItemDblClkDelegate = null;
            m_ItemDeletedDelegate = null;
            m_ItemExpandedDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_MouseDblClkDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_OffsetChangeDelegate = null;
            m_OverheadChangedDelegate = null;
            m_SelectionChangeDelegate = null;
            m_SelectionAcceptDelegate = null;
            m_SelectionCancelDelegate = null;
            m_ShowingDelegate = null;
            m_SizeBoxChangeDelegate = null;
            m_SizeChangeDelegate = null;
            m_SortCompareDelegate = null;
            m_ToolTipCellDelegate = null;
            m_ToolTipColumnDelegate = null;
            m_ToolTipVScrollDelegate = null;
        }
    }
}
