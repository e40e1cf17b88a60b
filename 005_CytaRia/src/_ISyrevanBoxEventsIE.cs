#pragma warning disable CS0108
namespace CytaRia
{
    /// <summary>
    /// ComVisible(false) keeps each of these delegate types out of COM, so they serve managed code
    /// only. Column arrives as a 16-bit short, the same as in the interface member with DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ColumnSizeEventHandler([System.Runtime.InteropServices.In()] short Column);
    /// <summary>
    /// Takes no arguments, matching the interface member with DispId 2, so a handler learns only
    /// that the notification happened.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ColumnsReorderedEventHandler();
    /// <summary>
    /// Part is a SyrevanBoxPortionConstants value, and Button and Shift are 16-bit values. xPos and
    /// yPos are pixel coordinates, as their stdole OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases
    /// record. The aliases only annotate the type library; the values still marshal as plain int.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ContextMenuEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    /// <summary>
    /// Has the same five parameters in the same order as the ContextMenu delegate and the four
    /// Mouse delegates, so a single handler method with this shape can be bound to any of them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_DragStartingEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
#pragma warning disable CS0108
    /// <summary>
    /// ComImport with the Guid below makes the runtime treat this as an existing COM interface
    /// identified by that IID, so changing the Guid breaks the match with the COM object.
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, so every call goes through
    /// IDispatch::Invoke with no vtable layout, and members can be reordered freely. TypeLibType
    /// 4096 is TypeLibTypeFlags.FDispatchable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComConversionLoss()]
    [System.Runtime.InteropServices.InterfaceType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("AD9B5C70-4F77-4325-9EEB-F7E2B0583BCE")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4096)))]
    public interface _ISyrevanBoxEventsIE
    {
        
        /// <summary>
        /// The DispId is the number the COM side passes to IDispatch::Invoke. DispIds 1 through 39
        /// each appear exactly once in this interface, so a new member needs an unused number, and
        /// renumbering an existing one silently reroutes its calls. InternalCall leaves the body to
        /// the runtime's COM call path.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColumnSize([System.Runtime.InteropServices.In()] short Column);
        
        /// <summary>
        /// Parameterless notification bound to DispId 2; its delegate counterpart has the same
        /// empty parameter list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColumnsReordered();
        
        /// <summary>
        /// Declared third but numbered 36, which shows that declaration order carries no meaning
        /// here. Only the DispId links this member to the notification the COM side raises.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ContextMenu([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Same parameter list as ContextMenu and the Mouse members, but bound to DispId 3. A
        /// handler must rely on the member it implements, not on the parameters, to tell these
        /// notifications apart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DragStarting([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// DispIds 4 and 5 separate EditChange and EditUpdate, which take no arguments. Swapping
        /// the two numbers would swap which handler runs, with no type error to reveal it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EditChange();
        
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EditUpdate();
        
        /// <summary>
        /// FocusIn (6) and FocusOut (7) take no arguments and differ only by DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FocusIn();
        
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FocusOut();
        
        /// <summary>
        /// TypeLibFunc 512 is TypeLibFuncFlags.FUiDefault, which marks this member as the
        /// user-interface default in the type library and does not change how calls are dispatched.
        /// ItemIndex is a 32-bit int while ColNum, Button and Shift are 16-bit shorts; all six
        /// parameters are in-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(512)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemClick([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] SyrevanBoxAreaConstants AreaType, [System.Runtime.InteropServices.In()] int ItemIndex, [System.Runtime.InteropServices.In()] short ColNum, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift);
        
        /// <summary>
        /// Carries only the item index, and it is in-only, so nothing the handler does flows back
        /// through this call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemCollapsed([System.Runtime.InteropServices.In()] int ItemIndex);
        
        /// <summary>
        /// Same six in-only parameters as ItemClick under DispId 9, but without the FUiDefault
        /// flag.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemDblClk([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] SyrevanBoxAreaConstants AreaType, [System.Runtime.InteropServices.In()] int ItemIndex, [System.Runtime.InteropServices.In()] short ColNum, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift);
        
        /// <summary>
        /// Only the int ItemIndex is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemDeleted([System.Runtime.InteropServices.In()] int ItemIndex);
        
        /// <summary>
        /// Mirrors ItemCollapsed (37) with DispId 38.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemExpanded([System.Runtime.InteropServices.In()] int ItemIndex);
        
        /// <summary>
        /// KeyCode is a VARIANT passed by reference (UnmanagedType.Struct with In and Out).
        /// Whatever the handler assigns is marshalled back to the caller, and assigning a value of
        /// another type changes the VARIANT type sent back. For example, assigning a boxed int
        /// returns a VT_I4. Shift stays an in-only short.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyDown([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object KeyCode, [System.Runtime.InteropServices.In()] short Shift);
        
        /// <summary>
        /// KeyAscii is the only parameter and is a by-ref VARIANT, so a handler can read and
        /// replace it. The replaced value goes back to the caller when the handler returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyPress([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object KeyAscii);
        
        /// <summary>
        /// Same shape as KeyDown, with the by-ref KeyCode VARIANT and an in-only Shift, under
        /// DispId 13.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyUp([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object KeyCode, [System.Runtime.InteropServices.In()] short Shift);
        
        /// <summary>
        /// MouseDblClk, MouseDown, MouseMove and MouseUp use consecutive DispIds 14 to 17 and share
        /// one parameter list, with in-only coordinates given in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDblClk([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// DispId 15, with the same five in-only parameters as the other Mouse members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// DispId 16. Its parameters are in-only, so nothing written to them reaches the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseMove([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// DispId 17, last of the four Mouse members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Parameterless notification with DispId 18.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OffsetChange();
        
        /// <summary>
        /// TypeLibFunc 64 is TypeLibFuncFlags.FHidden, which hides this member from type-library
        /// browsing. It does not block the call, which still arrives by DispId 19.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OverheadChanged();
        
        /// <summary>
        /// SelectionChange, SelectionAccept and SelectionCancel take no arguments and are told
        /// apart only by DispIds 20, 21 and 22.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectionChange();
        
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectionAccept();
        
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectionCancel();
        
        /// <summary>
        /// Show is an in-only bool, and Showing is the only member here that takes a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Showing([System.Runtime.InteropServices.In()] bool Show);
        
        /// <summary>
        /// SizeBoxChange (29) and SizeChange (39) both take no arguments. DispId 39 is the highest
        /// number in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SizeBoxChange();
        
        [System.Runtime.InteropServices.DispId(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SizeChange();
        
        /// <summary>
        /// Text1 and Text2 arrive as BSTRs converted to managed strings, vData1 and vData2 are
        /// in-only VARIANTs, and Value1 and Value2 are ints. RetVal is the only by-ref VARIANT, so
        /// it is the single value a handler can send back. Setting RetVal to a boxed int, for
        /// example, returns a VT_I4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SortCompare([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text2, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData2, [System.Runtime.InteropServices.In()] int Value1, [System.Runtime.InteropServices.In()] int Value2, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object RetVal);
        
        /// <summary>
        /// Text is a by-ref VARIANT placed before the in-only ItemIndex and ColNum, so a handler
        /// can read and overwrite it; the new value goes back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToolTipCell([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Text, [System.Runtime.InteropServices.In()] int ItemIndex, [System.Runtime.InteropServices.In()] short ColNum);
        
        /// <summary>
        /// Like ToolTipCell but identified only by the 16-bit ColNum, with Text again passed by
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToolTipColumn([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Text, [System.Runtime.InteropServices.In()] short ColNum);
        
        /// <summary>
        /// Same parameter list as ToolTipCell, bound to DispId 28 instead of 26.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToolTipVScroll([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Text, [System.Runtime.InteropServices.In()] int ItemIndex, [System.Runtime.InteropServices.In()] short ColNum);
        
        /// <summary>
        /// Parameterless notification with DispId 25, declared after members numbered 26 to 28.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TopChange();
        
        /// <summary>
        /// Effect is the only parameter, a by-ref VARIANT that a handler may overwrite.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLECompleteDrag([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Effect);
        

        /// <summary>
        /// Data is a raw IntPtr that the marshaller passes without converting it to any managed
        /// object, so the handler must interpret the pointer itself. Every other parameter here,
        /// including Button, Shift, x and y, is a by-ref VARIANT, unlike the in-only short and int
        /// values of MouseDown.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEDragDrop([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] System.IntPtr Data, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Effect, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Button, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Shift, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object y);
        
        
        /// <summary>
        /// Has eight parameters: the raw Data pointer, then seven by-ref VARIANTs. TargetIndex and
        /// State are the extras compared with OLEDragDrop.
        /// </summary>
        [System.Runtime.InteropServices.DispId(34)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEDragOver([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] System.IntPtr Data, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object TargetIndex, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Effect, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Button, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Shift, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object y, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object State);
        
        
        /// <summary>
        /// Effect and DefaultCursors are both by-ref VARIANTs, so either can carry a value back to
        /// the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEGiveFeedback([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Effect, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object DefaultCursors);
        
        /// <summary>
        /// The raw Data pointer comes first, then Format as a by-ref VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLESetData([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] System.IntPtr Data, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Format);
        
        /// <summary>
        /// Has the same two-parameter shape as OLESetData, with the pointer plus AllowedEffects as
        /// a by-ref VARIANT, under DispId 30.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEStartDrag([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] System.IntPtr Data, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object AllowedEffects);
        
        
    }
    
    /// <summary>
    /// Matches the parameterless EditChange member (DispId 4).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_EditChangeEventHandler();

    /// <summary>
    /// Matches EditUpdate (DispId 5). Its empty parameter list is the same as the EditChange
    /// delegate, so the types differ by name only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_EditUpdateEventHandler();

    /// <summary>
    /// Matches FocusIn (DispId 6).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_FocusInEventHandler();

    /// <summary>
    /// Matches FocusOut (DispId 7).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_FocusOutEventHandler();

    /// <summary>
    /// Copies ItemClick's six in-only parameters. Any method assigned to it must use the same enum,
    /// int and short types in the same order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemClickEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] SyrevanBoxAreaConstants AreaType, [System.Runtime.InteropServices.In()] int ItemIndex, [System.Runtime.InteropServices.In()] short ColNum, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift);

    /// <summary>
    /// Takes only the int ItemIndex, like ItemCollapsed (DispId 37).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemCollapsedEventHandler([System.Runtime.InteropServices.In()] int ItemIndex);

    /// <summary>
    /// Same signature as the ItemClick delegate, so the same handler method fits either.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemDblClkEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] SyrevanBoxAreaConstants AreaType, [System.Runtime.InteropServices.In()] int ItemIndex, [System.Runtime.InteropServices.In()] short ColNum, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift);

    /// <summary>
    /// Takes only the int ItemIndex, like ItemDeleted (DispId 10).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemDeletedEventHandler([System.Runtime.InteropServices.In()] int ItemIndex);

    /// <summary>
    /// Same single int parameter as the ItemCollapsed delegate, mirroring ItemExpanded (DispId 38).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ItemExpandedEventHandler([System.Runtime.InteropServices.In()] int ItemIndex);

    /// <summary>
    /// Carries the five-parameter mouse list, with pixel coordinates passed as int.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseDblClkEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Same parameter list as MouseDblClk, mirroring DispId 15.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseDownEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Same parameter list, mirroring MouseMove (DispId 16).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseMoveEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);

    /// <summary>
    /// Same parameter list, mirroring MouseUp (DispId 17).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_MouseUpEventHandler([System.Runtime.InteropServices.In()] SyrevanBoxPortionConstants Part, [System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int xPos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int yPos);
    
    /// <summary>
    /// Parameterless, mirroring OffsetChange (DispId 18).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OffsetChangeEventHandler();

    /// <summary>
    /// Parameterless counterpart of the FHidden member OverheadChanged. The hidden flag on the
    /// interface member does not carry over to this delegate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_OverheadChangedEventHandler();

    /// <summary>
    /// Parameterless, mirroring SelectionAccept (DispId 21).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SelectionAcceptEventHandler();

    /// <summary>
    /// Parameterless, mirroring SelectionCancel (DispId 22).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SelectionCancelEventHandler();

    /// <summary>
    /// Parameterless, mirroring SelectionChange (DispId 20).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_SelectionChangeEventHandler();
    
    /// <summary>
    /// Takes the same in-only bool as the Showing member (DispId 23).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ISyrevanBoxEventsIE_ShowingEventHandler([System.Runtime.InteropServices.In()] bool Show);
}
#pragma warning restore CS0108
#pragma warning restore CS0108
