/*
 * Declares the event sink interface that a COM control raises through IDispatch, covering column,
 * item, selection, edit, focus, keyboard, mouse, tooltip, sorting and OLE drag-and-drop
 * notifications. Each method is bound by its DispId rather than by its position, so the numbers
 * must stay as they are while the declaration order is free. Many parameters are passed by ref, so
 * a handler's assignment goes back to the control that raised the event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CytaRia {
   /// <summary>
   /// The Guid identifies the dispinterface to COM. InterfaceType value 2 is InterfaceIsIDispatch,
   /// so every call arrives through IDispatch::Invoke keyed by DispId. Because of this, the DispId
   /// values here are the contract and must not be renumbered.
   /// </summary>
   [ComImport, Guid("AD9B5C55-4F77-4325-9EEB-F7E2B0583BCE"), 
   InterfaceType((short) 2), TypeLibType(0x1000)]
public interface _ISyrevanBoxEvents
{
    /// <summary>
    /// Every member pairs InternalCall with a DispId. The runtime supplies the implementation of
    /// this imported interface, so none of these members has a managed body.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
    void ColumnSize([In] short Column);
    [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
    void ColumnsReordered();
    /// <summary>
    /// ContextMenu uses DispId 0x24 even though it is declared third. This shows that declaration
    /// order has no effect on dispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
    void ContextMenu([In] SyrevanBoxPortionConstants Part, [In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
    void DragStarting([In] SyrevanBoxPortionConstants Part, [In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
    void EditChange();
    [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
    void EditUpdate();
    [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
    void FocusIn();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
    void FocusOut();
    /// <summary>
    /// TypeLibFunc 0x200 sets the FUiDefault flag, which marks ItemClick as the default event in
    /// the type library.
    /// </summary>
    [TypeLibFunc((short) 0x200), DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
    void ItemClick([In] SyrevanBoxPortionConstants Part, [In] SyrevanBoxAreaConstants AreaType, [In] int ItemIndex, [In] short ColNum, [In] short Button, [In] short Shift);
    [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
    void ItemCollapsed([In] int ItemIndex);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
    void ItemDblClk([In] SyrevanBoxPortionConstants Part, [In] SyrevanBoxAreaConstants AreaType, [In] int ItemIndex, [In] short ColNum, [In] short Button, [In] short Shift);
    [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
    void ItemDeleted([In] int ItemIndex);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
    void ItemExpanded([In] int ItemIndex);
    /// <summary>
    /// KeyCode is in/out, so a new value assigned by the handler is returned to the control. Shift
    /// has no In attribute here but is still passed by value.
    /// </summary>
    [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
    void KeyDown([In, Out] ref short KeyCode, short Shift);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
    void KeyPress([In, Out] ref short KeyAscii);
    [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
    void KeyUp([In, Out] ref short KeyCode, [In] short Shift);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
    void MouseDblClk([In] SyrevanBoxPortionConstants Part, [In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
    void MouseDown([In] SyrevanBoxPortionConstants Part, [In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
    void MouseMove([In] SyrevanBoxPortionConstants Part, [In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
    void MouseUp([In] SyrevanBoxPortionConstants Part, [In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
    void OffsetChange();
    /// <summary>
    /// TypeLibFunc 0x40 sets the FHidden flag on OverheadChanged.
    /// </summary>
    [TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
    void OverheadChanged();
    [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
    void SelectionChange();
    [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
    void SelectionAccept();
    [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
    void SelectionCancel();
    [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
    void Showing([In] bool Show);
    [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
    void SizeBoxChange();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
    void SizeChange();
    /// <summary>
    /// SortCompare passes both texts, both variant data objects and both int values. The handler
    /// reports the comparison result by assigning RetVal, which is returned to the control.
    /// </summary>
    [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
    void SortCompare([In, MarshalAs(UnmanagedType.BStr)] string Text1, [In, MarshalAs(UnmanagedType.BStr)] string Text2, [In, MarshalAs(UnmanagedType.Struct)] object vData1, [In, MarshalAs(UnmanagedType.Struct)] object vData2, [In] int Value1, [In] int Value2, [In, Out] ref short RetVal);
    /// <summary>
    /// All three tooltip events pass Text as an in/out BSTR, so the handler can replace the string
    /// the control displays.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
    void ToolTipCell([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text, [In] int ItemIndex, [In] short ColNum);
    [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
    void ToolTipColumn([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text, [In] short ColNum);
    [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
    void ToolTipVScroll([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text, [In] int ItemIndex, [In] short ColNum);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
    void TopChange();
    [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
    void OLECompleteDrag([In, Out] ref int Effect);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
    void OLEDragDrop([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);
    /// <summary>
    /// OLEDragOver also returns TargetIndex and State by ref, and Data is marshalled as an
    /// interface reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
    void OLEDragOver([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int TargetIndex, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y, [In, Out] ref SyrevanBoxOLEDragOverConstants State);
    [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
    void OLEGiveFeedback([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);
    [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
    void OLESetData([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref short Format);
    /// <summary>
    /// AllowedEffects is in/out, so the handler can change the effects permitted for the drag that
    /// is starting.
    /// </summary>
    [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
    void OLEStartDrag([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);
}

 
}
