using System.Runtime.InteropServices;

namespace SyrevanBoxLib30;

[ClassInterface(ClassInterfaceType.None)]
public sealed class _ISyrevanBoxEventsIE_SinkHelper : _ISyrevanBoxEventsIE
{
    public _ISyrevanBoxEventsIE_OLEStartDragEventHandler m_OLEStartDragDelegate;
    public _ISyrevanBoxEventsIE_OLESetDataEventHandler m_OLESetDataDelegate;
    public _ISyrevanBoxEventsIE_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
    public _ISyrevanBoxEventsIE_OLEDragOverEventHandler m_OLEDragOverDelegate;
    public _ISyrevanBoxEventsIE_OLEDragDropEventHandler m_OLEDragDropDelegate;
    public _ISyrevanBoxEventsIE_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
    public _ISyrevanBoxEventsIE_TopChangeEventHandler m_TopChangeDelegate;
    public _ISyrevanBoxEventsIE_ToolTipVScrollEventHandler m_ToolTipVScrollDelegate;
    public _ISyrevanBoxEventsIE_ToolTipColumnEventHandler m_ToolTipColumnDelegate;
    public _ISyrevanBoxEventsIE_ToolTipCellEventHandler m_ToolTipCellDelegate;
    public _ISyrevanBoxEventsIE_SortCompareEventHandler m_SortCompareDelegate;
    public _ISyrevanBoxEventsIE_SizeBoxChangeEventHandler m_SizeBoxChangeDelegate;
    public _ISyrevanBoxEventsIE_ShowingEventHandler m_ShowingDelegate;
    public _ISyrevanBoxEventsIE_SelectionCancelEventHandler m_SelectionCancelDelegate;
    public _ISyrevanBoxEventsIE_SelectionAcceptEventHandler m_SelectionAcceptDelegate;
    public _ISyrevanBoxEventsIE_SelectionChangeEventHandler m_SelectionChangeDelegate;
    public _ISyrevanBoxEventsIE_OverheadChangedEventHandler m_OverheadChangedDelegate;
    public _ISyrevanBoxEventsIE_OffsetChangeEventHandler m_OffsetChangeDelegate;
    public _ISyrevanBoxEventsIE_MouseUpEventHandler m_MouseUpDelegate;
    public _ISyrevanBoxEventsIE_MouseMoveEventHandler m_MouseMoveDelegate;
    public _ISyrevanBoxEventsIE_MouseDownEventHandler m_MouseDownDelegate;
    public _ISyrevanBoxEventsIE_MouseDblClkEventHandler m_MouseDblClkDelegate;
    public _ISyrevanBoxEventsIE_KeyUpEventHandler m_KeyUpDelegate;
    public _ISyrevanBoxEventsIE_KeyPressEventHandler m_KeyPressDelegate;
    public _ISyrevanBoxEventsIE_KeyDownEventHandler m_KeyDownDelegate;
    public _ISyrevanBoxEventsIE_ItemDeletedEventHandler m_ItemDeletedDelegate;
    public _ISyrevanBoxEventsIE_ItemDblClkEventHandler m_ItemDblClkDelegate;
    public _ISyrevanBoxEventsIE_ItemClickEventHandler m_ItemClickDelegate;
    public _ISyrevanBoxEventsIE_FocusOutEventHandler m_FocusOutDelegate;
    public _ISyrevanBoxEventsIE_FocusInEventHandler m_FocusInDelegate;
    public _ISyrevanBoxEventsIE_EditUpdateEventHandler m_EditUpdateDelegate;
    public _ISyrevanBoxEventsIE_EditChangeEventHandler m_EditChangeDelegate;
    public _ISyrevanBoxEventsIE_DragStartingEventHandler m_DragStartingDelegate;
    public _ISyrevanBoxEventsIE_ContextMenuEventHandler m_ContextMenuDelegate;
    public _ISyrevanBoxEventsIE_ColumnsReorderedEventHandler m_ColumnsReorderedDelegate;
    public _ISyrevanBoxEventsIE_ColumnSizeEventHandler m_ColumnSizeDelegate;
    public int m_dwCookie;
    public void OLEStartDrag(
        nint a,
        ref object b
    )
    {
        m_OLEStartDragDelegate?.Invoke(
            a,
            ref b
        );
    }
    public void OLESetData(
        nint a,
        ref object b
    )
    {
        m_OLESetDataDelegate?.Invoke(
            a,
            ref b
        );
    }
    public void OLEGiveFeedback(
        ref object a,
        ref object b
    )
    {
        m_OLEGiveFeedbackDelegate?.Invoke(
            ref a,
            ref b
        );
    }
    public void OLEDragOver(
        nint a,
        ref object b,
        ref object c,
        ref object d,
        ref object e,
        ref object f,
        ref object g,
        ref object h
    )
    {
        m_OLEDragOverDelegate?.Invoke(
            a,
            ref b,
            ref c,
            ref d,
            ref e,
            ref f,
            ref g,
            ref h
        );
    }
    public void OLEDragDrop(
        nint a,
        ref object b,
        ref object c,
        ref object d,
        ref object e,
        ref object f
    )
    {
        m_OLEDragDropDelegate?.Invoke(
            a,
            ref b,
            ref c,
            ref d,
            ref e,
            ref f
        );
    }
    public void OLECompleteDrag(
        ref object a
    )
    {
        m_OLECompleteDragDelegate?.Invoke(
            ref a
        );
    }
    public void TopChange()
    {
        m_TopChangeDelegate?.Invoke();
    }
    public void ToolTipVScroll(
        ref object a,
        int b,
        short c
    )
    {
        m_ToolTipVScrollDelegate?.Invoke(
            ref a,
            b,
            c
        );
    }
    public void ToolTipColumn(
        ref object a,
        short b
    )
    {
        m_ToolTipColumnDelegate?.Invoke(
            ref a,
            b
        );
    }
    public void ToolTipCell(
        ref object a,
        int b,
        short c
    )
    {
        m_ToolTipCellDelegate?.Invoke(
            ref a,
            b,
            c
        );
    }
    public void SortCompare(
        string a,
        string b,
        object c,
        object d,
        int e,
        int f,
        ref object g
    )
    {
        m_SortCompareDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e,
            f,
            ref g
        );
    }
    public void SizeBoxChange()
    {
        m_SizeBoxChangeDelegate?.Invoke();
    }
    public void Showing(
        bool a
    )
    {
        m_ShowingDelegate?.Invoke(
            a
        );
    }
    public void SelectionCancel()
    {
        m_SelectionCancelDelegate?.Invoke();
    }
    public void SelectionAccept()
    {
        m_SelectionAcceptDelegate?.Invoke();
    }
    public void SelectionChange()
    {
        m_SelectionChangeDelegate?.Invoke();
    }
    public void OverheadChanged()
    {
        m_OverheadChangedDelegate?.Invoke();
    }
    public void OffsetChange()
    {
        m_OffsetChangeDelegate?.Invoke();
    }
    public void MouseUp(
        SyrevanBoxPortionConstants a,
        short b,
        short c,
        int d,
        int e
    )
    {
        m_MouseUpDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e
        );
    }
    public void MouseMove(
        SyrevanBoxPortionConstants a,
        short b,
        short c,
        int d,
        int e
    )
    {
        m_MouseMoveDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e
        );
    }
    public void MouseDown(
        SyrevanBoxPortionConstants a,
        short b,
        short c,
        int d,
        int e
    )
    {
        m_MouseDownDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e
        );
    }
    public void MouseDblClk(
        SyrevanBoxPortionConstants a,
        short b,
        short c,
        int d,
        int e
    )
    {
        m_MouseDblClkDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e
        );
    }
    public void KeyUp(
        ref object a,
        short b
    )
    {
        m_KeyUpDelegate?.Invoke(
            ref a,
            b
        );
    }
    public void KeyPress(
        ref object a
    )
    {
        m_KeyPressDelegate?.Invoke(
            ref a
        );
    }
    public void KeyDown(
        ref object a,
        short b
    )
    {
        m_KeyDownDelegate?.Invoke(
            ref a,
            b
        );
    }
    public void ItemDeleted(
        int a
    )
    {
        m_ItemDeletedDelegate?.Invoke(
            a
        );
    }
    public void ItemDblClk(
        SyrevanBoxPortionConstants a,
        SyrevanBoxAreaConstants b,
        int c,
        short d,
        short e,
        short f
    )
    {
        m_ItemDblClkDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e,
            f
        );
    }
    public void ItemClick(
        SyrevanBoxPortionConstants a,
        SyrevanBoxAreaConstants b,
        int c,
        short d,
        short e,
        short f
    )
    {
        m_ItemClickDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e,
            f
        );
    }
    public void FocusOut()
    {
        m_FocusOutDelegate?.Invoke();
    }
    public void FocusIn()
    {
        m_FocusInDelegate?.Invoke();
    }
    public void EditUpdate()
    {
        m_EditUpdateDelegate?.Invoke();
    }
    public void EditChange()
    {
        m_EditChangeDelegate?.Invoke();
    }
    public void DragStarting(
        SyrevanBoxPortionConstants a,
        short b,
        short c,
        int d,
        int e
    )
    {
        m_DragStartingDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e
        );
    }
    public void ContextMenu(
        SyrevanBoxPortionConstants a,
        short b,
        short c,
        int d,
        int e
    )
    {
        m_ContextMenuDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e
        );
    }
    public void ColumnsReordered()
    {
        m_ColumnsReorderedDelegate?.Invoke();
    }
    public void ColumnSize(
        short a
    )
    {
        m_ColumnSizeDelegate?.Invoke(
            a
        );
    }
    internal _ISyrevanBoxEventsIE_SinkHelper()
    {
        m_dwCookie = 0;
        m_OLEStartDragDelegate = null;
        m_OLESetDataDelegate = null;
        m_OLEGiveFeedbackDelegate = null;
        m_OLEDragOverDelegate = null;
        m_OLEDragDropDelegate = null;
        m_OLECompleteDragDelegate = null;
        m_TopChangeDelegate = null;
        m_ToolTipVScrollDelegate = null;
        m_ToolTipColumnDelegate = null;
        m_ToolTipCellDelegate = null;
        m_SortCompareDelegate = null;
        m_SizeBoxChangeDelegate = null;
        m_ShowingDelegate = null;
        m_SelectionCancelDelegate = null;
        m_SelectionAcceptDelegate = null;
        m_SelectionChangeDelegate = null;
        m_OverheadChangedDelegate = null;
        m_OffsetChangeDelegate = null;
        m_MouseUpDelegate = null;
        m_MouseMoveDelegate = null;
        m_MouseDownDelegate = null;
        m_MouseDblClkDelegate = null;
        m_KeyUpDelegate = null;
        m_KeyPressDelegate = null;
        m_KeyDownDelegate = null;
        m_ItemDeletedDelegate = null;
        m_ItemDblClkDelegate = null;
        m_ItemClickDelegate = null;
        m_FocusOutDelegate = null;
        m_FocusInDelegate = null;
        m_EditUpdateDelegate = null;
        m_EditChangeDelegate = null;
        m_DragStartingDelegate = null;
        m_ContextMenuDelegate = null;
        m_ColumnsReorderedDelegate = null;
        m_ColumnSizeDelegate = null;
    }
}
