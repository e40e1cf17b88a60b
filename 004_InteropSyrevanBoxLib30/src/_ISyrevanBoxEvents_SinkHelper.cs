namespace SyrevanBoxLib30
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISyrevanBoxEvents_SinkHelper : _ISyrevanBoxEvents
    {
        public int m_dwCookie;
        public _ISyrevanBoxEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public _ISyrevanBoxEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public _ISyrevanBoxEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public _ISyrevanBoxEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public _ISyrevanBoxEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public _ISyrevanBoxEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public _ISyrevanBoxEvents_TopChangeEventHandler m_TopChangeDelegate;
        public _ISyrevanBoxEvents_ToolTipVScrollEventHandler m_ToolTipVScrollDelegate;
        public _ISyrevanBoxEvents_ToolTipColumnEventHandler m_ToolTipColumnDelegate;
        public _ISyrevanBoxEvents_ToolTipCellEventHandler m_ToolTipCellDelegate;
        public _ISyrevanBoxEvents_SortCompareEventHandler m_SortCompareDelegate;
        public _ISyrevanBoxEvents_SizeBoxChangeEventHandler m_SizeBoxChangeDelegate;
        public _ISyrevanBoxEvents_ShowingEventHandler m_ShowingDelegate;
        public _ISyrevanBoxEvents_SelectionCancelEventHandler m_SelectionCancelDelegate;
        public _ISyrevanBoxEvents_SelectionAcceptEventHandler m_SelectionAcceptDelegate;
        public _ISyrevanBoxEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public _ISyrevanBoxEvents_OverheadChangedEventHandler m_OverheadChangedDelegate;
        public _ISyrevanBoxEvents_OffsetChangeEventHandler m_OffsetChangeDelegate;
        public _ISyrevanBoxEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _ISyrevanBoxEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _ISyrevanBoxEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _ISyrevanBoxEvents_MouseDblClkEventHandler m_MouseDblClkDelegate;
        public _ISyrevanBoxEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _ISyrevanBoxEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _ISyrevanBoxEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _ISyrevanBoxEvents_ItemDeletedEventHandler m_ItemDeletedDelegate;
        public _ISyrevanBoxEvents_ItemDblClkEventHandler m_ItemDblClkDelegate;
        public _ISyrevanBoxEvents_ItemClickEventHandler m_ItemClickDelegate;
        public _ISyrevanBoxEvents_FocusOutEventHandler m_FocusOutDelegate;
        public _ISyrevanBoxEvents_FocusInEventHandler m_FocusInDelegate;
        public _ISyrevanBoxEvents_EditUpdateEventHandler m_EditUpdateDelegate;
        public _ISyrevanBoxEvents_EditChangeEventHandler m_EditChangeDelegate;
        public _ISyrevanBoxEvents_DragStartingEventHandler m_DragStartingDelegate;
        public _ISyrevanBoxEvents_ContextMenuEventHandler m_ContextMenuDelegate;
        public _ISyrevanBoxEvents_ColumnsReorderedEventHandler m_ColumnsReorderedDelegate;
        public _ISyrevanBoxEvents_ColumnSizeEventHandler m_ColumnSizeDelegate;

        internal _ISyrevanBoxEvents_SinkHelper()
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

        public void OLEStartDrag(ref DataObject data, ref int allowedEffects)
        {
            if (m_OLEStartDragDelegate != null)
            {
                m_OLEStartDragDelegate(ref data, ref allowedEffects);
            }
        }

        public void OLESetData(ref DataObject data, ref short dataFormat)
        {
            if (m_OLESetDataDelegate != null)
            {
                m_OLESetDataDelegate(ref data, ref dataFormat);
            }
        }

        public void OLEGiveFeedback(ref int effect, ref bool defaultCursors)
        {
            if (m_OLEGiveFeedbackDelegate != null)
            {
                m_OLEGiveFeedbackDelegate(ref effect, ref defaultCursors);
            }
        }

        public void OLEDragOver(ref DataObject data, ref int effect, ref int itemIndex, ref short button, ref short shift, ref float x, ref float y, ref SyrevanBoxOLEDragOverConstants state)
        {
            if (m_OLEDragOverDelegate != null)
            {
                m_OLEDragOverDelegate(ref data, ref effect, ref itemIndex, ref button, ref shift, ref x, ref y, ref state);
            }
        }

        public void OLEDragDrop(ref DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y)
        {
            if (m_OLEDragDropDelegate != null)
            {
                m_OLEDragDropDelegate(ref data, ref effect, ref button, ref shift, ref x, ref y);
            }
        }

        public void OLECompleteDrag(ref int effect)
        {
            if (m_OLECompleteDragDelegate != null)
            {
                m_OLECompleteDragDelegate(ref effect);
            }
        }

        public void TopChange()
        {
            if (m_TopChangeDelegate != null)
            {
                m_TopChangeDelegate();
            }
        }

        public void ToolTipVScroll(ref string toolTipText, int itemIndex, short part)
        {
            if (m_ToolTipVScrollDelegate != null)
            {
                m_ToolTipVScrollDelegate(ref toolTipText, itemIndex, part);
            }
        }

        public void ToolTipColumn(ref string toolTipText, short columnIndex)
        {
            if (m_ToolTipColumnDelegate != null)
            {
                m_ToolTipColumnDelegate(ref toolTipText, columnIndex);
            }
        }

        public void ToolTipCell(ref string toolTipText, int itemIndex, short columnIndex)
        {
            if (m_ToolTipCellDelegate != null)
            {
                m_ToolTipCellDelegate(ref toolTipText, itemIndex, columnIndex);
            }
        }

        public void SortCompare(string text1, string text2, object data1, object data2, int index1, int index2, ref short result)
        {
            if (m_SortCompareDelegate != null)
            {
                m_SortCompareDelegate(text1, text2, data1, data2, index1, index2, ref result);
            }
        }

        public void SizeBoxChange()
        {
            if (m_SizeBoxChangeDelegate != null)
            {
                m_SizeBoxChangeDelegate();
            }
        }

        public void Showing(bool visible)
        {
            if (m_ShowingDelegate != null)
            {
                m_ShowingDelegate(visible);
            }
        }

        public void SelectionCancel()
        {
            if (m_SelectionCancelDelegate != null)
            {
                m_SelectionCancelDelegate();
            }
        }

        public void SelectionAccept()
        {
            if (m_SelectionAcceptDelegate != null)
            {
                m_SelectionAcceptDelegate();
            }
        }

        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate != null)
            {
                m_SelectionChangeDelegate();
            }
        }

        public void OverheadChanged()
        {
            if (m_OverheadChangedDelegate != null)
            {
                m_OverheadChangedDelegate();
            }
        }

        public void OffsetChange()
        {
            if (m_OffsetChangeDelegate != null)
            {
                m_OffsetChangeDelegate();
            }
        }

        public void MouseUp(SyrevanBoxPortionConstants portion, short button, short shift, int x, int y)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(portion, button, shift, x, y);
            }
        }

        public void MouseMove(SyrevanBoxPortionConstants portion, short button, short shift, int x, int y)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(portion, button, shift, x, y);
            }
        }

        public void MouseDown(SyrevanBoxPortionConstants portion, short button, short shift, int x, int y)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(portion, button, shift, x, y);
            }
        }

        public void MouseDblClk(SyrevanBoxPortionConstants portion, short button, short shift, int x, int y)
        {
            if (m_MouseDblClkDelegate != null)
            {
                m_MouseDblClkDelegate(portion, button, shift, x, y);
            }
        }

        public void KeyUp(ref short keyCode, short shift)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref keyCode, shift);
            }
        }

        public void KeyPress(ref short keyAscii)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref keyAscii);
            }
        }

        public void KeyDown(ref short keyCode, short shift)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref keyCode, shift);
            }
        }

        public void ItemDeleted(int itemIndex)
        {
            if (m_ItemDeletedDelegate != null)
            {
                m_ItemDeletedDelegate(itemIndex);
            }
        }

        public void ItemDblClk(SyrevanBoxPortionConstants portion, SyrevanBoxAreaConstants area, int itemIndex, short columnIndex, short button, short shift)
        {
            if (m_ItemDblClkDelegate != null)
            {
                m_ItemDblClkDelegate(portion, area, itemIndex, columnIndex, button, shift);
            }
        }

        public void ItemClick(SyrevanBoxPortionConstants portion, SyrevanBoxAreaConstants area, int itemIndex, short columnIndex, short button, short shift)
        {
            if (m_ItemClickDelegate != null)
            {
                m_ItemClickDelegate(portion, area, itemIndex, columnIndex, button, shift);
            }
        }

        public void FocusOut()
        {
            if (m_FocusOutDelegate != null)
            {
                m_FocusOutDelegate();
            }
        }

        public void FocusIn()
        {
            if (m_FocusInDelegate != null)
            {
                m_FocusInDelegate();
            }
        }

        public void EditUpdate()
        {
            if (m_EditUpdateDelegate != null)
            {
                m_EditUpdateDelegate();
            }
        }

        public void EditChange()
        {
            if (m_EditChangeDelegate != null)
            {
                m_EditChangeDelegate();
            }
        }

        public void DragStarting(SyrevanBoxPortionConstants portion, short button, short shift, int x, int y)
        {
            if (m_DragStartingDelegate != null)
            {
                m_DragStartingDelegate(portion, button, shift, x, y);
            }
        }

        public void ContextMenu(SyrevanBoxPortionConstants portion, short button, short shift, int x, int y)
        {
            if (m_ContextMenuDelegate != null)
            {
                m_ContextMenuDelegate(portion, button, shift, x, y);
            }
        }

        public void ColumnsReordered()
        {
            if (m_ColumnsReorderedDelegate != null)
            {
                m_ColumnsReorderedDelegate();
            }
        }

        public void ColumnSize(short columnIndex)
        {
            if (m_ColumnSizeDelegate != null)
            {
                m_ColumnSizeDelegate(columnIndex);
            }
        }
    }
}
