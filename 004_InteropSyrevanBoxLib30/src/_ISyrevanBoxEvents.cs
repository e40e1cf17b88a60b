/*
 * Declares a COM-imported dispatch interface of void callbacks, which managed code can implement
 * or call through IDispatch by the DispId on each member. None of the members has a managed body:
 * each one is marked InternalCall, and the runtime marshals its arguments. Strings go as BSTR,
 * object as VARIANT, DataObject as an interface pointer, and short and int as 16- and 32-bit
 * integers. Parameters declared ref with both In and Out are two-way, so the callee can overwrite
 * them and the caller reads the new values after the call returns.
 */
namespace SyrevanBoxLib30 {
    /// <summary>
    /// ComImport means the runtime takes the layout from COM and not from this declaration, and the
    /// GUID must match the interface ID in the type library or binding fails. InterfaceType 2 is
    /// ComInterfaceType.InterfaceIsIDispatch, so every call goes through IDispatch::Invoke by
    /// DispId and not through vtable slots. TypeLibType 4096 is TypeLibTypeFlags.FDispatchable.
    /// Because dispatch is by DispId, the order of members in the source has no effect on calls.
    /// DispIds 1 to 36 appear out of order here (29 sits between 23 and 24), and renumbering any of
    /// them breaks the link to the type library.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("7B7F1F55-174F-4204-9014-6F9F3FD14759")]
    public interface _ISyrevanBoxEvents {
        
        /// <summary>
        /// Takes a single column number as a 16-bit value, so a column number above 32767 cannot be
        /// passed through this signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColumnSize([global::System.Runtime.InteropServices.InAttribute()] short Column);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the callee gets no detail about the new
        /// column order from the call itself.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColumnsReordered();
        
        /// <summary>
        /// DispId 36 is the highest in the interface and is declared out of numeric order, which is
        /// harmless under IDispatch. Part uses the SyrevanBoxPortionConstants enum, Button and
        /// Shift are 16-bit values, and the ComAliasName attributes tag xPos and yPos with the
        /// stdole OLE_XPOS_PIXELS and OLE_YPOS_PIXELS types, so the coordinates are pixel
        /// positions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(36)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ContextMenu(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int xPos, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Has the same five in-only parameters as ContextMenu and the mouse members, in the same
        /// order. None is ref, so nothing the callee does can change the values on the caller's
        /// side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DragStarting(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int xPos, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Has no parameters and sits next to EditUpdate at DispId 4. The two are told apart only
        /// by DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EditChange();
        
        /// <summary>
        /// Like EditChange, carries no data. A handler has to query any state it needs through
        /// other means.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EditUpdate();
        
        /// <summary>
        /// Pairs with FocusOut at DispId 7. Neither passes arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FocusIn();
        
        /// <summary>
        /// Has no arguments and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FocusOut();
        
        /// <summary>
        /// TypeLibFunc 512 is TypeLibFuncFlags.FUiDefault, which marks this member as the default
        /// one for design tools. Its six in-only parameters identify the hit position: Part and
        /// AreaType enums, a 32-bit ItemIndex, a 16-bit ColNum and the button and shift states.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(512)))]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemClick(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxAreaConstants AreaType, 
            [global::System.Runtime.InteropServices.InAttribute()] int ItemIndex, 
            [global::System.Runtime.InteropServices.InAttribute()] short ColNum, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift);
        
        /// <summary>
        /// Has the same parameter list as ItemClick but at DispId 9 and without the FUiDefault
        /// flag. Every argument is by value, so the callee cannot return anything.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemDblClk(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxAreaConstants AreaType, 
            [global::System.Runtime.InteropServices.InAttribute()] int ItemIndex, 
            [global::System.Runtime.InteropServices.InAttribute()] short ColNum, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift);
        
        /// <summary>
        /// Passes one 32-bit item index by value. The call has no way to veto or change anything.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemDeleted([global::System.Runtime.InteropServices.InAttribute()] int ItemIndex);
        
        /// <summary>
        /// KeyCode is ref with In and Out, so the callee can overwrite it and the caller reads the
        /// changed value back. Shift is a plain by-value short, which COM marshals as input only,
        /// the same as KeyUp's explicitly In-marked Shift.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyDown(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short KeyCode, 
            short Shift);
        
        /// <summary>
        /// KeyAscii is the only parameter and is two-way. A value the callee writes into it is what
        /// the caller sees after the call returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyPress(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short KeyAscii);
        
        /// <summary>
        /// Mirrors KeyDown at DispId 13: KeyCode is two-way and Shift is input only.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyUp(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short KeyCode, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift);
        
        /// <summary>
        /// Shares the five-parameter shape used by MouseDown, MouseMove, MouseUp, ContextMenu and
        /// DragStarting. The ComAliasName tags mark the coordinates as pixels.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDblClk(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int xPos, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Takes the same in-only arguments as MouseDblClk. Matching signatures do not make the
        /// members interchangeable, because each is invoked only by its own DispId, 15 here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int xPos, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Uses DispId 16 and has the same pixel-tagged coordinate parameters as the other mouse
        /// members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseMove(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int xPos, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Uses DispId 17, ending the run of mouse members that share one parameter list.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(
            [global::System.Runtime.InteropServices.InAttribute()] SyrevanBoxPortionConstants Part, 
            [global::System.Runtime.InteropServices.InAttribute()] short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int xPos, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int yPos);
        
        /// <summary>
        /// Has no parameters and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OffsetChange();
        
        /// <summary>
        /// TypeLibFunc 64 is TypeLibFuncFlags.FHidden, so object browsers built on the type library
        /// hide this member. It can still be called by DispId 19.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OverheadChanged();
        
        /// <summary>
        /// Passes no data, like SelectionAccept and SelectionCancel, which use the next two
        /// DispIds.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectionChange();
        
        /// <summary>
        /// Has no arguments at DispId 21.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectionAccept();
        
        /// <summary>
        /// Has no arguments at DispId 22.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(22)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectionCancel();
        
        /// <summary>
        /// Passes one Boolean by value. Because calls go through IDispatch, it travels as a VARIANT
        /// argument of Invoke.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Showing([global::System.Runtime.InteropServices.InAttribute()] bool Show);
        
        /// <summary>
        /// DispId 29 is out of sequence with its neighbours, which is harmless because dispatch
        /// uses the number and not the position.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(29)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SizeBoxChange();
        
        /// <summary>
        /// Delivers two items side by side: strings Text1 and Text2 as BSTR, vData1 and vData2 as
        /// VARIANT through the Struct marshaling of object, and Value1 and Value2 as 32-bit
        /// integers. RetVal is the only two-way parameter, and the 16-bit value left in it when the
        /// callee returns is what the caller reads back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SortCompare(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text1, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text2, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vData1, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vData2, 
            [global::System.Runtime.InteropServices.InAttribute()] int Value1, 
            [global::System.Runtime.InteropServices.InAttribute()] int Value2, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short RetVal);
        
        /// <summary>
        /// Text is a two-way BSTR placed first, so the callee can replace the string the caller
        /// passed in. ItemIndex and ColNum are input only and identify the cell, with ColNum
        /// limited to the 16-bit range.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToolTipCell(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text, 
            [global::System.Runtime.InteropServices.InAttribute()] int ItemIndex, 
            [global::System.Runtime.InteropServices.InAttribute()] short ColNum);
        
        /// <summary>
        /// Like ToolTipCell, Text is a two-way BSTR, but only a 16-bit column number comes with it
        /// and there is no item index.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(27)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToolTipColumn(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text, 
            [global::System.Runtime.InteropServices.InAttribute()] short ColNum);
        
        /// <summary>
        /// Has the same three parameters as ToolTipCell and in the same order, but uses DispId 28.
        /// Only the DispId separates the two at the COM level.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToolTipVScroll(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text, 
            [global::System.Runtime.InteropServices.InAttribute()] int ItemIndex, 
            [global::System.Runtime.InteropServices.InAttribute()] short ColNum);
        
        /// <summary>
        /// DispId 25 is declared after 26, 27 and 28, which does not affect dispatch. Takes no
        /// arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(25)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TopChange();
        
        /// <summary>
        /// Effect is a two-way 32-bit integer and the only parameter, so the callee can change the
        /// value the caller reads afterwards.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(33)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLECompleteDrag(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Effect);
        
        /// <summary>
        /// Every parameter is ref with In and Out, including the DataObject, which is marshaled as
        /// a COM interface pointer, so the callee may hand back a different object. Unlike the
        /// mouse members, x and y are floats with no pixel alias, so their units are not fixed by
        /// this declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(35)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEDragDrop(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref DataObject Data, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Effect, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref float x, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref float y);
        
        /// <summary>
        /// Extends OLEDragDrop's parameters with a two-way TargetIndex after Data and a trailing
        /// two-way State of the SyrevanBoxOLEDragOverConstants enum. That gives eight parameters,
        /// all ref and all writable by the callee.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(34)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEDragOver(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref DataObject Data, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int TargetIndex, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Effect, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Button, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Shift, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref float x, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref float y, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref SyrevanBoxOLEDragOverConstants State);
        
        /// <summary>
        /// Both parameters are two-way: a 32-bit Effect and a Boolean DefaultCursors that the
        /// callee can change before the call returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(31)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEGiveFeedback(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Effect, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool DefaultCursors);
        
        /// <summary>
        /// Data is a two-way interface pointer and Format a two-way 16-bit value, so the callee can
        /// replace either one.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(32)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLESetData(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref DataObject Data, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Format);
        
        /// <summary>
        /// Data and the 32-bit AllowedEffects are both two-way, so after the call the caller may
        /// see a different object and a different set of effects.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(30)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OLEStartDrag(
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref DataObject Data, 
            [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int AllowedEffects);
    }
}
