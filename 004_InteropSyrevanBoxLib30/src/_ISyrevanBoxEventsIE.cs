namespace SyrevanBoxLib30
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Event source interface of SyrevanBoxIE, as _ISyrevanBoxEventsIE_SinkHelper implements it.
    [ComImport, ComConversionLoss, InterfaceType((short) 2), Guid("7B7F1F70-174F-4204-9014-6F9F3FD14759"), TypeLibType((short) 4096)]
    public interface _ISyrevanBoxEventsIE
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ColumnSize([In()] short Column);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void ColumnsReordered();
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
        void ContextMenu([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DragStarting([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void EditChange();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void EditUpdate();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void FocusIn();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void FocusOut();
        [DispId(8), TypeLibFunc(((short) 512)), MethodImpl(MethodImplOptions.InternalCall)]
        void ItemClick([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void ItemDblClk([In()] SyrevanBoxPortionConstants Part, [In()] SyrevanBoxAreaConstants AreaType, [In()] int ItemIndex, [In()] short ColNum, [In()] short Button, [In()] short Shift);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void ItemDeleted([In()] int ItemIndex);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void KeyDown([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyCode, [In()] short Shift);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void KeyPress([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyAscii);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void KeyUp([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyCode, [In()] short Shift);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void MouseDblClk([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void MouseDown([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void MouseMove([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void MouseUp([In()] SyrevanBoxPortionConstants Part, [In()] short Button, [In()] short Shift, [In()] [ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [In()] [ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        void OffsetChange();
        [DispId(19), TypeLibFunc(((short) 64)), MethodImpl(MethodImplOptions.InternalCall)]
        void OverheadChanged();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionChange();
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionAccept();
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionCancel();
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        void Showing([In()] bool Show);
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
        void SizeBoxChange();
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        void SortCompare([In()] [MarshalAs(UnmanagedType.BStr)] string Text1, [In()] [MarshalAs(UnmanagedType.BStr)] string Text2, [In()] [MarshalAs(UnmanagedType.Struct)] object vData1, [In()] [MarshalAs(UnmanagedType.Struct)] object vData2, [In()] int Value1, [In()] int Value2, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object RetVal);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        void ToolTipCell([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] int ItemIndex, [In()] short ColNum);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        void ToolTipColumn([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] short ColNum);
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
        void ToolTipVScroll([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] int ItemIndex, [In()] short ColNum);
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        void TopChange();
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        void OLECompleteDrag([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect);

        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
        void OLEDragDrop([In(), Out()] IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Button, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Shift, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object x, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object y);

        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        void OLEDragOver([In(), Out()] IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object TargetIndex, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Button, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Shift, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object x, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object y, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object State);

        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        void OLEGiveFeedback([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object DefaultCursors);
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        void OLESetData([In(), Out()] IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Format);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void OLEStartDrag([In(), Out()] IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object AllowedEffects);
    }
}
