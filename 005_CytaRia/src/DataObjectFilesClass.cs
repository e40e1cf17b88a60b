/*
 * Wraps a COM collection of file names that can be filled, emptied, trimmed and enumerated. Add
 * and Remove locate an entry through an optional VARIANT index, and enumeration is bridged from
 * COM so that managed foreach loops work over the collection.
 */
namespace CytaRia
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("EB61F434-6D05-11D3-8B9F-0040332EC366"), ClassInterface((short) 0)]
    public class DataObjectFilesClass : IVDMDataObjectFiles, DataObjectFiles, IEnumerable
    {
        /// <summary>
        /// Filename is marshaled as a BSTR, and the optional ItemIndex variant lets callers append
        /// without choosing a position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ItemIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Clear();
        /// <summary>
        /// DispId -4 is the standard new-enumerator member and TypeLibFunc 0x40 hides it, while the
        /// custom marshaler turns the returned IEnumVARIANT into a managed IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object ItemIndex);
    }
}
