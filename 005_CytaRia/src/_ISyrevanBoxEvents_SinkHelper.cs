using System.Runtime.InteropServices;

namespace CytaRia
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISyrevanPictureObjectEvents_SinkHelper :
        _ISyrevanPictureObjectEvents
    {
        public int m_dwCookie;

        internal _ISyrevanPictureObjectEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISyrevanBoxEvents_SinkHelper :
        _ISyrevanBoxEvents
    {
        public _ISyrevanBoxEvents_TopChangeEventHandler m_TopChangeDelegate;
        public _ISyrevanBoxEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public _ISyrevanBoxEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public _ISyrevanBoxEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public _ISyrevanBoxEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public _ISyrevanBoxEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public _ISyrevanBoxEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public _ISyrevanBoxEvents_ColumnSizeEventHandler m_ColumnSizeDelegate;
        public _ISyrevanBoxEvents_ColumnsReorderedEventHandler m_ColumnsReorderedDelegate;
        public _ISyrevanBoxEvents_ContextMenuEventHandler m_ContextMenuDelegate;
        public _ISyrevanBoxEvents_DragStartingEventHandler m_DragStartingDelegate;
        public _ISyrevanBoxEvents_EditChangeEventHandler m_EditChangeDelegate;
        public _ISyrevanBoxEvents_EditUpdateEventHandler m_EditUpdateDelegate;
        public _ISyrevanBoxEvents_FocusInEventHandler m_FocusInDelegate;
        public _ISyrevanBoxEvents_FocusOutEventHandler m_FocusOutDelegate;
        public _ISyrevanBoxEvents_ItemClickEventHandler m_ItemClickDelegate;
        public _ISyrevanBoxEvents_ItemCollapsedEventHandler m_ItemCollapsedDelegate;
        public _ISyrevanBoxEvents_ItemDblClkEventHandler m_ItemDblClkDelegate;
        public _ISyrevanBoxEvents_ItemDeletedEventHandler m_ItemDeletedDelegate;
        public _ISyrevanBoxEvents_ItemExpandedEventHandler m_ItemExpandedDelegate;
        public _ISyrevanBoxEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _ISyrevanBoxEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _ISyrevanBoxEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _ISyrevanBoxEvents_MouseDblClkEventHandler m_MouseDblClkDelegate;
        public _ISyrevanBoxEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _ISyrevanBoxEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _ISyrevanBoxEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _ISyrevanBoxEvents_OffsetChangeEventHandler m_OffsetChangeDelegate;
        public _ISyrevanBoxEvents_OverheadChangedEventHandler m_OverheadChangedDelegate;
        public _ISyrevanBoxEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public _ISyrevanBoxEvents_SelectionAcceptEventHandler m_SelectionAcceptDelegate;
        public _ISyrevanBoxEvents_SelectionCancelEventHandler m_SelectionCancelDelegate;
        public _ISyrevanBoxEvents_ShowingEventHandler m_ShowingDelegate;
        public _ISyrevanBoxEvents_SizeBoxChangeEventHandler m_SizeBoxChangeDelegate;
        public _ISyrevanBoxEvents_SizeChangeEventHandler m_SizeChangeDelegate;
        public _ISyrevanBoxEvents_SortCompareEventHandler m_SortCompareDelegate;
        public _ISyrevanBoxEvents_ToolTipCellEventHandler m_ToolTipCellDelegate;
        public _ISyrevanBoxEvents_ToolTipColumnEventHandler m_ToolTipColumnDelegate;
        public _ISyrevanBoxEvents_ToolTipVScrollEventHandler m_ToolTipVScrollDelegate;
        public int m_dwCookie;

        public void TopChange()
        {
            if (m_TopChangeDelegate != null)
            {
                m_TopChangeDelegate();
                return;
            }

        }


        public void OLECompleteDrag(ref int a)
        {
            if (m_OLECompleteDragDelegate != null)
            {
                m_OLECompleteDragDelegate(ref a);
                return;
            }

        }


        public void OLEDragDrop(ref DataObject a, ref int b, ref short c, ref short d, ref float e, ref float f)
        {
            if (m_OLEDragDropDelegate != null)
            {
                m_OLEDragDropDelegate(ref a, ref b, ref c, ref d, ref e, ref f);
                return;
            }

        }


        public void OLEDragOver(ref DataObject a, ref int b, ref int c, ref short d, ref short e, ref float f, ref float g, ref SyrevanBoxOLEDragOverConstants h)
        {
            if (m_OLEDragOverDelegate != null)
            {
                m_OLEDragOverDelegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h);
                return;
            }

        }


        public void OLEGiveFeedback(ref int a, ref bool b)
        {
            if (m_OLEGiveFeedbackDelegate != null)
            {
                m_OLEGiveFeedbackDelegate(ref a, ref b);
                return;
            }

        }


        public void OLESetData(ref DataObject a, ref short b)
        {
            if (m_OLESetDataDelegate != null)
            {
                m_OLESetDataDelegate(ref a, ref b);
                return;
            }

        }


        public void OLEStartDrag(ref DataObject a, ref int b)
        {
            if (m_OLEStartDragDelegate != null)
            {
                m_OLEStartDragDelegate(ref a, ref b);
                return;
            }

        }


        public void ColumnSize(short a)
        {
            if (m_ColumnSizeDelegate != null)
            {
                m_ColumnSizeDelegate(a);
                return;
            }

        }


        public void ColumnsReordered()
        {
            if (m_ColumnsReorderedDelegate != null)
            {
                m_ColumnsReorderedDelegate();
                return;
            }

        }


        public void ContextMenu(SyrevanBoxPortionConstants a, short b, short c, int d, int e)
        {
            if (m_ContextMenuDelegate != null)
            {
                m_ContextMenuDelegate(a, b, c, d, e);
                return;
            }

        }


        public void DragStarting(SyrevanBoxPortionConstants a, short b, short c, int d, int e)
        {
            if (m_DragStartingDelegate != null)
            {
                m_DragStartingDelegate(a, b, c, d, e);
                return;
            }

        }


        public void EditChange()
        {
            if (m_EditChangeDelegate != null)
            {
                m_EditChangeDelegate();
                return;
            }

        }


        public void EditUpdate()
        {
            if (m_EditUpdateDelegate != null)
            {
                m_EditUpdateDelegate();
                return;
            }

        }


        public void FocusIn()
        {
            if (m_FocusInDelegate != null)
            {
                m_FocusInDelegate();
                return;
            }

        }


        public void FocusOut()
        {
            if (m_FocusOutDelegate != null)
            {
                m_FocusOutDelegate();
                return;
            }

        }


        public void ItemClick(SyrevanBoxPortionConstants a, SyrevanBoxAreaConstants b, int c, short d, short e, short f)
        {
            if (m_ItemClickDelegate != null)
            {
                m_ItemClickDelegate(a, b, c, d, e, f);
                return;
            }

        }


        public void ItemCollapsed(int a)
        {
            if (m_ItemCollapsedDelegate != null)
            {
                m_ItemCollapsedDelegate(a);
                return;
            }

        }


        public void ItemDblClk(SyrevanBoxPortionConstants a, SyrevanBoxAreaConstants b, int c, short d, short e, short f)
        {
            if (m_ItemDblClkDelegate != null)
            {
                m_ItemDblClkDelegate(a, b, c, d, e, f);
                return;
            }

        }


        public void ItemDeleted(int a)
        {
            if (m_ItemDeletedDelegate != null)
            {
                m_ItemDeletedDelegate(a);
                return;
            }

        }


        public void ItemExpanded(int a)
        {
            if (m_ItemExpandedDelegate != null)
            {
                m_ItemExpandedDelegate(a);
                return;
            }

        }


        public void KeyDown(ref short a, short b)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref a, b);
                return;
            }

        }


        public void KeyPress(ref short a)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref a);
                return;
            }

        }


        public void KeyUp(ref short a, short b)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref a, b);
                return;
            }

        }


        public void MouseDblClk(SyrevanBoxPortionConstants a, short b, short c, int d, int e)
        {
            if (m_MouseDblClkDelegate != null)
            {
                m_MouseDblClkDelegate(a, b, c, d, e);
                return;
            }

        }


        public void MouseDown(SyrevanBoxPortionConstants a, short b, short c, int d, int e)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(a, b, c, d, e);
                return;
            }

        }


        public void MouseMove(SyrevanBoxPortionConstants a, short b, short c, int d, int e)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(a, b, c, d, e);
                return;
            }

        }


        public void MouseUp(SyrevanBoxPortionConstants a, short b, short c, int d, int e)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(a, b, c, d, e);
                return;
            }

        }


        public void OffsetChange()
        {
            if (m_OffsetChangeDelegate != null)
            {
                m_OffsetChangeDelegate();
                return;
            }

        }


        public void OverheadChanged()
        {
            if (m_OverheadChangedDelegate != null)
            {
                m_OverheadChangedDelegate();
                return;
            }

        }


        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate != null)
            {
                m_SelectionChangeDelegate();
                return;
            }

        }


        public void SelectionAccept()
        {
            if (m_SelectionAcceptDelegate != null)
            {
                m_SelectionAcceptDelegate();
                return;
            }

        }


        public void SelectionCancel()
        {
            if (m_SelectionCancelDelegate != null)
            {
                m_SelectionCancelDelegate();
                return;
            }

        }


        public void Showing(bool a)
        {
            if (m_ShowingDelegate != null)
            {
                m_ShowingDelegate(a);
                return;
            }

        }


        public void SizeBoxChange()
        {
            if (m_SizeBoxChangeDelegate != null)
            {
                m_SizeBoxChangeDelegate();
                return;
            }

        }


        public void SizeChange()
        {
            if (m_SizeChangeDelegate != null)
            {
                m_SizeChangeDelegate();
                return;
            }

        }


        public void SortCompare(string a, string b, object c, object d, int e, int f, ref short g)
        {
            if (m_SortCompareDelegate != null)
            {
                m_SortCompareDelegate(a, b, c, d, e, f, ref g);
                return;
            }

        }


        public void ToolTipCell(ref string a, int b, short c)
        {
            if (m_ToolTipCellDelegate != null)
            {
                m_ToolTipCellDelegate(ref a, b, c);
                return;
            }

        }


        public void ToolTipColumn(ref string a, short b)
        {
            if (m_ToolTipColumnDelegate != null)
            {
                m_ToolTipColumnDelegate(ref a, b);
                return;
            }

        }


        public void ToolTipVScroll(ref string a, int b, short c)
        {
            if (m_ToolTipVScrollDelegate != null)
            {
                m_ToolTipVScrollDelegate(ref a, b, c);
                return;
            }

        }


        internal _ISyrevanBoxEvents_SinkHelper()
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
