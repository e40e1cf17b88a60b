/*
 * Declares the managed view of the COM row header collection: a font setter, width calculation and
 * fitting driven by a MaxScan count, and picture clearing.
 */
namespace SyrevanBoxLib30
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7B7F1F66-174F-4204-9014-6F9F3FD14759"), TypeLibType((short) 0x10c0), ComImport]
    public interface ISyrevanBoxRowHeaders
    {
        [SpecialName, DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        [DispId(10)]
        float CalcOptimalWidth([In] int MaxScan);
        [DispId(11)]
        int CalcOptimalWidthPix([In] int MaxScan);
        [DispId(12)]
        void ClearPictures();
        [DispId(14)]
        void MakeOptimal([In] int MaxScan);
    }
}
