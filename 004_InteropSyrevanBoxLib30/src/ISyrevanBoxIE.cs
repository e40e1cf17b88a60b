namespace SyrevanBoxLib30
{
    using System.Runtime.InteropServices;

    // Interface of SyrevanBoxIE for its web host; SyrevanBoxIEClass implements no member of it in this version.
    [ComImport, Guid("7B7F1F71-174F-4204-9014-6F9F3FD14759"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxIE
    {
    }
}
