/*
 * Binds four COM classes and sixteen enumerations from the SyrevanBoxLib30 type library into .NET
 * so that managed code can drive the native object. Each class is marked ComImport with a fixed
 * GUID, so constructing one with new asks COM to create that class. Each method is an extern
 * InternalCall with no managed body: the runtime marshals the arguments, calls the native member,
 * and marshals the results back. Strings travel as BSTRs and object parameters as VARIANTs, and
 * several queries come in float, int and VARIANT forms. No managed state is kept between calls,
 * and SyrevanBoxSortConstants is the only enumeration that a method here takes as a parameter.
 */
namespace SyrevanBoxLib30 {
    
    
    /// <summary>
    /// Wraps the native items object. ClassInterfaceType.None stops the runtime from generating a
    /// class interface, so the object is reached only through ISyrevanBoxItems and SyrevanBoxItems.
    /// The GUID is the class ID that COM uses to create or identify the object and must match the
    /// registered class exactly. Editing a signature below changes how arguments are laid out for
    /// the native call, so the parameter types, their order and the MarshalAs settings must keep
    /// matching the native member.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F65-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxItemsClass : ISyrevanBoxItems, SyrevanBoxItems {
        
        /// <summary>
        /// Text is copied into a newly allocated BSTR for the call, and a null string goes across
        /// as a null BSTR. Because of the In attribute, nothing is copied back into the managed
        /// string. The int result comes straight from the native object, and no managed code
        /// interprets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern int Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// The enum argument FontStyles is marshaled as its underlying integer. The bool argument
        /// AddPictures crosses as a COM VARIANT_BOOL. hDCPrinter is a plain 32-bit int, and nothing
        /// on the managed side checks it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern int AddFontNames([System.Runtime.InteropServices.InAttribute()] int InsertIndex, [System.Runtime.InteropServices.InAttribute()] SyrevanBoxFontConstants FontStyles, [System.Runtime.InteropServices.InAttribute()] bool AddPictures, [System.Runtime.InteropServices.InAttribute()] int hDCPrinter);
        
        /// <summary>
        /// Takes FontName as a BSTR and the same 32-bit hDCPrinter value that AddFontNames takes.
        /// The int it returns is passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern int AddFontSizes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FontName, [System.Runtime.InteropServices.InAttribute()] int hDCPrinter);
        
        /// <summary>
        /// All three strings are marshaled as separate BSTRs in declaration order, so swapping
        /// StylesText and ItalicText changes what the native object receives, even though the call
        /// still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern int AddFontStyles([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FontName, [System.Runtime.InteropServices.InAttribute()] int hDCPrinter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StylesText, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ItalicText);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no count or status back. Any
        /// native failure comes back only as an exception raised from the returned HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void Clear();
        
        /// <summary>
        /// This method and the two clear-picture methods that follow it are parameterless void
        /// calls that differ only in their DispIds (25, 26 and 27).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void ClearCellPictures();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void ClearLabelPictures();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void ClearPictures();
        
        /// <summary>
        /// Both indexes are plain ints that reach the native object unchecked, because there is no
        /// managed body. Any range checking therefore depends entirely on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int Copy([System.Runtime.InteropServices.InAttribute()] int FromIndex, [System.Runtime.InteropServices.InAttribute()] int ToIndex);
        
        /// <summary>
        /// Text goes across as a BSTR, and ColNum is a 16-bit short, so a column number can only
        /// range from -32768 to 32767. The three bools are each marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern int Find([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, [System.Runtime.InteropServices.InAttribute()] bool Wrap, [System.Runtime.InteropServices.InAttribute()] bool IgnoreCase, [System.Runtime.InteropServices.InAttribute()] bool Exact);
        
        /// <summary>
        /// vData is marshaled as a VARIANT, so any boxed value can be passed, such as a string, an
        /// int or null. The results come back through typed out parameters: FoundIndex as int and
        /// FoundColNum as short. C# requires the caller to supply both variables, and the callee
        /// always writes to them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern void FindCellTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] int EndIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, out int FoundIndex, out short FoundColNum);
        
        /// <summary>
        /// Takes the same inputs as FindCellTag but returns both results as VARIANTs boxed into
        /// object. A caller must check the boxed type before casting, because unboxing a boxed
        /// short straight to int throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern void FindCellTagV([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] int EndIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object FoundIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object FoundColNum);
        
        /// <summary>
        /// Searches by an int Value rather than a VARIANT. Apart from that, the arguments and typed
        /// outputs match FindCellTag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void FindCellValue([System.Runtime.InteropServices.InAttribute()] int Value, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] int EndIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, out int FoundIndex, out short FoundColNum);
        
        /// <summary>
        /// Takes the same inputs as FindCellValue, with VARIANT outputs. The unboxing rule
        /// described for FindCellTagV applies here too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        public virtual extern void FindCellValueV([System.Runtime.InteropServices.InAttribute()] int Value, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] int EndIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object FoundIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object FoundColNum);
        
        /// <summary>
        /// Takes a VARIANT vData and an index range, with no column argument, and returns a single
        /// int instead of out parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int FindTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] int EndIndex);
        
        /// <summary>
        /// Fills four floats through out parameters. The float, VARIANT and Pix forms each have
        /// their own DispId (33, 69 and 34), so each one is a separate native member rather than an
        /// overload that the runtime resolves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        /// <summary>
        /// Returns the same four outputs boxed as VARIANTs. A caller must unbox each one to the
        /// type actually stored in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual extern void GetPositionV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        /// <summary>
        /// Returns the four outputs as ints rather than floats. Values from this method and from
        /// GetPosition are not converted into each other anywhere on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        /// <summary>
        /// Takes x and y as floats. It writes the found index to ItemIndex, and the Main flag comes
        /// back as a VARIANT_BOOL converted to a managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void HitTest([System.Runtime.InteropServices.InAttribute()] float x, [System.Runtime.InteropServices.InAttribute()] float y, out int ItemIndex, out bool Main);
        
        /// <summary>
        /// Takes the same float inputs as HitTest, but both results arrive as boxed VARIANTs, so
        /// Main is an object that needs unboxing rather than a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        public virtual extern void HitTestV([System.Runtime.InteropServices.InAttribute()] float x, [System.Runtime.InteropServices.InAttribute()] float y, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object ItemIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Main);
        
        /// <summary>
        /// Takes int coordinates in place of floats and gives the same typed outputs as HitTest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void HitTestPix([System.Runtime.InteropServices.InAttribute()] int xPix, [System.Runtime.InteropServices.InAttribute()] int yPix, out int ItemIndex, out bool Main);
        
        /// <summary>
        /// Takes Text first and InsertIndex second, the reverse of the order used by AddFontNames,
        /// which puts the index first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern int Insert([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.InAttribute()] int InsertIndex);
        
        /// <summary>
        /// Has the same shape as Copy: two int indexes in and an int result out. The two calls
        /// differ only in DispId (38 versus 28), so a swapped DispId would silently run the other
        /// operation for late-bound callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern int Move([System.Runtime.InteropServices.InAttribute()] int FromIndex, [System.Runtime.InteropServices.InAttribute()] int ToIndex);
        
        /// <summary>
        /// Sends one int index and returns the native int result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern int Remove([System.Runtime.InteropServices.InAttribute()] int ItemIndex);
        
        /// <summary>
        /// Takes the same six arguments, in the same order, as Find. It differs only in DispId (40
        /// versus 29).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern int Select([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.InAttribute()] int StartIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, [System.Runtime.InteropServices.InAttribute()] bool Wrap, [System.Runtime.InteropServices.InAttribute()] bool IgnoreCase, [System.Runtime.InteropServices.InAttribute()] bool Exact);
        
        /// <summary>
        /// SortType crosses as its underlying int, so an int cast to SyrevanBoxSortConstants
        /// reaches the native object unchanged, even if it has no named member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern void Sort([System.Runtime.InteropServices.InAttribute()] int ItemIndex, [System.Runtime.InteropServices.InAttribute()] short ColNum, [System.Runtime.InteropServices.InAttribute()] SyrevanBoxSortConstants SortType);
    }
    
    /// <summary>
    /// Has two members, 0 and 1. Because 0 is named, default(SyrevanBoxItemsStyleConstants) equals
    /// itemsStyleSyrevanBoxFixed.
    /// </summary>
    public enum SyrevanBoxItemsStyleConstants {
        
        itemsStyleSyrevanBoxFixed = 0,
        
        itemsStyleSyrevanBoxVariable = 1,
    }
    
    /// <summary>
    /// The members use distinct single bits (1, 2 and 4), so they can be combined with | and tested
    /// with &amp;. For example, Shift | Ctrl gives 3, and (3 &amp; 4) == 0 shows that Alt is
    /// absent. The enum is not marked Flags, so ToString() on 3 prints "3" rather than member
    /// names, and 0 has no name.
    /// </summary>
    public enum SyrevanBoxKeyConstants {
        
        constSyrevanBoxShiftMask = 1,
        
        constSyrevanBoxCtrlMask = 2,
        
        constSyrevanBoxAltMask = 4,
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 2, which are meant to be compared with == and not combined
    /// with bitwise operators.
    /// </summary>
    public enum SyrevanBoxNoFocusStyleConstants {
        
        noFocusSyrevanBoxKeepSel = 0,
        
        noFocusSyrevanBoxFrame = 1,
        
        noFocusSyrevanBoxNothing = 2,
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 2. A value of 0 names the None member and is also the enum's
    /// default.
    /// </summary>
    public enum SyrevanBoxOLEDragModeConstants {
        
        OLEDragSyrevanBoxNone = 0,
        
        OLEDragSyrevanBoxManual = 1,
        
        OLEDragSyrevanBoxAutomatic = 2,
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 2 rather than bit flags, so each value stands alone.
    /// </summary>
    public enum SyrevanBoxOLEDragOverConstants {
        
        enterSyrevanBox = 0,
        
        leaveSyrevanBox = 1,
        
        overSyrevanBox = 2,
    }
    
    /// <summary>
    /// Has only two members, 0 and 1. Any other int cast to this type has no name.
    /// </summary>
    public enum SyrevanBoxOLEDropModeConstants {
        
        OLEDropSyrevanBoxNone = 0,
        
        OLEDropSyrevanBoxManual = 1,
    }
    
    /// <summary>
    /// Starts at 1 and has no member for 0, so default(SyrevanBoxPortionConstants) and an
    /// uninitialized field of this type hold an unnamed value.
    /// </summary>
    public enum SyrevanBoxPortionConstants {
        
        partSyrevanBoxStatic = 1,
        
        partSyrevanBoxEdit = 2,
        
        partSyrevanBoxDropDown = 3,
    }
    
    /// <summary>
    /// Binds another COM class with its own fixed GUID. Its picture setter and position queries are
    /// declared in the same way as on the items class, but the DispIds here are numbered
    /// independently.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F6D-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxRowColumnHeaderClass : ISyrevanBoxRowColumnHeader, SyrevanBoxRowColumnHeader {
        
        /// <summary>
        /// The DispId -523 is the standard COM ID for a Picture property, and SpecialName marks the
        /// method as a property accessor. The picture is passed in as an stdole IPictureDisp
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-523)]
        public virtual extern void let_Picture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        /// <summary>
        /// The float form uses DispId 15, while the V form below uses 19, so the DispIds do not
        /// follow the declaration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void GetPositionV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        /// <summary>
        /// Returns a second rectangle as four floats. Like the main position, it also has a VARIANT
        /// form (DispId 20) and an int form (DispId 18).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GetPositionDropDownV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
    
    /// <summary>
    /// Has two members, 0 and 1, and the default value 0 maps to rowColumnHeaderSyrevanBoxButton.
    /// </summary>
    public enum SyrevanBoxRowColumnHeaderStyleConstants {
        
        rowColumnHeaderSyrevanBoxButton = 0,
        
        rowColumnHeaderSyrevanBoxTitle = 1,
    }
    
    /// <summary>
    /// Binds a single row header object. It uses the same -523 picture setter as the row-column
    /// header class but a smaller set of position queries.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F5D-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxRowHeaderClass : ISyrevanBoxRowHeader, SyrevanBoxRowHeader {
        
        /// <summary>
        /// Takes the same standard Picture DispId and IPictureDisp argument as the setter on
        /// SyrevanBoxRowColumnHeaderClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-523)]
        public virtual extern void let_Picture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        /// <summary>
        /// The DispIds here are 10 for float, 11 for Pix and 12 for V, which differs from the
        /// declaration order. Late-bound callers match members by these numbers, not by their
        /// position in the file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void GetPositionV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
    
    /// <summary>
    /// Binds the row headers collection. It exposes a font setter and width calculations rather
    /// than position queries.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F67-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxRowHeadersClass : ISyrevanBoxRowHeaders, SyrevanBoxRowHeaders {
        
        /// <summary>
        /// The DispId -512 is the standard COM ID for a Font property. The font is passed in as an
        /// stdole IFontDisp interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        
        /// <summary>
        /// MaxScan is passed straight through as an int, and the width comes back as a float.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern float CalcOptimalWidth([System.Runtime.InteropServices.InAttribute()] int MaxScan);
        
        /// <summary>
        /// Takes the same MaxScan input but returns the width as an int. The float and int results
        /// are not derived from each other on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern int CalcOptimalWidthPix([System.Runtime.InteropServices.InAttribute()] int MaxScan);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void ClearPictures();
        
        /// <summary>
        /// Takes the same MaxScan argument as the two calculation methods and returns nothing, so
        /// the caller does not receive the width it applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void MakeOptimal([System.Runtime.InteropServices.InAttribute()] int MaxScan);
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 6, which are not bits. For example, 5 &amp; 1 is nonzero, so
    /// a bitwise test for rowHeadersSyrevanBoxButtons would wrongly match
    /// rowHeadersSyrevanBoxButtons1. Compare these values with == instead.
    /// </summary>
    public enum SyrevanBoxRowHeadersStyleConstants {
        
        rowHeadersSyrevanBoxNone = 0,
        
        rowHeadersSyrevanBoxButtons = 1,
        
        rowHeadersSyrevanBoxTitles = 2,
        
        rowHeadersSyrevanBoxButtons0 = 3,
        
        rowHeadersSyrevanBoxTitles0 = 4,
        
        rowHeadersSyrevanBoxButtons1 = 5,
        
        rowHeadersSyrevanBoxTitles1 = 6,
    }
    
    /// <summary>
    /// The values 0 to 3 behave like bits: 3 equals Horz (1) | Vert (2). The values 4 to 6 break
    /// that pattern, because 5 &amp; 1 is nonzero even though 5 is scrollSyrevanBoxVertDis. Test
    /// all of them by equality.
    /// </summary>
    public enum SyrevanBoxScrollbarsConstants {
        
        scrollSyrevanBoxNone = 0,
        
        scrollSyrevanBoxHorz = 1,
        
        scrollSyrevanBoxVert = 2,
        
        scrollSyrevanBoxBoth = 3,
        
        scrollSyrevanBoxHorzDis = 4,
        
        scrollSyrevanBoxVertDis = 5,
        
        scrollSyrevanBoxBothDis = 6,
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 3, and the default 0 is selectSyrevanBoxAll.
    /// </summary>
    public enum SyrevanBoxSelectionStyleConstants {
        
        selectSyrevanBoxAll = 0,
        
        selectSyrevanBoxCells = 1,
        
        selectSyrevanBoxCell1 = 2,
        
        selectSyrevanBoxCellFirst = 3,
    }
    
    /// <summary>
    /// By name, the values 0 to 7 form ascending and descending pairs, with even values ascending
    /// and odd values descending. The values 8, 9 and 10 are unpaired, so a parity test only
    /// classifies the first eight. Sort passes the chosen value to the native object as an int.
    /// </summary>
    public enum SyrevanBoxSortConstants {
        
        sortSyrevanBoxAscending = 0,
        
        sortSyrevanBoxDescending = 1,
        
        sortSyrevanBoxCellValueAscending = 2,
        
        sortSyrevanBoxCellValueDescending = 3,
        
        sortSyrevanBoxItemTagStringAscending = 4,
        
        sortSyrevanBoxItemTagStringDescending = 5,
        
        sortSyrevanBoxItemTagLongAscending = 6,
        
        sortSyrevanBoxItemTagLongDescending = 7,
        
        sortSyrevanBoxItemTag = 8,
        
        sortSyrevanBoxCellTag = 9,
        
        sortSyrevanBoxCellText = 10,
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 2, and 0 is the default.
    /// </summary>
    public enum SyrevanBoxStyleConstants {
        
        styleSyrevanBoxSimple = 0,
        
        styleSyrevanBoxDropDown = 1,
        
        styleSyrevanBoxDropDownList = 2,
    }
    
    /// <summary>
    /// Uses the sequential values 0 to 3. Both 2 and 3 carry Dotted names but are separate values
    /// that must not be merged.
    /// </summary>
    public enum SyrevanBoxTreeLineStyleConstants {
        
        treeLineStyleSyrevanBoxNone = 0,
        
        treeLineStyleSyrevanBoxSolid = 1,
        
        treeLineStyleSyrevanBoxDotted = 2,
        
        treeLineStyleSyrevanBoxDotted0 = 3,
    }
    
    /// <summary>
    /// Runs from 0 to 15 and then jumps to 99. An int between 16 and 98 cast to this type has no
    /// name and still passes through any cast unchanged.
    /// </summary>
    public enum SyrevanMousePointerConstants {
        
        syrevanDefault = 0,
        
        syrevanArrow = 1,
        
        syrevanCross = 2,
        
        syrevanIBeam = 3,
        
        syrevanIcon = 4,
        
        syrevanSize = 5,
        
        syrevanSizeNESW = 6,
        
        syrevanSizeNS = 7,
        
        syrevanSizeNWSE = 8,
        
        syrevanSizeWE = 9,
        
        syrevanUpArrow = 10,
        
        syrevanHourglass = 11,
        
        syrevanNoDrop = 12,
        
        syrevanArrowHourglass = 13,
        
        syrevanArrowQuestion = 14,
        
        syrevanSizeAll = 15,
        
        syrevanCustom = 99,
    }
    
    /// <summary>
    /// The values 1, 2, 3, 8, 9, 14 and 15 match the standard Windows clipboard format numbers for
    /// text, bitmap, metafile picture, DIB, palette, enhanced metafile and dropped files. None of
    /// the members is 0.
    /// </summary>
    public enum SyrevanOLEClipboardConstants {
        
        syrevanCFText = 1,
        
        syrevanCFBitmap = 2,
        
        syrevanCFMetafile = 3,
        
        syrevanCFDIB = 8,
        
        syrevanCFPalette = 9,
        
        syrevanCFEMetafile = 14,
        
        syrevanCFFiles = 15,
        
        /// <summary>
        /// This is the only negative member, so code that stores these values in an unsigned type
        /// or range-checks them as small positive numbers would treat it differently from the
        /// others.
        /// </summary>
        syrevanCFRTF = -16639,
    }
}
