namespace CytaRia
{
    using System;
    using System.Runtime.InteropServices;

    // Event handler delegates of _ISyrevanBoxEventsIE called by _ISyrevanBoxEventsIE_SinkHelper (the others stand in _ISyrevanBoxEventsIE.cs and _ISyrevanBoxEvents_EventHandlers.cs).
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_KeyDownEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyCode, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_KeyPressEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyAscii);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_KeyUpEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object KeyCode, [In()] short Shift);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SortCompareEventHandler([In(), MarshalAs(UnmanagedType.BStr)] string Text1, [In(), MarshalAs(UnmanagedType.BStr)] string Text2, [In(), MarshalAs(UnmanagedType.Struct)] object vData1, [In(), MarshalAs(UnmanagedType.Struct)] object vData2, [In()] int Value1, [In()] int Value2, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object RetVal);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ToolTipCellEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ToolTipColumnEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ToolTipVScrollEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLECompleteDragEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEDragDropEventHandler(IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Button, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Shift, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object x, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object y);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEDragOverEventHandler(IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object TargetIndex, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Button, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Shift, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object x, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object y, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object State);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEGiveFeedbackEventHandler([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Effect, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object DefaultCursors);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLESetDataEventHandler(IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Format);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OLEStartDragEventHandler(IntPtr Data, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object AllowedEffects);

    // Event handler delegates of _ISyrevanBoxEvents called by _ISyrevanBoxEvents_SinkHelper.
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_SortCompareEventHandler([In(), MarshalAs(UnmanagedType.BStr)] string Text1, [In(), MarshalAs(UnmanagedType.BStr)] string Text2, [In(), MarshalAs(UnmanagedType.Struct)] object vData1, [In(), MarshalAs(UnmanagedType.Struct)] object vData2, [In()] int Value1, [In()] int Value2, [In(), Out()] ref short RetVal);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ToolTipCellEventHandler([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ToolTipColumnEventHandler([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string Text, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_ToolTipVScrollEventHandler([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string Text, [In()] int ItemIndex, [In()] short ColNum);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLESetDataEventHandler([In(), Out(), MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In(), Out()] ref short Format);
    [ComVisible(false)]
    public delegate void _ISyrevanBoxEvents_OLEStartDragEventHandler([In(), Out(), MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In(), Out()] ref int AllowedEffects);
}
