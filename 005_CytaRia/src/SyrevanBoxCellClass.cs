using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace CytaRia
{
    // Resumen:
    // Valores que contiene la referencia anclada CURRENT del objeto SyrevanBox
    public enum SyrevanBoxAreaConstants
    {
        // Resumen:
        // No se han devuelto valores para la referencia anclada
        areaSyrevanBoxLabel = 0,
        //
        // Resumen:
        // Parte del orde es un área de árbol
        areaSyrevanBoxTree = 1,
        //
        // Resumen:
        // Parte del orde es un área de elemento
        areaSyrevanBoxItem = 2,
        //
        // Resumen:
        // Parte del orde es un área de celda
        areaSyrevanBoxCell = 3,
        //
        // Resumen:
        // Parte del orde es un área de encabezado de columna
        areaSyrevanBoxColumn = 4,
        //
        // Resumen:
        // Parte del orde es un área de encabezado de columna y fila
        areaSyrevanBoxRowCol = 5,
        //
        // Resumen:
        // Parte del orde es un área de encabezado de fila
        areaSyrevanBoxRow = 6,
        //
        // Resumen:
        // Parte del orde es un área de encabezado de resumen de columna
        areaSyrevanBoxColumnRes = 7,
        //
        // Resumen:
        // Parte del orde es un área de gráfico individual de celda
        areaSyrevanBoxCellGraphic = 8,
        //
        // Resumen:
        // Parte del orde es un área de botón en la lista desplegable de la vista columnar
        areaSyrevanBoxButton = 9,
    }

    /// <summary>
    /// Values run from 0 to 2.
    /// </summary>
    public enum SyrevanBoxAlignConstants
    {
        // Resumen:
        // Alineado a la izquierda
        constSyrevanBoxLeft = 0,
        //
        // Resumen:
        // Centrado
        constSyrevanBoxCenter = 1,
        //
        // Resumen:
        // Alineado a la derecha
        constSyrevanBoxRight = 2,
    }

    /// <summary>
    /// The values 1, 2 and 4 are separate bits, so a single value can report more than one pressed
    /// button at once.
    /// </summary>
    public enum SyrevanBoxButtonConstants
    {
        // Resumen:
        // Botón izquierdo del mouse
        constSyrevanBoxLeftButton = 1,
        //
        // Resumen:
        // Botón derecho del mouse
        constSyrevanBoxRightButton = 2,
        //
        // Resumen:
        // Botón central del mouse
        constSyrevanBoxMiddleButton = 4,
    }

    /// <summary>
    /// Values run from 0 to 2.
    /// </summary>
    public enum SyrevanBoxButtonStyleConstants
    {
        // Resumen:
        // No se muestran los botones
        buttonsSyrevanBoxNone = 0,
        //
        // Resumen:
        // Sólo un botón
        buttonsSyrevanBox1 = 1,
        //
        // Resumen:
        // Todos los botones
        buttonsSyrevanBoxAll = 2,
    }

    // Resumen:
    //     Celda con la que se está trabajando actualmente
    [Guid("AD9B5C57-4F77-4325-9EEB-F7E2B0583BCE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SyrevanBoxCellClass : ISyrevanBoxCell, SyrevanBoxCell
    {
        // Resumen:
        //     Especifica la fuente utilizada para mostrar el valor de la celda
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void let_Font([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp"), In] IFontDisp refFontObj);
        //
        // Resumen:
        //     Devuelve o establece la imagen que se muestra en la celda actual
        [DispId(-523)]
        [SpecialName]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Picture([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp"), In] IPictureDisp refPictureObj);
        //
        // Resumen:
        //     Devuelve la posición (en escala del usuario) de la celda actual
        //
        // Parámetros:
        //   Left:
        //     [out] Posición horizontal del borde izquierdo. Esta posición depende de la orientación
        //     de la biblioteca (de izquierda a derecha o de derecha a izquierda).
        //
        //   Top:
        //     [out] Posición vertical del borde superior.
        //
        //   Width:
        //     [out] Anchura.
        //
        //   Height:
        //     [out] Altura.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void GetPosition(out float Left, out float Top, out float Width, out float Height);
        //
        // Resumen:
        //     Devuelve la posición (en escala del usuario) de la celda actual.
        //
        // Parámetros:
        //   Left:
        //     [out] Posición horizontal del borde izquierdo. Esta posición depende de la
        //     orientación de la biblioteca (de izquierda a derecha o de derecha a izquierda).
        //
        //   Top:
        //     [out] Posición vertical del borde superior.
        //
        //   Width:
        //     [out] Anchura.
        //
        //   Height:
        //     [out] Altura.
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        //
        // Resumen:
        //     Devuelve la posición (en píxeles) de la celda actual.
        //
        // Parámetros:
        //   LeftPix:
        //     [out] Posición horizontal del borde izquierdo. Esta posición depende de la orientación
        //     de la biblioteca (de izquierda a derecha o de derecha a izquierda)
        //
        //   TopPix:
        //     [out] Posición vertical del borde superior.
        //
        //   WidthPix:
        //     [out] Anchura.
        //
        //   HeightPix:
        //     [out] Altura.
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        //
        // Resumen:
        //     Permite obtener el color surtido de la imagen actual de la celda actual
        //
        // Parámetros:
        //   WidthPix:
        //     [out] Anchura de muestra (en píxeles).
        //
        //   HeightPix:
        //     [out] Altura de muestra (en píxeles).
        //
        //   Sample:
        //     [out] Color de la muestra.
        //
        //   Border:
        //     [out] Color del marco alrededor de la muestra.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(22)]
        public virtual extern void GetColorSample(out int WidthPix, out int HeightPix, [ComAliasName("stdole.OLE_COLOR")] out uint Sample, [ComAliasName("stdole.OLE_COLOR")] out uint Border);
        //
        // Resumen:
        //     Permite obtener el color surtido de la imagen actual de la celda actual
        //
        // Parámetros:
        //   WidthPix:
        //     [out] Anchura de muestra (en píxeles).
        //
        //   HeightPix:
        //     [out] Altura de muestra (en píxeles).
        //
        //   Sample:
        //     [out] Color de la muestra.
        //
        //   Border:
        //     [out] Color del marco alrededor de la muestra.
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        public virtual extern void GetColorSampleV([MarshalAs(UnmanagedType.Struct)] out object WidthPix, [MarshalAs(UnmanagedType.Struct)] out object HeightPix, [MarshalAs(UnmanagedType.Struct)] out object Sample, [MarshalAs(UnmanagedType.Struct)] out object Border);
        //
        // Resumen:
        //     Especifica el color surtido de la imagen actual de la celda actual
        //
        // Parámetros:
        //   WidthPix:
        //     Anchura de muestra (en píxeles).
        //
        //   HeightPix:
        //     Altura de muestra (en píxeles).
        //
        //   Sample:
        //     Color de la muestra,&H80000000 para eliminarlo.
        //
        //   Border:
        //     Color del marco alrededor de la muestra - &H80000000 para eliminarlo.
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void SetColorSample([In] int WidthPix, [In] int HeightPix, [In, ComAliasName("stdole.OLE_COLOR")] uint Sample, [In, ComAliasName("stdole.OLE_COLOR")] uint Border);
    }

    /// <summary>
    /// Values 5 to 7 are the case-sensitive counterparts of 0, 3 and 4. Code that tests for a mode
    /// has to handle both members of each pair.
    /// </summary>
    public enum SyrevanBoxCharSearchModeConstants
    {
        // Resumen:
        // Sólo está autorizado el valor completo de la lista.
        charSearchModeSyrevanBoxFull = 0,
        //
        // Resumen:
        // Lista estática (no hay más que cadenas de búsqueda que escribir, el control no
        // puede detectar de forma independiente que se ha escrito una cadena que forma
        // parte de la lista.
        charSearchModeSyrevanBoxNone = 1,
        //
        // Resumen:
        // Durante el tecleado, la cadena se transmite en cada tecla pulsada.
        charSearchModeSyrevanBoxManual = 2,
        //
        // Resumen:
        // Durante el tecleado, la cadena se transmite de forma automática en todas las
        // pausas de tecleado, durante las cuales el control puede llegar a una conclusión
        // con respecto al resultado de la búsqueda.
        charSearchModeSyrevanBoxPartial = 3,
        //
        // Resumen:
        // La primera parte del valor en la lista se escribe de forma automática y los valores
        // adicionales se propagan en consecuencia
        charSearchModeSyrevanBoxAutoComplete = 4,
        //
        // Resumen:
        // Sólo está autorizado el valor completo de la lista. Las coincidencias distinguen
        // entre mayúsculas y minúsculas.
        charSearchModeSyrevanBoxFull2 = 5,
        //
        // Resumen:
        // Durante el tecleado, la cadena se transmite de forma automática en todas las
        // pausas de tecleado, durante las cuales el control puede llegar a una conclusión
        // con respecto al resultado de la búsqueda, pero esta vez las coincidencias distinguen
        // entre mayúsculas y minúsculas
        charSearchModeSyrevanBoxPartial2 = 6,
        //
        // Resumen:
        // La primera parte del valor en la lista se escribe de forma automática y los valores
        // adicionales se propagan en consecuencia, las coincidencias distinguen entre mayúsculas
        // y minúsculas
        charSearchModeSyrevanBoxAutoComplete2 = 7,
    }

    /// <summary>
    /// This is a COM picture interface, dispatched by the DispIds below.
    /// </summary>
    [ComImport]
    [Guid("980702E1-0AB6-41B1-9B85-F8755A697255")]
    [TypeLibType(4288)]
    public interface ISyrevanPictureObject
    {
        /// <summary>
        /// This is only a property setter, so the picture interface can be assigned but not read
        /// back through this member.
        /// </summary>
        [DispId(-523)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_Picture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp pPictureDisp);
        /// <summary>
        /// This is a dispatch-bound method with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Clear();
        /// <summary>
        /// TypeLibFunc(64) marks the member as hidden in the type library, so object browsers do
        /// not list it, though it can still be called.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyrevanPictureObject Clone();
        /// <summary>
        /// Both colors are OLE_COLOR values carried as unsigned 32-bit numbers.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetColorSample([ComAliasName("stdole.OLE_COLOR")] out uint SampleColor, [ComAliasName("stdole.OLE_COLOR")] out uint FrameColor);
        /// <summary>
        /// This takes the same OLE_COLOR pair that GetColorSample returns.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetColorSample([ComAliasName("stdole.OLE_COLOR")] uint SampleColor, [ComAliasName("stdole.OLE_COLOR")] uint FrameColor);
        /// <summary>
        /// The image list travels as an IDispatch object, paired with a 16-bit index into it.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetImageList([MarshalAs(UnmanagedType.IDispatch)] out object ImageList, out short ImageIndex);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList, short ImageIndex);
        /// <summary>
        /// This is the handle-based counterpart of GetImageList and returns a window-handle value
        /// instead of an object.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetImageListH([ComAliasName("stdole.OLE_HANDLE")] out int ImageListWindow, out short ImageIndex);
        /// <summary>
        /// This is the handle-based counterpart of SetImageList.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetImageListH([ComAliasName("stdole.OLE_HANDLE")] int ImageListWindow, short ImageIndex);
        /// <summary>
        /// The file name is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void LoadImage([MarshalAs(UnmanagedType.BStr)] string Filename, bool UseEmbeddedColorManagement);
        /// <summary>
        /// The resource is named by a handle plus type and name strings, all passed through as
        /// given.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadImageFromResource([ComAliasName("CytaRia.LONG_PTR")] int ResourceHandle, [MarshalAs(UnmanagedType.BStr)] string ResourceType, [MarshalAs(UnmanagedType.BStr)] string ResourceName);
        /// <summary>
        /// This takes a bitmap handle and a palette handle, both declared as LONG_PTR.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadImageFromHBITMAP([ComAliasName("CytaRia.LONG_PTR")] int hBitmap, [ComAliasName("CytaRia.LONG_PTR")] int hPalette);
        /// <summary>
        /// Owned comes back together with the image handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void GetImage([ComAliasName("CytaRia.LONG_PTR")] out int GDIPlusImage, out bool Owned);
        /// <summary>
        /// The image handle and the Owned flag are passed together in a single call.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetImage([ComAliasName("CytaRia.LONG_PTR")] int GDIPlusImage, bool Owned);
        /// <summary>
        /// The position and size are in pixels, drawn onto the given device context handle.
        /// </summary>
        [DispId(20)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _Draw([ComAliasName("stdole.OLE_HANDLE")] int hDC, int XPosPix, int YPosPix, int WidthPix, int HeightPix);
        /// <summary>
        /// This takes the same pixel rectangle as _Draw, plus a leading raw pointer passed through
        /// unchanged.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _DrawEx(IntPtr p, [ComAliasName("stdole.OLE_HANDLE")] int hDC, int XPosPix, int YPosPix, int WidthPix, int HeightPix);
        /// <summary>
        /// This takes a _SyrevanPictureSupport value and returns a bool for it.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool _IsTypeSupported([In] _SyrevanPictureSupport Style);
        /// <summary>
        /// Pic is marshaled in both directions, so the callee can change the pointer it receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [TypeLibFunc(64)]
        void _xlt_a2pic([In, Out] IntPtr Pic, SyrevanPictureImageConstants Style, int W, int h);
    }

    /// <summary>
    /// Layout follows the standard COM IStream identifier, and the runtime binds these methods by
    /// vtable position, not by name or DispId. Reordering, inserting or removing a member sends
    /// calls to the wrong native slot.
    /// </summary>
    [ComImport]
    [Guid("0000000C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream : ISequentialStream
    {
        /// <summary>
        /// The inherited stream methods are redeclared with new so they take the first vtable slots
        /// of this interface. Without these, every later method would shift down by two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoteRead([Out] out byte pv, [In] uint cb, out uint pcbRead);
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        /// <summary>
        /// dwOrigin follows the standard seek origins: start, current position or end. The
        /// resulting absolute position comes back in plibNewPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteSeek([In] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        /// <summary>
        /// Growing the stream leaves the new bytes undefined, and shrinking it truncates the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSize([In] _ULARGE_INTEGER libNewSize);
        /// <summary>
        /// The copy starts at the current seek position of both streams. pcbRead and pcbWritten
        /// report the bytes actually moved, which can be fewer than cb.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteCopyTo([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        /// <summary>
        /// grfCommitFlags takes the standard commit flags. Non-transacted streams may treat this as
        /// a no-op.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([In] uint grfCommitFlags);
        /// <summary>
        /// This discards changes made since the last Commit, and only has an effect on transacted
        /// streams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Revert();
        /// <summary>
        /// dwLockType takes one of the standard lock types, and the same value must be passed to
        /// UnlockRegion for the same range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        /// <summary>
        /// grfStatFlag controls whether the name in the returned structure is filled in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        /// <summary>
        /// The clone shares the same underlying bytes but keeps its own seek position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }

    /// <summary>
    /// This is a COM data-object interface, bound through the DispIds below.
    /// </summary>
    [ComImport]
    [Guid("EB61F431-6D05-11D3-8B9F-0040332EC366")]
    [TypeLibType(4288)]
    public interface IVDMDataObject
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Format is an optional VARIANT, and Type.Missing can be passed to leave it out.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData([In, MarshalAs(UnmanagedType.Struct), Optional] object Format);
        /// <summary>
        /// This takes a numeric format code and reports whether data in that format is present.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool GetFormat([In] short Format);
        /// <summary>
        /// Both arguments are optional VARIANTs, and Type.Missing can be passed for either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetData([In, MarshalAs(UnmanagedType.Struct), Optional] object Data, [MarshalAs(UnmanagedType.Struct), Optional, In] object Format);
    }

    /// <summary>
    /// The enumerator member is what makes the COM file list usable as an IEnumerable.
    /// </summary>
    [ComImport]
    [Guid("EB61F433-6D05-11D3-8B9F-0040332EC366")]
    [TypeLibType(4288)]
    public interface IVDMDataObjectFiles : IEnumerable
    {
        /// <summary>
        /// ItemIndex is optional; when it is left out, the call is made without a position.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.Struct), Optional] object ItemIndex);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// ItemIndex is passed as a VARIANT, so either a number or another indexing value can be
        /// supplied.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object ItemIndex);
        /// <summary>
        /// DispId -4 is the standard enumerator id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, which is what lets foreach run over the file list.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
    }
}
