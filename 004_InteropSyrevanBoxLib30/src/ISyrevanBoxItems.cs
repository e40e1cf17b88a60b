/*
 * Declares the managed view of a COM item collection, covering adding, inserting, copying, moving,
 * removing, searching by text, tag or cell value, hit-testing and sorting. Each call is forwarded
 * unchanged to the native object, so any index range checks happen there. A failing HRESULT
 * surfaces as a COMException. Declaration order fixes the vtable layout, so members must keep this
 * order even where dispatch IDs run out of sequence, as FindCellTagV does.
 */
namespace SyrevanBoxLib30
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10c0), Guid("7B7F1F64-174F-4204-9014-6F9F3FD14759")]
    public interface ISyrevanBoxItems
    {
        [DispId(20)]
        int Add([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(0x15)]
        int AddFontNames([In] int InsertIndex, [In] SyrevanBoxFontConstants FontStyles, [In] bool AddPictures, [In] int hDCPrinter);
        [DispId(0x16)]
        int AddFontSizes([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int hDCPrinter);
        [DispId(0x17)]
        int AddFontStyles([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int hDCPrinter, [In, MarshalAs(UnmanagedType.BStr)] string StylesText, [In, MarshalAs(UnmanagedType.BStr)] string ItalicText);
        [DispId(0x18)]
        void Clear();
        [DispId(0x19)]
        void ClearCellPictures();
        [DispId(0x1a)]
        void ClearLabelPictures();
        [DispId(0x1b)]
        void ClearPictures();
        [DispId(0x1c)]
        int Copy([In] int FromIndex, [In] int ToIndex);
        [DispId(0x1d)]
        int Find([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int StartIndex, [In] short ColNum, [In] bool Wrap, [In] bool IgnoreCase, [In] bool Exact);
        [DispId(0x1f)]
        void FindCellTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [DispId(0x43)]
        void FindCellTagV([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [Out, MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [DispId(0x20)]
        void FindCellValue([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [DispId(0x44)]
        void FindCellValueV([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [Out, MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [DispId(30)]
        int FindTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex);
        [DispId(0x21)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [DispId(0x45)]
        void GetPositionV([Out, MarshalAs(UnmanagedType.Struct)] out object Left, [Out, MarshalAs(UnmanagedType.Struct)] out object Top, [Out, MarshalAs(UnmanagedType.Struct)] out object Width, [Out, MarshalAs(UnmanagedType.Struct)] out object Height);
        [DispId(0x22)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [DispId(0x23)]
        void HitTest([In] float x, [In] float y, out int ItemIndex, out bool Main);
        [DispId(70)]
        void HitTestV([In] float x, [In] float y, [Out, MarshalAs(UnmanagedType.Struct)] out object ItemIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object Main);
        [DispId(0x24)]
        void HitTestPix([In] int xPix, [In] int yPix, out int ItemIndex, out bool Main);
        [DispId(0x25)]
        int Insert([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int InsertIndex);
        [DispId(0x26)]
        int Move([In] int FromIndex, [In] int ToIndex);
        [DispId(0x27)]
        int Remove([In] int ItemIndex);
        [DispId(40)]
        int Select([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int StartIndex, [In] short ColNum, [In] bool Wrap, [In] bool IgnoreCase, [In] bool Exact);
        [DispId(0x29)]
        void Sort([In] int ItemIndex, [In] short ColNum, [In] SyrevanBoxSortConstants SortType);
    }
}
