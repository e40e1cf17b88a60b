/*
 * Declares COM interop types for a native picture object and the row headers of a box control.
 * These are a two-part 64-bit time struct, int-backed option enums and two ComImport classes. The
 * classes have no managed bodies: each extern method is marked InternalCall, so the runtime
 * forwards it to the COM object that the class Guid identifies. DispId picks which member is
 * invoked. The enum values cross that boundary as plain ints, so each number must match what the
 * native side expects.
 */
namespace CytaRia {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout with Pack=4 places the two uint fields back to back with no padding,
    /// giving an 8-byte struct with the low half first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _FILETIME {
        /// <summary>
        /// Low 32 bits of the value; the whole value is ((ulong)dwHighDateTime &lt;&lt; 32) |
        /// dwLowDateTime, so high 1 and low 5 give 4294967301.
        /// </summary>
        public uint dwLowDateTime;
        /// <summary>
        /// High 32 bits; it must be combined with dwLowDateTime, because neither half means
        /// anything alone.
        /// </summary>
        public uint dwHighDateTime;
    }

    /// <summary>
    /// Values 0 to 6 are sequential, not bit flags, so they are compared for equality rather than
    /// masked.
    /// </summary>
    public enum SyrevanBoxRowHeadersStyleConstants: int {
        rowHeadersSyrevanBoxNone = 0,
        rowHeadersSyrevanBoxButtons = 1,
        rowHeadersSyrevanBoxTitles = 2,
        rowHeadersSyrevanBoxButtons0 = 3,
        rowHeadersSyrevanBoxTitles0 = 4,
        rowHeadersSyrevanBoxButtons1 = 5,
        rowHeadersSyrevanBoxTitles1 = 6,
    }

    public enum SyrevanBoxSaveFormatConstants: int {
        saveFormatSyrevanBoxStream = 0,
    }

    /// <summary>
    /// Values 0 to 3 combine like bits (Horz 1 | Vert 2 = Both 3), but 4 to 6 are plain sequential
    /// codes, so masking fails for them: 5 &amp; 1 is 1 even though 5 is VertDis.
    /// </summary>
    public enum SyrevanBoxScrollbarsConstants: int {
        scrollSyrevanBoxNone = 0,
        scrollSyrevanBoxHorz = 1,
        scrollSyrevanBoxVert = 2,
        scrollSyrevanBoxBoth = 3,
        scrollSyrevanBoxHorzDis = 4,
        scrollSyrevanBoxVertDis = 5,
        scrollSyrevanBoxBothDis = 6,
    }

    /// <summary>
    /// Exactly one of these four sequential codes is passed at a time.
    /// </summary>
    public enum SyrevanBoxSelectionStyleConstants: int {
        selectSyrevanBoxAll = 0,
        selectSyrevanBoxCells = 1,
        selectSyrevanBoxCell1 = 2,
        selectSyrevanBoxCellFirst = 3,
    }

    /// <summary>
    /// The eleven sort codes run 0 to 10; for the first eight, an even value is an ascending order
    /// and the next odd value is its descending partner.
    /// </summary>
    public enum SyrevanBoxSortConstants: int {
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

    public enum SyrevanBoxStyleConstants: int {
        styleSyrevanBoxSimple = 0,
        styleSyrevanBoxDropDown = 1,
        styleSyrevanBoxDropDownList = 2,
    }

    public enum SyrevanBoxTreeLineStyleConstants: int {
        treeLineStyleSyrevanBoxNone = 0,
        treeLineStyleSyrevanBoxSolid = 1,
        treeLineStyleSyrevanBoxDotted = 2,
        treeLineStyleSyrevanBoxDotted0 = 3,
        treeLineStyleSyrevanBoxTransparent = 4,
        treeLineStyleSyrevanBoxAutomatic = 5,
        treeLineStyleSyrevanBoxAutomatic0 = 6,
    }

    public enum SyrevanBoxVAlignConstants: int {
        valignSyrevanBoxCenter = 0,
        valignSyrevanBoxTop = 1,
        valignSyrevanBoxBottom = 2,
    }

    /// <summary>
    /// Adds -1 to the three values of SyrevanBoxVAlignConstants; 0 to 2 keep the same numbers, so a
    /// cast between the two enums preserves them, while -1 has no counterpart there.
    /// </summary>
    public enum SyrevanBoxVAlignDefaultConstants: int {
        valignSyrevanBoxDefault = -1,
        valignSyrevanBoxDefaultCenter = 0,
        valignSyrevanBoxDefaultTop = 1,
        valignSyrevanBoxDefaultBottom = 2,
    }

    /// <summary>
    /// Powers of two, so buttons pressed together arrive OR-ed: left and right give 3, and (value
    /// &amp; 4) != 0 tests the middle button.
    /// </summary>
    public enum SyrevanControlButtonConstants: int {
        constSyrevanControlLeftButton = 1,
        constSyrevanControlRightButton = 2,
        constSyrevanControlMiddleButton = 4,
    }

    /// <summary>
    /// Also powers of two: Shift with Ctrl gives 3, and Shift, Ctrl and Alt together give 7.
    /// </summary>
    public enum SyrevanControlKeyConstants: int {
        constSyrevanControlShiftMask = 1,
        constSyrevanControlCtrlMask = 2,
        constSyrevanControlAltMask = 4,
    }

    public enum SyrevanControlOLEDragModeConstants: int {
        OLEDragSyrevanControlNone = 0,
        OLEDragSyrevanControlManual = 1,
        OLEDragSyrevanControlAutomatic = 2,
    }

    /// <summary>
    /// Sequential codes for the phase of a drag relative to the control, passed one at a time.
    /// </summary>
    public enum SyrevanControlOLEDragOverConstants: int {
        enterSyrevanControl = 0,
        leaveSyrevanControl = 1,
        overSyrevanControl = 2,
    }

    public enum SyrevanControlOLEDropModeConstants: int {
        OLEDropSyrevanControlNone = 0,
        OLEDropSyrevanControlManual = 1,
        OLEDropSyrevanControlAutomatic = 2,
    }

    public enum SyrevanMousePointerConstants: int {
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
    /// The codes are not contiguous and one is negative, so the enum stays a signed int and no
    /// value can be derived from another.
    /// </summary>
    public enum SyrevanOLEClipboardConstants: int {
        syrevanCFText = 1,
        syrevanCFBitmap = 2,
        syrevanCFMetafile = 3,
        syrevanCFDIB = 8,
        syrevanCFPalette = 9,
        syrevanCFEMetafile = 14,
        syrevanCFFiles = 15,
        syrevanCFRTF = -16639,
    }

    /// <summary>
    /// After None (-1), enabled images are each followed by their disabled form. For Up, Down and
    /// the sort arrows the disabled index is the enabled index + 1 (Up 10, UpDisabled 11). The
    /// checkbox states instead differ by 3 (CheckboxYes 1, CheckboxYesDisabled 4).
    /// </summary>
    public enum SyrevanPictureImageConstants: int {
        syrevanImageNone = -1,
        syrevanImageCheckboxNo = 0,
        syrevanImageCheckboxYes = 1,
        syrevanImageCheckboxUnknown = 2,
        syrevanImageCheckboxNoDisabled = 3,
        syrevanImageCheckboxYesDisabled = 4,
        syrevanImageCheckboxUnknownDisabled = 5,
        syrevanImageRadioButtonNo = 6,
        syrevanImageRadioButtonYes = 7,
        syrevanImageRadioButtonNoDisabled = 8,
        syrevanImageRadioButtonYesDisabled = 9,
        syrevanImageUp = 10,
        syrevanImageUpDisabled = 11,
        syrevanImageDown = 12,
        syrevanImageDownDisabled = 13,
        syrevanImageSortAsc = 14,
        syrevanImageSortAscDisabled = 15,
        syrevanImageSortDesc = 16,
        syrevanImageSortDescDisabled = 17,
    }

    /// <summary>
    /// One code per way a picture can be held, sequential from None = 0 to 9.
    /// </summary>
    public enum SyrevanPictureTypeConstants: int {
        syrevanTypeNone = 0,
        syrevanTypeIDispatch = 1,
        syrevanTypeBitmap = 2,
        syrevanTypeIcon = 3,
        syrevanTypeImageList = 4,
        syrevanTypeColorSample = 5,
        syrevanTypeBuiltin = 6,
        syrevanTypeImageListH = 7,
        syrevanTypeGDIPlus = 8,
        syrevanTypeNET = 9,
    }

    /// <summary>
    /// Creating this class with new activates the COM class by its Guid. The null-separated
    /// interface name in ComSourceInterfaces lets managed handlers subscribe to the object's events
    /// through _ISyrevanPictureObjectEvents_Event.
    /// </summary>
    [ComImport]
    [Guid("980702E2-0AB6-41B1-9B85-F8755A697255"), ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CytaRia._ISyrevanPictureObjectEvents\0\0")]
    public class SyrevanPictureObjectClass : SyrevanPictureObject, ISyrevanPictureObject, _ISyrevanPictureObjectEvents_Event {

        // Methods:
        [SpecialName]
        [DispId(-523), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Picture([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp pPictureDisp);

        /// <summary>
        /// Called through the COM object with no arguments and no return value.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// TypeLibFunc 0x40 marks the member hidden in the type library; it stays callable. It
        /// returns the result as a separate SyrevanPictureObject interface.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyrevanPictureObject Clone();

        /// <summary>
        /// Returns both colors through out parameters as OLE_COLOR values. SetColorSample takes the
        /// same pair, so values read here can be written back unchanged.
        /// </summary>
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetColorSample([ComAliasName("stdole.OLE_COLOR")] out uint SampleColor, [ComAliasName("stdole.OLE_COLOR")] out uint FrameColor);

        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetColorSample([ComAliasName("stdole.OLE_COLOR")] uint SampleColor, [ComAliasName("stdole.OLE_COLOR")] uint FrameColor);

        /// <summary>
        /// The image list comes back as an IDispatch object together with a short index into it;
        /// SetImageList takes the same pair.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetImageList([MarshalAs(UnmanagedType.IDispatch)] out object ImageList, out short ImageIndex);

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList, short ImageIndex);

        /// <summary>
        /// The handle-based counterpart of GetImageList: it reports the list as an OLE_HANDLE int
        /// plus the same short index.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetImageListH([ComAliasName("stdole.OLE_HANDLE")] out int ImageListWindow, out short ImageIndex);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetImageListH([ComAliasName("stdole.OLE_HANDLE")] int ImageListWindow, short ImageIndex);

        /// <summary>
        /// The file name is marshaled as a BSTR; the bool is forwarded with it.
        /// </summary>
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadImage([MarshalAs(UnmanagedType.BStr)] string Filename, bool UseEmbeddedColorManagement);

        /// <summary>
        /// The resource handle crosses as a LONG_PTR-aliased int, and the type and name cross as
        /// BSTRs.
        /// </summary>
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadImageFromResource([ComAliasName("CytaRia.LONG_PTR")] int ResourceHandle, [MarshalAs(UnmanagedType.BStr)] string ResourceType, [MarshalAs(UnmanagedType.BStr)] string ResourceName);

        /// <summary>
        /// Bitmap and palette handles are passed as LONG_PTR-aliased ints.
        /// </summary>
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadImageFromHBITMAP([ComAliasName("CytaRia.LONG_PTR")] int hBitmap, [ComAliasName("CytaRia.LONG_PTR")] int hPalette);

        /// <summary>
        /// Returns the image pointer together with its Owned flag, so both travel as one pair, as
        /// SetImage expects.
        /// </summary>
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetImage([ComAliasName("CytaRia.LONG_PTR")] out int GDIPlusImage, out bool Owned);

        /// <summary>
        /// Takes the image pointer with an Owned flag in the same shape that GetImage reports.
        /// </summary>
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetImage([ComAliasName("CytaRia.LONG_PTR")] int GDIPlusImage, bool Owned);

        /// <summary>
        /// Hidden member that draws into the given device context; position and size are all in
        /// pixels.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Draw([ComAliasName("stdole.OLE_HANDLE")] int hDC, int XPosPix, int YPosPix, int WidthPix, int HeightPix);

        /// <summary>
        /// Hidden variant of _Draw that takes an extra raw pointer before the same five drawing
        /// arguments.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _DrawEx(IntPtr p, [ComAliasName("stdole.OLE_HANDLE")] int hDC, int XPosPix, int YPosPix, int WidthPix, int HeightPix);

        /// <summary>
        /// Hidden member that returns a bool for the passed _SyrevanPictureSupport value.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _IsTypeSupported([In] CytaRia._SyrevanPictureSupport Style);

        /// <summary>
        /// Hidden member; Pic is marshaled in both directions, so the native side can change what
        /// it points at.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _xlt_a2pic([In, Out] IntPtr Pic, CytaRia.SyrevanPictureImageConstants Style, int W, int h);
    }

    /// <summary>
    /// Activated by its Guid like the picture class, but it declares no event source interface.
    /// </summary>
    [ComImport]
    [Guid("AD9B5C67-4F77-4325-9EEB-F7E2B0583BCE"), ClassInterface(ClassInterfaceType.None)]
    public class SyrevanBoxRowHeadersClass : SyrevanBoxRowHeaders, ISyrevanBoxRowHeaders {

        // Methods:
        [SpecialName]
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

        /// <summary>
        /// Returns the width as a float, where CalcOptimalWidthPix returns a whole number of pixels
        /// for the same MaxScan.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern float CalcOptimalWidth([In] int MaxScan);

        /// <summary>
        /// The pixel counterpart of CalcOptimalWidth, returning an int for the same MaxScan
        /// argument.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CalcOptimalWidthPix([In] int MaxScan);

        /// <summary>
        /// Called with no arguments and no return value.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearImages();

        /// <summary>
        /// Hidden in the type library but still callable, like the other members flagged 0x40.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearPictures();

        /// <summary>
        /// Takes the same MaxScan argument as the two width calculations.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakeOptimal([In] int MaxScan);
    }
}
