namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, Guid("AD9B5C64-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxItems
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        int Add([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)]
        int AddFontNames([In] int InsertIndex, [In] SyrevanBoxFontConstants FontStyles, [In] bool AddPictures, [In] int hDCPrinter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)]
        int AddFontSizes([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int hDCPrinter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        int AddFontStyles([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int hDCPrinter, [In, MarshalAs(UnmanagedType.BStr)] string StylesText, [In, MarshalAs(UnmanagedType.BStr)] string ItalicText);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(24)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(74)]
        void ClearCellImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ClearCellPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(75)]
        void ClearItemImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(76)]
        void ClearLabelImages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ClearLabelPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ClearPictures();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(77)]
        void Collapse([In] bool Preserve);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(28)]
        int Copy([In] int FromIndex, [In] int ToIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(78)]
        int CopyAfter([In] int FromIndex, [In] int AfterIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(79)]
        void Expand([In] bool Preserve, [In] bool Depth);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)]
        int Find([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int StartIndex, [In] short ColNum, [In] bool Wrap, [In] bool IgnoreCase, [In] bool Exact);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void FindCellTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(87)]
        void FindCellDataTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(88)]
        void FindCellDataTagV([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void FindCellTagV([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(89)]
        void FindCellData([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        void FindCellDataV([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void FindCellValue([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, out int FoundIndex, out short FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(68), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void FindCellValueV([In] int Value, [In] int StartIndex, [In] int EndIndex, [In] short ColNum, [MarshalAs(UnmanagedType.Struct)] out object FoundIndex, [MarshalAs(UnmanagedType.Struct)] out object FoundColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(91)]
        int FindDataTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int FindTag([In, MarshalAs(UnmanagedType.Struct)] object vData, [In] int StartIndex, [In] int EndIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(69)]
        void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(94)]
        void HitTestCell([In] float x, [In] float y, out int ItemIndex, out short ColNum, out bool Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(95)]
        void HitTestCellV([In] float x, [In] float y, [MarshalAs(UnmanagedType.Struct)] out object ItemIndex, [MarshalAs(UnmanagedType.Struct)] out object ColNum, [MarshalAs(UnmanagedType.Struct)] out object Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(96)]
        void HitTestCellPix([In] int xPix, [In] int yPix, out int ItemIndex, out short ColNum, out bool Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(35)]
        void HitTest([In] float x, [In] float y, out int ItemIndex, out bool Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        void HitTestV([In] float x, [In] float y, [MarshalAs(UnmanagedType.Struct)] out object ItemIndex, [MarshalAs(UnmanagedType.Struct)] out object Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        void HitTestPix([In] int xPix, [In] int yPix, out int ItemIndex, out bool Main);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(37)]
        int Insert([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int InsertIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(80)]
        int InsertAfter([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int AfterIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(38)]
        int Move([In] int FromIndex, [In] int ToIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(81)]
        int MoveAfter([In] int FromIndex, [In] int AfterIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(82)]
        void RecalcHorizontalExtent([In] int MaxScan);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(39)]
        int Remove([In] int ItemIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        int Select([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int StartIndex, [In] short ColNum, [In] bool Wrap, [In] bool IgnoreCase, [In] bool Exact);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(41)]
        void Sort([In] int ItemIndex, [In] short ColNum, [In] SyrevanBoxSortConstants SortType);
    }
}
