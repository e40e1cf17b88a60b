namespace SyrevanBoxLib30
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F5E-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SyrevanBoxDropDownClass))]
    public interface SyrevanBoxDropDown : ISyrevanBoxDropDown
    {
    }
    
#if false // built once, from ISyrevanBox.cs (the interface-id pattern)
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F5F-174F-4204-9014-6F9F3FD14759")]
    public interface ISyrevanBoxDropDown
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void GetButtonPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void GetButtonPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void GetButtonPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void GetPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void RollUp([System.Runtime.InteropServices.In()] int Delay);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void Suppress();
    }
#endif

    public enum SyrevanBoxDropDownStyleConstants
    {
        ddStyleSyrevanBoxBelow = 0,
        ddStyleSyrevanBoxAbove = 1,
    }
    
    public enum SyrevanBoxDropHighlightStyleConstants
    {
        dropHighlightStyleSyrevanBoxOnTop = 0,
        dropHighlightStyleSyrevanBoxBetween = 1,
    }
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F60-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SyrevanBoxEditClass))]
    public interface SyrevanBoxEdit : ISyrevanBoxEdit
    {
    }
    
#if false // built once, from ISyrevanBox.cs (the interface-id pattern)
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F61-174F-4204-9014-6F9F3FD14759")]
    public interface ISyrevanBoxEdit
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        void let_Font(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
                    stdole.IFontDisp refFontObj);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void Copy();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void Cut();
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GetSelection(out int iStart, out int iEnd);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void GetSelectionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object iStart, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object iEnd);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void Paste();
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void SetSelection(int iStart, int iEnd);
    }
#endif

    public enum SyrevanBoxFontConstants
    {
        fontSyrevanBoxFixed = 1,
        fontSyrevanBoxVariable = 2,
        fontSyrevanBoxTrueType = 4,
        fontSyrevanBoxRaster = 8,
        fontSyrevanBoxVector = 16,
        fontSyrevanBoxScreen = 32,
        fontSyrevanBoxAll = 32767,
    }
    
    public enum SyrevanBoxGridStyleConstants
    {
        gridSyrevanBoxNone = 0,
        gridSyrevanBoxVertical = 1,
        gridSyrevanBoxHorizontal = 2,
        gridSyrevanBoxBoth = 3,
        gridSyrevanBoxVerticalDotted = 4,
        gridSyrevanBoxHorizontalDotted = 5,
        gridSyrevanBoxBothDotted = 6,
    }
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F62-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SyrevanBoxHeaderClass))]
    public interface SyrevanBoxHeader : ISyrevanBoxHeader
    {
    }
    
#if false // built once, from ISyrevanBox.cs (the interface-id pattern)
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F63-174F-4204-9014-6F9F3FD14759")]
    public interface ISyrevanBoxHeader
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(-523)]
        void let_Picture(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")]
                    stdole.IPictureDisp refPictureObj);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        void GetPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void GetPositionDropDownV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
#endif
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F68-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SyrevanBoxHeadersClass))]
    public interface SyrevanBoxHeaders : ISyrevanBoxHeaders
    {
    }
    
#if false // built once, from ISyrevanBox.cs (the interface-id pattern)
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F69-174F-4204-9014-6F9F3FD14759")]
    public interface ISyrevanBoxHeaders
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        void let_Font(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
                    stdole.IFontDisp refFontObj);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void ClearPictures();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void GetPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void GetPositionDropDownV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
#endif

    
    public enum SyrevanBoxHeadersStyleConstants
    {
        headersSyrevanBoxButtons = 1,
        headersSyrevanBoxTitles = 2,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F5F-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxDropDownClass : ISyrevanBoxDropDown, SyrevanBoxDropDown
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void GetButtonPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void GetButtonPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void GetButtonPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void GetPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void RollUp([System.Runtime.InteropServices.In()] int Delay);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void Suppress();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F61-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SyrevanBoxEditClass : ISyrevanBoxEdit, SyrevanBoxEdit
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
                    stdole.IFontDisp refFontObj);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void Copy();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void Cut();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void GetSelection(out int iStart, out int iEnd);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void GetSelectionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object iStart, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object iEnd);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Paste();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void SetSelection(int iStart, int iEnd);
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F63-174F-4204-9014-6F9F3FD14759")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SyrevanBoxHeaderClass : ISyrevanBoxHeader, SyrevanBoxHeader
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-523)]
        public virtual extern void let_Picture(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")]
                    stdole.IPictureDisp refPictureObj);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void GetPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GetPositionDropDownV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("7B7F1F69-174F-4204-9014-6F9F3FD14759")]
    public class SyrevanBoxHeadersClass : ISyrevanBoxHeaders, SyrevanBoxHeaders
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
                    stdole.IFontDisp refFontObj);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void ClearPictures();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void GetPositionV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void GetPositionDropDownV(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
}
