/*
 * Declares the numeric option enums and four COM class wrappers for the component's single item,
 * its item collection, and two header objects. Each class is a ComImport type with a fixed CLSID.
 * Each method is extern with InternalCall/Runtime, so the runtime forwards the call into the COM
 * object and no managed logic runs here. Position and hit-test queries mostly come in three forms:
 * float out parameters, VARIANT out parameters (suffix V), and integer pixel out parameters
 * (suffix Pix). Callers pick the form that suits them, and the same query on different classes
 * carries a different DispId.
 */
namespace CytaRia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// Two values, 0 and 1, passed through unchanged as the integer the COM side receives for an
    /// items-style argument or property.
    /// </summary>
    public enum SyrevanBoxItemsStyleConstants
    {
        itemsStyleSyrevanBoxFixed = 0,
        itemsStyleSyrevanBoxVariable = 1
    }

    /// <summary>
    /// The values 1, 2 and 4 are separate bits, so they combine with bitwise OR; for example Shift
    /// plus Ctrl gives 1 | 2 = 3, and all three give 7. A received key-state value can be tested
    /// with a bitwise AND against each member.
    /// </summary>
    public enum SyrevanBoxKeyConstants
    {
        constSyrevanBoxShiftMask = 1,
        constSyrevanBoxCtrlMask = 2,
        constSyrevanBoxAltMask = 4
    }

    /// <summary>
    /// Three consecutive values, 0 to 2. Zero is a named member, so
    /// default(SyrevanBoxNoFocusStyleConstants) equals noFocusSyrevanBoxKeepSel.
    /// </summary>
    public enum SyrevanBoxNoFocusStyleConstants
    {
        noFocusSyrevanBoxKeepSel = 0,
        noFocusSyrevanBoxFrame = 1,
        noFocusSyrevanBoxNothing = 2
    }

    /// <summary>
    /// Values 0 to 2. Because zero is named, a default-initialised field of this type holds
    /// OLEDragSyrevanBoxNone.
    /// </summary>
    public enum SyrevanBoxOLEDragModeConstants
    {
        OLEDragSyrevanBoxNone = 0,
        OLEDragSyrevanBoxManual = 1,
        OLEDragSyrevanBoxAutomatic = 2
    }

    /// <summary>
    /// Three states, 0 to 2, for a drag-over argument. Compare them as plain integers if the value
    /// arrives as a boxed VARIANT.
    /// </summary>
    public enum SyrevanBoxOLEDragOverConstants
    {
        enterSyrevanBox = 0,
        leaveSyrevanBox = 1,
        overSyrevanBox = 2
    }

    /// <summary>
    /// Only two members exist, so any other integer cast to this type is not a named value.
    /// </summary>
    public enum SyrevanBoxOLEDropModeConstants
    {
        OLEDropSyrevanBoxNone = 0,
        OLEDropSyrevanBoxManual = 1
    }

    public enum SyrevanBoxOutlineStyleConstants
    {
        OutlineStyleSyrevanBoxRect = 0,
        OutlineStyleSyrevanBoxRectGradient = 1
    }

    /// <summary>
    /// Numbering starts at 1, not 0, so default(SyrevanBoxPortionConstants) is 0, which matches no
    /// member. A field left uninitialised therefore holds an unnamed value that the component may
    /// not accept.
    /// </summary>
    public enum SyrevanBoxPortionConstants
    {
        partSyrevanBoxStatic = 1,
        partSyrevanBoxEdit = 2,
        partSyrevanBoxDropDown = 3
    }

    /// <summary>
    /// Two values, 0 and 1. Zero, the default, is rowColumnHeaderSyrevanBoxButton.
    /// </summary>
    public enum SyrevanBoxRowColumnHeaderStyleConstants
    {
        rowColumnHeaderSyrevanBoxButton = 0,
        rowColumnHeaderSyrevanBoxTitle = 1
    }

    /// <summary>
    /// The Guid here is the CLSID used when this class is instantiated through COM.
    /// ClassInterfaceType.None means no class interface is generated, so the object is reached only
    /// through the ISyrevanBoxItem and SyrevanBoxItem interfaces it implements.
    /// </summary>
    [ComImport, Guid("AD9B5C5B-4F77-4325-9EEB-F7E2B0583BCE"), ClassInterface(ClassInterfaceType.None)]
    public class SyrevanBoxItemClass : ISyrevanBoxItem, SyrevanBoxItem
    {
        /// <summary>
        /// SpecialName with the get_ prefix marks this as a property getter that takes an argument.
        /// COM callers see it as a parameterised property at DispId 2, and the int result is
        /// whatever the COM object returns for the given Depth flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(2)]
        public virtual extern int get_DependentCount([In] bool Depth);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        public virtual extern void ClearCellImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(37)]
        public virtual extern void Collapse([In] bool Preserve);
        /// <summary>
        /// The let_ prefix marks an assignment accessor separate from any get_ or set_. The picture
        /// crosses as an IPictureDisp interface pointer, and ComAliasName keeps the stdole type
        /// name in metadata. FHidden only hides the member from type browsers; it stays callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(9), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void let_LabelPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp refPictureObj);
        /// <summary>
        /// Uses DispId -523, a negative id that is also used for let_Picture on both header
        /// classes. Late-bound Picture calls therefore use one id on all three objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-523), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp refPictureObj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void DeleteDependents();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(38)]
        public virtual extern void Expand([In] bool Preserve, [In] bool Depth);
        /// <summary>
        /// All four values come back through out parameters, so the caller must supply variables.
        /// The units are whatever the COM object reports as floats, as opposed to the Pix variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        /// <summary>
        /// Each out object is marshalled as a VARIANT (UnmanagedType.Struct), so the caller
        /// receives boxed values and must unbox or convert them. This is unlike GetPosition, which
        /// returns floats directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(24)]
        public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        /// <summary>
        /// Same query as GetPosition, but the out values are 32-bit integers from the pixel form at
        /// DispId 22.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        public virtual extern void MakeVisible();
    }

    /// <summary>
    /// Wrapper for the item collection, using the same pattern as the item class: the Guid is the
    /// CLSID, and the object is reachable only through ISyrevanBoxItems and SyrevanBoxItems.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("AD9B5C65-4F77-4325-9EEB-F7E2B0583BCE")]
    public class SyrevanBoxItemsClass : ISyrevanBoxItems, SyrevanBoxItems
    {
        /// <summary>
        /// The managed string is converted to a BSTR for the call, and the int result is returned
        /// unchanged from the COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern int Add([In, MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// The printer device context travels as a plain int, and FontStyles passes the underlying
        /// integer of its enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)]
        public virtual extern int AddFontNames([In] int InsertIndex, [In] SyrevanBoxFontConstants FontStyles, [In] bool AddPictures, [In] int hDCPrinter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)]
        public virtual extern int AddFontSizes([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int hDCPrinter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        public virtual extern int AddFontStyles([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int hDCPrinter, [In, MarshalAs(UnmanagedType.BStr)] string StylesText, [In, MarshalAs(UnmanagedType.BStr)] string ItalicText);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(24)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(74)]
        public virtual extern void ClearCellImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ClearCellPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(75)]
        public virtual extern void ClearItemImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(76)]
        public virtual extern void ClearLabelImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ClearLabelPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ClearPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(77)]
        public virtual extern void Collapse([In] bool Preserve);
        /// <summary>
        /// The To and After methods form pairs with separate DispIds: Copy 28 and CopyAfter 78,
        /// Move 38 and MoveAfter 81, Insert 37 and InsertAfter 80. Late-bound callers must use the
        /// id of the variant they mean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(28)]
        public virtual extern int Copy([In] int FromIndex, [In] int ToIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(78)]
        public virtual extern int CopyAfter([In] int FromIndex, [In] int AfterIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(79)]
        public virtual extern void Expand([In] bool Preserve, [In] bool Depth);
        /// <summary>
        /// None of the six parameters is marked optional, so C# callers must pass each one,
        /// including ColNum as a 16-bit short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int StartIndex, [In] short ColNum, [In] bool Wrap, [In] bool IgnoreCase, [In] bool Exact);
        /// <summary>
        /// vData is passed as a VARIANT, so any boxed value can be sent. The found row and column
        /// come back as an int and a short through out parameters rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FindCellTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        /// <summary>
        /// Takes exactly the same parameters as the hidden FindCellTag, but has its own DispId (87
        /// against 31), so the two are separate entries on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(87)]
        public virtual extern void FindCellDataTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        /// <summary>
        /// Same search inputs as FindCellDataTag, but both results come back as VARIANTs that the
        /// caller must unbox.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(88)]
        public virtual extern void FindCellDataTagV([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FindCellTagV([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        /// <summary>
        /// Unlike the tag searches, the value to find is a plain int, not a VARIANT. The search
        /// range is bounded by StartIndex and EndIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(89)]
        public virtual extern void FindCellData([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        public virtual extern void FindCellDataV([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        /// <summary>
        /// This hidden method shares its exact signature with the visible FindCellData but uses
        /// DispId 32 instead of 89.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FindCellValue([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(68), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void FindCellValueV([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        /// <summary>
        /// Returns a single int index instead of out parameters and takes no column, so the search
        /// covers only the StartIndex to EndIndex range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(91)]
        public virtual extern int FindDataTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int FindTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(69)]
        public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        /// <summary>
        /// Three results come out. Main is a bool, which COM interop marshals by default as a
        /// VARIANT_BOOL on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(94)]
        public virtual extern void HitTestCell([In] float x, [In] float y, out int ItemIndex, out short ColNum, out bool Main);
        /// <summary>
        /// Same coordinate inputs as HitTestCell, but each result is boxed in a VARIANT, so it must
        /// be converted before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(95)]
        public virtual extern void HitTestCellV([In] float x, [In] float y, [MarshalAs(UnmanagedType.Struct)] out object ItemIndex, [MarshalAs(UnmanagedType.Struct)] out object ColNum, [MarshalAs(UnmanagedType.Struct)] out object Main);
        /// <summary>
        /// This form takes integer pixel coordinates rather than the float coordinates of
        /// HitTestCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(96)]
        public virtual extern void HitTestCellPix([In] int xPix, [In] int yPix, out int ItemIndex, out short ColNum, out bool Main);
        /// <summary>
        /// The row-only hit test, which returns ItemIndex and Main with no column number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(35)]
        public virtual extern void HitTest([In] float x, [In] float y, out int ItemIndex, out bool Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        public virtual extern void HitTestV([In] float x, [In] float y, [MarshalAs(UnmanagedType.Struct)] out object ItemIndex, [MarshalAs(UnmanagedType.Struct)] out object Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        public virtual extern void HitTestPix([In] int xPix, [In] int yPix, out int ItemIndex, out bool Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(37)]
        public virtual extern int Insert([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int InsertIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(80)]
        public virtual extern int InsertAfter([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int AfterIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(38)]
        public virtual extern int Move([In] int FromIndex, [In] int ToIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(81)]
        public virtual extern int MoveAfter([In] int FromIndex, [In] int AfterIndex);
        /// <summary>
        /// MaxScan is passed straight through as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(82)]
        public virtual extern void RecalcHorizontalExtent([In] int MaxScan);
        /// <summary>
        /// Takes an index and returns an int supplied by the COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(39)]
        public virtual extern int Remove([In] int ItemIndex);
        /// <summary>
        /// Takes the same six arguments as Find, in the same order, but is a separate COM entry at
        /// DispId 40.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern int Select([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int StartIndex, [In] short ColNum, [In] bool Wrap, [In] bool IgnoreCase, [In] bool Exact);
        /// <summary>
        /// SortType passes the underlying integer of its enum, and ColNum is a 16-bit short,
        /// matching the column parameters used elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(41)]
        public virtual extern void Sort([In] int ItemIndex, [In] short ColNum, [In] SyrevanBoxSortConstants SortType);
    }

    /// <summary>
    /// Header wrapper that adds drop-down position queries to the usual three forms, reachable
    /// through ISyrevanBoxRowColumnHeader and SyrevanBoxRowColumnHeader.
    /// </summary>
    [ComImport, Guid("AD9B5C6D-4F77-4325-9EEB-F7E2B0583BCE"), ClassInterface(ClassInterfaceType.None)]
    public class SyrevanBoxRowColumnHeaderClass : ISyrevanBoxRowColumnHeader, SyrevanBoxRowColumnHeader
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-523), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp refPictureObj);
        /// <summary>
        /// GetPosition is DispId 15 here but 21 on the item and 33 on the collection. Ids are per
        /// interface and cannot be reused across these classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(19)]
        public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        /// <summary>
        /// Reports a second rectangle, separate from GetPosition, using four float out values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)]
        public virtual extern void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        /// <summary>
        /// VARIANT form of the drop-down rectangle at DispId 20. Its values must be unboxed like
        /// the other V methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        /// <summary>
        /// Pixel-integer form of the drop-down rectangle at DispId 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        public virtual extern void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }

    /// <summary>
    /// Smallest wrapper in the file, offering a picture setter and the three position forms,
    /// reachable through ISyrevanBoxRowHeader and SyrevanBoxRowHeader.
    /// </summary>
    [ComImport, Guid("AD9B5C5D-4F77-4325-9EEB-F7E2B0583BCE"), ClassInterface(ClassInterfaceType.None)]
    public class SyrevanBoxRowHeaderClass : ISyrevanBoxRowHeader, SyrevanBoxRowHeader
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-523), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp refPictureObj);
        /// <summary>
        /// On this interface the position trio uses DispIds 10, 12 and 11 for the float, VARIANT
        /// and pixel forms. The ids are not in declaration order, so match them by attribute rather
        /// than by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        /// <summary>
        /// Pixel form. Its four int out values are filled by the COM object in the order left, top,
        /// width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
}
