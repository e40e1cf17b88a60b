/*
 * Declares a COM data-object interface that clears its stored data, gets or sets data by format,
 * and tests whether a format is present, with every call forwarded by the runtime's COM interop.
 */
namespace SyrevanBoxLib30
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #pragma warning disable 1591

    [ComImport, Guid("eb61f431-6d05-11d3-8b9f-0040332ec366"), TypeLibType((short) 0x10c0)]
    public interface IVDMDataObject
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// Format and Data cross as VARIANTs (UnmanagedType.Struct), and because they are Optional
        /// a caller may omit them, in which case COM receives a missing-argument value.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData([MarshalAs(UnmanagedType.Struct), Optional, In] object Format);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetFormat([In] short Format);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SetData([MarshalAs(UnmanagedType.Struct), In, Optional] object Data, [MarshalAs(UnmanagedType.Struct), In, Optional] object Format);
    }
}
