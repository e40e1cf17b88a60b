/*
 * Declares COM interop classes for a native control's column, column collection, drop-down, edit,
 * header and header collection objects, along with the integer enums that pass to and from them.
 * Each class is marked ComImport with a fixed Guid, so creating one with new asks COM to
 * instantiate that class id. Every extern method has no managed body: the runtime forwards each
 * call to the native object, and DispId gives the dispatch id that late-bound callers use. Out
 * parameters are written by the native side on return, and VARIANT outs arrive as boxed objects
 * whose runtime type the native side picks.
 */
namespace CytaRia
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// SyrevanBox::SyrevanBoxColumn Class
	/// </summary>
	[Guid("AD9B5C59-4F77-4325-9EEB-F7E2B0583BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class SyrevanBoxColumnClass : SyrevanBoxColumn, ISyrevanBoxColumn
	{
		/// <summary>
		/// The float result comes straight from the native call, and MaxScan is passed by value as
		/// a 32-bit int; no bounds check is made on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(30)]
    	public virtual extern float CalcOptimalWidth([In] int MaxScan);
    
		/// <summary>
		/// Same argument as CalcOptimalWidth but under its own dispatch id, with an int result, so
		/// no float-to-int conversion is needed in managed code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(31)]
    	public virtual extern int CalcOptimalWidthPix([In] int MaxScan);

		/// <summary>
		/// Returns nothing, so any effect can only be seen through later reads on the object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(32)]
    	public virtual extern void MakeOptimal([In] int MaxScan);

		/// <summary>
		/// Takes no arguments and returns nothing; it only runs the native method behind dispatch
		/// id 33.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(33)]
    	public virtual extern void MakeVisible();
	}

	/// <summary>
	/// SyrevanBox::SyrevanBoxColumns Class
	/// </summary>
	[Guid("AD9B5C6B-4F77-4325-9EEB-F7E2B0583BCE")]
	[ComImport, ClassInterface(ClassInterfaceType.None)]
	public class SyrevanBoxColumnsClass : SyrevanBoxColumns, ISyrevanBoxColumns
	{
		/// <summary>
		/// A get_ method with a parameter is how an imported indexed property getter appears.
		/// ColNum and the result are both 16-bit, so numbers above 32767 cannot be passed.
		/// FBindable marks the property as supporting data binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(6)]
    	[TypeLibFunc(TypeLibFuncFlags.FBindable)]
    	public virtual extern short get_DisplayPosition([In] short ColNum);

		/// <summary>
		/// Signature matches SyrevanBoxColumnClass.MakeOptimal, but this is a separate native entry
		/// point reached through dispatch id 10 rather than 32.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(10)]
    	public virtual extern void MakeOptimal([In] int MaxScan);
    
		/// <summary>
		/// Both arguments are shorts, the same type get_DisplayPosition returns, so its result can
		/// be passed here without conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(11)]
    	public virtual extern void Move([In] short FromDisplayColumn,[In] short TargetDisplayColumn);
	}

	/// <summary>
	/// Values run from zero as a sequence rather than as bit flags, so compare them for equality
	/// instead of combining them. Casting an int outside 0 to 2 still compiles but names no member.
	/// </summary>
	public enum SyrevanBoxColumnResizeConstants
	{
		columnResizeSyrevanBoxNone     = 0x0,
		columnResizeSyrevanBoxSingle   = 0x1,
		columnResizeSyrevanBoxMultiple = 0x2,
	}

	/// <summary>
	/// Zero-based sequence like the resize constants. Top is 0, so a field of this type that is
	/// never set reads as top.
	/// </summary>
	public enum SyrevanBoxControlAlignConstants
	{
		controlAlignSyrevanBoxTop    = 0x0,
		controlAlignSyrevanBoxCenter = 0x1,
		controlAlignSyrevanBoxBottom = 0x2,
	}

	/// <summary>
	/// Five sequential values, 0 to 4. Because Default is zero, an unset field of this type equals
	/// constSyrevanBoxDDStyleDefault.
	/// </summary>
	public enum SyrevanBoxDropDownButtonStyleConstants
	{
		constSyrevanBoxDDStyleDefault        = 0x0,
		constSyrevanBoxDDStyleWinClassic     = 0x1,
		constSyrevanBoxDDStyleClassic        = 0x2,
		constSyrevanBoxDDStyleHover          = 0x3,
		constSyrevanBoxDDStyleHoverNoThemes  = 0x4,
	}

	/// <summary>
	/// SyrevanBox::SyrevanBoxDropDown Class
	/// </summary>
	[Guid("AD9B5C5F-4F77-4325-9EEB-F7E2B0583BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class SyrevanBoxDropDownClass : SyrevanBoxDropDown ,ISyrevanBoxDropDown 
	{
		/// <summary>
		/// All four outs are floats written by the native side, so the caller declares them but
		/// does not need to initialise them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(22)]
    	public virtual extern void GetButtonPosition(out float Left,out float Top,out float Width,out float Height);

		/// <summary>
		/// Each out is marshalled as a VARIANT and surfaces as a boxed System.Object. Check or
		/// convert its runtime type, for example with Convert.ToSingle, before doing arithmetic.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(26)]
    	public virtual extern void GetButtonPositionV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);
    
		/// <summary>
		/// Integer counterpart of GetButtonPosition, returning four ints in the same Left, Top,
		/// Width, Height order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(23)]
    	public virtual extern void GetButtonPositionPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);

		/// <summary>
		/// GetPosition, GetPositionV and GetPositionPix repeat the float, VARIANT and int trio of
		/// the button methods, each under its own dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(20)]
    	public virtual extern void GetPosition(out float Left,out float Top,out float Width,out float Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(27)]
    	public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(21)]
    	public virtual extern void GetPositionPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);
 
		/// <summary>
		/// Delay is passed by value as a 32-bit int; its unit and range are decided natively.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(24)]
    	public virtual extern void RollUp([In] int Delay);

		/// <summary>
		/// Suppress, SuppressOff, SuppressOn and SuppressReset take no arguments and return
		/// nothing, each under its own dispatch id. Any interplay between them is held in native
		/// state and cannot be seen from these declarations.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(25)]
    	public virtual extern void Suppress();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(28)]
    	public virtual extern void SuppressOff();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(29)]
    	public virtual extern void SuppressOn();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(37)]
    	public virtual extern void SuppressReset();
	}

	/// <summary>
	/// Only two values. Below is zero, so it is the value of an unset field.
	/// </summary>
	public enum SyrevanBoxDropDownStyleConstants
	{
		ddStyleSyrevanBoxBelow = 0x0, 
		ddStyleSyrevanBoxAbove = 0x1,
	}

	/// <summary>
	/// Two sequential values; OnTop is zero and therefore the default of an unset field.
	/// </summary>
	public enum SyrevanBoxDropHighlightStyleConstants
	{
		dropHighlightStyleSyrevanBoxOnTop    = 0x0,
		dropHighlightStyleSyrevanBoxBetween  = 0x1, 
	}

	/// <summary>
	/// SyrevanBox::SyrevanBoxEdit Class
	/// </summary>
	[Guid("AD9B5C61-4F77-4325-9EEB-F7E2B0583BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class SyrevanBoxEditClass : SyrevanBoxEdit ,ISyrevanBoxEdit 
	{
		/// <summary>
		/// DispId -512 is the standard OLE dispatch id for a Font property. The let_ prefix marks a
		/// property put, and the font is handed over as an IFontDisp interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(-512)]
    	public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(10)]
    	public virtual extern void Copy();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(11)]
    	public virtual extern void Cut();

		/// <summary>
		/// Both ends come back as ints. SetSelection takes the same pair of ints in the same order,
		/// so values read here can be passed straight back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(12)]
    	public virtual extern void GetSelection(out int iStart,out int iEnd);

		/// <summary>
		/// VARIANT form of GetSelection; each boxed result must be converted before it is used as a
		/// number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(15)]
    	public virtual extern void GetSelectionV([MarshalAs(UnmanagedType.Struct)] out System.Object iStart,[MarshalAs(UnmanagedType.Struct)] out System.Object iEnd);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(13)]
    	public virtual extern void Paste();
    
		/// <summary>
		/// The ints are passed by value, so they are input-only even without the In attribute used
		/// on other methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(14)]
    	public virtual extern void SetSelection(int iStart,int iEnd);
	}

	/// <summary>
	/// Bit flags: each value except All is a single distinct bit, so flags combine with |, for
	/// example Fixed | TrueType = 0x1 | 0x4 = 0x5. Test membership with (value &amp; flag) != 0.
	/// </summary>
	public enum SyrevanBoxFontConstants
	{
		fontSyrevanBoxFixed    = 0x1,
		fontSyrevanBoxVariable = 0x2,
		fontSyrevanBoxTrueType = 0x4,
		fontSyrevanBoxRaster   = 0x8,
		fontSyrevanBoxVector   = 0x10,
		fontSyrevanBoxScreen   = 0x20,
		/// <summary>
		/// 0x7fff sets all of the low 15 bits, so it contains every declared flag and any other bit
		/// below 0x8000.
		/// </summary>
		fontSyrevanBoxAll      = 0x7fff,
	}

	/// <summary>
	/// Both equals Vertical | Horizontal (0x1 | 0x2 = 0x3), but the dotted values 4, 5 and 6 are
	/// plain sequence numbers. HorizontalDotted is 0x5, which has bit 0x1 set, so a bit mask test
	/// for Vertical would match it; compare whole values instead.
	/// </summary>
	public enum SyrevanBoxGridStyleConstants
	{
		gridSyrevanBoxNone              = 0x0,
		gridSyrevanBoxVertical          = 0x1,
		gridSyrevanBoxHorizontal        = 0x2,
		gridSyrevanBoxBoth              = 0x3,
		gridSyrevanBoxVerticalDotted    = 0x4,
		gridSyrevanBoxHorizontalDotted  = 0x5,
		gridSyrevanBoxBothDotted        = 0x6,
	}

	public enum SyrevanBoxHAlignConstants
	{
		halignSyrevanBoxLeft   = 0x0,
		halignSyrevanBoxCenter = 0x1,
		halignSyrevanBoxRight  = 0x2,
	}

	/// <summary>
	/// Matches SyrevanBoxHAlignConstants for 0 to 2 and adds Default. A value from that enum can be
	/// cast here unchanged.
	/// </summary>
	public enum SyrevanBoxHAlignDefaultConstants
	{
		/// <summary>
		/// Casting this -1 to SyrevanBoxHAlignConstants gives a value that names no member there.
		/// </summary>
		halignSyrevanBoxDefault      = -1,
		halignSyrevanBoxDefaultLeft  = 0x0,
		halignSyrevanBoxDefaultCenter= 0x1,
		halignSyrevanBoxDefaultRight = 0x2,
	}

	/// <summary>
	/// SyrevanBox::SyrevanBoxHeader Class
	/// </summary>
	[Guid("AD9B5C63-4F77-4325-9EEB-F7E2B0583BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class SyrevanBoxHeaderClass : SyrevanBoxHeader ,ISyrevanBoxHeader 
	{
		/// <summary>
		/// FHidden keeps this member out of type browsers; the picture is passed in as an
		/// IPictureDisp interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(-523)]
    	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
    	public virtual extern void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(15)]
    	public virtual extern void GetPosition(out float Left,out float Top,out float Width,out float Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(19)]
    	public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);

		/// <summary>
		/// The DropDown position methods follow the same float, VARIANT and int trio as
		/// GetPosition, under their own dispatch ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(17)]
    	public virtual extern void GetPositionDropDown(out float Left,out float Top,out float Width,out float Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(20)]
    	public virtual extern void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(18)]
    	public virtual extern void GetPositionDropDownPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(16)]
    	public virtual extern void GetPositionPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);
	}

	/// <summary>
	/// SyrevanBox::SyrevanBoxHeaders Class
	/// </summary>
	[Guid("AD9B5C69-4F77-4325-9EEB-F7E2B0583BCE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class SyrevanBoxHeadersClass : SyrevanBoxHeaders ,ISyrevanBoxHeaders 
	{
		/// <summary>
		/// Same font put as SyrevanBoxEditClass.let_Font, but under dispatch id 3293 instead of
		/// -512, so late-bound callers must use the id declared here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(3293)]
    	public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(17)]
    	public virtual extern void ClearImages();

		/// <summary>
		/// Separate native entry point from ClearImages (id 10 against 17), and marked hidden from
		/// type browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(10)]
    	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
    	public virtual extern void ClearPictures();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(11)]
    	public virtual extern void GetPosition(out float Left,out float Top,out float Width,out float Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(15)]
    	public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(12)]
    	public virtual extern void GetPositionPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(13)]
    	public virtual extern void GetPositionDropDown(out float Left,out float Top,out float Width,out float Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(16)]
    	public virtual extern void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out System.Object Left,[MarshalAs(UnmanagedType.Struct)] out System.Object Top,[MarshalAs(UnmanagedType.Struct)] out System.Object Width,[MarshalAs(UnmanagedType.Struct)] out System.Object Height);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    	[DispId(14)]
    	public virtual extern void GetPositionDropDownPix(out int LeftPix,out int TopPix,out int WidthPix,out int HeightPix);
    }

	/// <summary>
	/// 1 and 2 are separate bits, but no member for their combination 3 is declared, so a combined
	/// value would print as a number.
	/// </summary>
	public enum SyrevanBoxHeadersStyleConstants
	{
		headersSyrevanBoxButtons = 0x1, 
		headersSyrevanBoxTitles  = 0x2, 
	}
}
