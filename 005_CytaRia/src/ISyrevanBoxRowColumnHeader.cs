/*
 * Declares three COM interfaces so managed code can call an unmanaged grid component's header
 * objects by early-bound vtable calls or through IDispatch. The CLR supplies every member at run
 * time: ComImport with InternalCall means calls go to the COM object behind the reference, so a
 * managed class cannot implement these interfaces. Each interface's Guid, its member order and
 * each DispId must match the component's type library. Coordinates come back as floats, as
 * VARIANT-wrapped objects or as integer pixels. The picture and font setters take OLE automation
 * objects from the stdole interop types.
 */
namespace CytaRia {
    /// <summary>
    /// The Guid is the interface id used when the runtime queries the COM object. Casting a COM
    /// object that lacks this exact id throws InvalidCastException. Members below occupy vtable
    /// slots in declaration order, so inserting, removing or reordering them shifts every later
    /// call onto the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("AD9B5C6C-4F77-4325-9EEB-F7E2B0583BCE")]
    public interface ISyrevanBoxRowColumnHeader {
        /// <summary>
        /// SpecialName with the let_ prefix gives this the accessor form the type library
        /// describes, but C# callers invoke it as an ordinary method. It shares dispatch id -523
        /// with the row header's setter, so late-bound callers use one id for both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(-523)]
        void let_Picture([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        /// <summary>
        /// The four floats are written by the COM object. The caller supplies no starting values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        /// <summary>
        /// UnmanagedType.Struct on an object out parameter marshals each value as a VARIANT.
        /// Callers get boxed values and must cast or convert them, and the boxed type depends on
        /// what the component places in each VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        void GetPositionV([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        /// <summary>
        /// This returns the same four out values as integers, so callers needing pixel placement
        /// avoid converting the float results themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        
        /// <summary>
        /// This has the same out shape as GetPosition under its own dispatch id, so each pair of
        /// methods is told apart by DispId in late-bound calls, not by signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void GetPositionDropDown(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void GetPositionDropDownV([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        void GetPositionDropDownPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }
    
    /// <summary>
    /// This Guid differs from the column header's interface id, so the two are separate COM
    /// interfaces even though their members overlap.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("AD9B5C5C-4F77-4325-9EEB-F7E2B0583BCE")]
    public interface ISyrevanBoxRowHeader {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-523)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        void let_Picture([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp refPictureObj);
        
        /// <summary>
        /// The dispatch ids here (10 to 12) differ from the column header's ids for the same method
        /// names. Ids are scoped to each interface and must not be copied across.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void GetPositionV([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Width, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Height);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
    }

    /// <summary>
    /// This collection-level interface works on all row headers together, unlike the per-header
    /// interfaces above.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("AD9B5C66-4F77-4325-9EEB-F7E2B0583BCE")]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface ISyrevanBoxRowHeaders {
        /// <summary>
        /// The font object is passed as an interface reference. The COM object receives a reference
        /// to it rather than a copy of its settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        void let_Font([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp refFontObj);
        
        /// <summary>
        /// MaxScan is passed in by value and is the only input. The width comes back as a float,
        /// while CalcOptimalWidthPix returns it as an int under its own dispatch id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        float CalcOptimalWidth([System.Runtime.InteropServices.In] int MaxScan);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        int CalcOptimalWidthPix([System.Runtime.InteropServices.In] int MaxScan);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        void ClearImages();
        
        /// <summary>
        /// ClearPictures and ClearImages are distinct vtable slots and dispatch ids, so calling one
        /// does not go through the other at the interop level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(12)]
        void ClearPictures();

        /// <summary>
        /// MakeOptimal takes the same MaxScan input as the two width calculations but returns
        /// nothing. Any effect happens inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void MakeOptimal([System.Runtime.InteropServices.In] int MaxScan);
    }
}
