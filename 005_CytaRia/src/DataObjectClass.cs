/*
 * Declares a COM-imported coclass that has no managed body. Each extern member is forwarded by the
 * runtime to the underlying COM object, so an instance must come from COM activation and not from
 * ordinary managed construction.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A ClassInterface value of zero is ClassInterfaceType.None, so no class interface is
    /// generated and callers reach members only through the two implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("EB61F432-6D05-11D3-8B9F-0040332EC366")]
    public class DataObjectClass : IVDMDataObject, DataObject
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetData([In, Optional, MarshalAs(UnmanagedType.Struct)] object Format);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern bool GetFormat([In] short Format);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SetData([In, Optional, MarshalAs(UnmanagedType.Struct)] object Data, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format);
    }
}
