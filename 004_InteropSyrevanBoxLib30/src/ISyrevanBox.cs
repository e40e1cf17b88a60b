/*
 * Declares managed bindings for a COM component: two creatable classes and eight dual interfaces
 * for ISyrevanBox and its related cell, column, columns, drop-down, edit, header and headers
 * objects. No method here has a managed body. Each one is extern with InternalCall, so the runtime
 * routes every call into the native object. Early-bound callers go through the vtable slot, and
 * late-bound callers go through IDispatch using the DispId. ISyrevanBox hands out column, header
 * and item objects through its indexed getters. These bindings must match the native type library,
 * so GUIDs, DispIds, parameter types and member order form the contract.
 */
namespace SyrevanBoxLib30
{
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ComImport with this Guid makes the GUID the CLSID, so creating the class with new asks COM to
/// create that object. ClassInterfaceType.None means no class interface is generated, and callers
/// reach members through the implemented interfaces.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("EB61F432-6D05-11D3-8B9F-0040332EC366")]
public class DataObjectClass : IVDMDataObject, DataObject
{
    /// <summary>
    /// The runtime supplies each virtual extern InternalCall body by forwarding to the native
    /// object. The DispId is the number late-bound callers use to reach it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Clear();

    /// <summary>
    /// Format is an optional VARIANT (UnmanagedType.Struct), so callers may omit it. The result
    /// also comes back as a VARIANT, boxed into whatever managed type it holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetData([In, Optional, MarshalAs(UnmanagedType.Struct)] object Format);

    /// <summary>
    /// Unlike GetData, the format here is a required 16-bit short, not a VARIANT. The bool return
    /// uses the default COM interop marshaling, VARIANT_BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern bool GetFormat([In] short Format);

    /// <summary>
    /// Both arguments are optional VARIANTs, so a call may pass data alone, format alone or
    /// neither. What the native object does with an absent one is not decided here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void SetData([In, Optional, MarshalAs(UnmanagedType.Struct)] object Data, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format);
}


/// <summary>
/// Implementing System.Collections.IEnumerable alongside its COM interfaces is what lets C# foreach
/// walk this collection through GetEnumerator.
/// </summary>
[ComImport]
[Guid("EB61F434-6D05-11D3-8B9F-0040332EC366")]
[ClassInterface(ClassInterfaceType.None)]
public class DataObjectFilesClass : System.Collections.IEnumerable, IVDMDataObjectFiles, DataObjectFiles
{
    /// <summary>
    /// Filename crosses as a BSTR. ItemIndex is an optional VARIANT, so it may be omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ItemIndex);

    /// <summary>
    /// The file list is held by the native object, and this class keeps no managed copy to update.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void Clear();

    /// <summary>
    /// Unlike in Add, ItemIndex is required here. It is passed as a VARIANT whose meaning is
    /// decided by the native collection.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object ItemIndex);

    /// <summary>
    /// DispId -4 is the standard DISPID_NEWENUM, and FHidden keeps the member out of object
    /// browsers. The custom marshaler wraps the native IEnumVARIANT as a managed IEnumerator, so
    /// foreach yields each element as an object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
}


/// <summary>
/// FDual plus FDispatchable makes the interface callable both by vtable and through IDispatch, and
/// FNonExtensible says no members are added at run time. For early-bound calls, declaration order
/// fixes each member's vtable slot. Reordering members here would therefore send calls to a
/// different native method.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F53-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBox
{
    /// <summary>
    /// SpecialName on the get_ and let_ methods marks them as property accessors. This indexed
    /// getter takes a 16-bit column number and returns the column object as an interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SyrevanBoxColumn get_Column([In] short ColNum);

    /// <summary>
    /// DispId -512 is the standard DISPID_FONT. The font is passed as a stdole IFontDisp interface
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-512)]
    void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

    /// <summary>
    /// Takes a short column number, like get_Column, and returns a header object as an interface
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(13)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SyrevanBoxHeader get_Header([In] short ColNum);

    /// <summary>
    /// The index here is a 32-bit int, wider than the 16-bit column numbers, so item indexes are
    /// not limited to the short range.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(17)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SyrevanBoxItem get_Item([In] int ItemIndex);

    /// <summary>
    /// DispId 0 is DISPID_VALUE, which makes this the default member: a late-bound call such as
    /// box(3) reaches this getter. Early-bound code can use get_Item, which takes the same int
    /// index and declares the same return type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SyrevanBoxItem get__item([In] int ItemIndex);

    /// <summary>
    /// DispId -522 is the standard DISPID_MOUSEICON. The picture is passed as a stdole IPictureDisp
    /// interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-522)]
    void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

    /// <summary>
    /// DispId -552 is the standard DISPID_ABOUTBOX.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-552)]
    void AboutBox();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(35)]
    void CancelMode();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(36)]
    void OLEDrag();

    /// <summary>
    /// MaxScan is passed straight through, and how it bounds the work is decided natively. The same
    /// parameter appears on the column width methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(37)]
    void RecalcHorizontalExtent([In] int MaxScan);

    /// <summary>
    /// DispId -550 is the standard DISPID_REFRESH.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-550)]
    void Refresh();
}


/// <summary>
/// Position queries here and in the later interfaces come in three shapes under distinct DispIds.
/// These are float outputs, the same four outputs as VARIANTs (V suffix) and int outputs (Pix
/// suffix).
/// </summary>
[ComImport]
[Guid("7B7F1F56-174F-4204-9014-6F9F3FD14759")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface ISyrevanBoxCell
{
    /// <summary>
    /// Same font accessor and DispId -512 as on ISyrevanBox, applied to the cell object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-512)]
    void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

    /// <summary>
    /// DispId -523 is the standard DISPID_PICTURE.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-523)]
    void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

    /// <summary>
    /// All four values are out parameters, so the native side writes them and the caller's
    /// variables need no initial value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(20)]
    void GetPosition(out float Left, out float Top, out float Width, out float Height);

    /// <summary>
    /// Each out object arrives boxed, and its actual numeric type is not fixed by this declaration,
    /// so unboxing must match what the native side wrote.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(25)]
    void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    /// <summary>
    /// Integer form under DispId 21, with out parameters named for pixels.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(21)]
    void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);

    /// <summary>
    /// Sample and Border are OLE_COLOR values declared as uint, so a color with the top bit set
    /// stays positive instead of turning negative as it would in int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(22)]
    void GetColorSample(out int WidthPix, out int HeightPix, [ComAliasName("stdole.OLE_COLOR")] out uint Sample, [ComAliasName("stdole.OLE_COLOR")] out uint Border);

    /// <summary>
    /// VARIANT form of GetColorSample under DispId 26.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(26)]
    void GetColorSampleV([MarshalAs(UnmanagedType.Struct)] out object WidthPix, [MarshalAs(UnmanagedType.Struct)] out object HeightPix, [MarshalAs(UnmanagedType.Struct)] out object Sample, [MarshalAs(UnmanagedType.Struct)] out object Border);

    /// <summary>
    /// Takes the same four values that GetColorSample returns, passed in rather than out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(23)]
    void SetColorSample([In] int WidthPix, [In] int HeightPix, [In, ComAliasName("stdole.OLE_COLOR")] uint Sample, [In, ComAliasName("stdole.OLE_COLOR")] uint Border);
}


/// <summary>
/// CalcOptimalWidth returns a width as a float and CalcOptimalWidthPix returns one as an int.
/// MakeOptimal returns nothing. All three take the same MaxScan argument.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F58-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBoxColumn
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(30)]
    float CalcOptimalWidth([In] int MaxScan);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(31)]
    int CalcOptimalWidthPix([In] int MaxScan);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(32)]
    void MakeOptimal([In] int MaxScan);

    /// <summary>
    /// Takes no arguments, so it acts on the column object this interface was obtained from.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(33)]
    void MakeVisible();
}


[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F6A-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBoxColumns
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void MakeOptimal([In] int MaxScan);

    /// <summary>
    /// Both arguments are 16-bit. An int value must be cast to short, and in an unchecked context
    /// that cast silently wraps values above 32767.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void Move([In] short FromDisplayColumn, [In] short TargetDisplayColumn);
}


/// <summary>
/// Reports two rectangles, the button's and the drop-down's own, each in float, VARIANT and int
/// form under separate DispIds.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F5E-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBoxDropDown
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(22)]
    void GetButtonPosition(out float Left, out float Top, out float Width, out float Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(26)]
    void GetButtonPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(23)]
    void GetButtonPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(20)]
    void GetPosition(out float Left, out float Top, out float Width, out float Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(27)]
    void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(21)]
    void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);

    /// <summary>
    /// Delay is an int passed by value, and its unit and effect are decided natively.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(24)]
    void RollUp([In] int Delay);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(25)]
    void Suppress();
}


/// <summary>
/// Copy, Cut and Paste take no arguments. The selection is read and written as a start and end
/// pair.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F60-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBoxEdit
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-512)]
    void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void Copy();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void Cut();

    /// <summary>
    /// The selection comes back through two out ints. SetSelection takes the same pair in the same
    /// order, so a value read here can be written back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    void GetSelection(out int iStart, out int iEnd);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void GetSelectionV([MarshalAs(UnmanagedType.Struct)] out object iStart, [MarshalAs(UnmanagedType.Struct)] out object iEnd);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    void Paste();

    /// <summary>
    /// These parameters lack [In], but plain ints are passed by value and so marshal in one
    /// direction only.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void SetSelection(int iStart, int iEnd);
}


/// <summary>
/// Header objects report their own rectangle and a drop-down area, each in float, VARIANT and int
/// form.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F62-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBoxHeader
{
    /// <summary>
    /// DispId -523 is the standard DISPID_PICTURE, as on ISyrevanBoxCell.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-523)]
    void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void GetPosition(out float Left, out float Top, out float Width, out float Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(19)]
    void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(20)]
    void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
}


/// <summary>
/// Carries its own font, a ClearPictures call, and the same position and drop-down position
/// families as ISyrevanBoxHeader under different DispIds.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7B7F1F68-174F-4204-9014-6F9F3FD14759")]
public interface ISyrevanBoxHeaders
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(-512)]
    void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void ClearPictures();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void GetPosition(out float Left, out float Top, out float Width, out float Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    void GetPositionDropDownV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);

    /// <summary>
    /// Like the other int forms, these out parameters are written by the native side and need no
    /// value before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
}
}
