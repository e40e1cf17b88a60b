/*
 * Declares the dual COM interface of a drop-down part, exposing the geometry of both the drop-down
 * and its button, closing with a delay, and a set of suppression controls. Each geometry query
 * comes in three forms: float outputs, VARIANT outputs and int outputs. All of the forms share the
 * same Left, Top, Width and Height order, so callers can switch between them without reordering
 * arguments.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AD9B5C5E-4F77-4325-9EEB-F7E2B0583BCE"), TypeLibType((short) 0x10c0)]
    public interface ISyrevanBoxDropDown
    {
        /// <summary>
        /// Button geometry is reported through four float outputs, matching the form of GetPosition
        /// for the drop-down itself.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetButtonPosition(out float Left, out float Top, out float Width, out float Height);
        /// <summary>
        /// The VARIANT counterpart of GetButtonPosition, suited to callers that can only pass
        /// variants by reference.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetButtonPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        /// <summary>
        /// Returns the button geometry through int outputs in the same order as the other button
        /// queries.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetButtonPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPosition(out float Left, out float Top, out float Width, out float Height);
        /// <summary>
        /// The VARIANT counterpart of GetPosition, with outputs in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        void GetPositionV([MarshalAs(UnmanagedType.Struct)] out object Left, [MarshalAs(UnmanagedType.Struct)] out object Top, [MarshalAs(UnmanagedType.Struct)] out object Width, [MarshalAs(UnmanagedType.Struct)] out object Height);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPositionPix(out int LeftPix, out int TopPix, out int WidthPix, out int HeightPix);
        /// <summary>
        /// Delay is a 32-bit integer handed to the control unchanged.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RollUp([In] int Delay);
        /// <summary>
        /// Suppress, SuppressOff, SuppressOn and SuppressReset all take no arguments, so any state
        /// they change is kept inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void Suppress();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SuppressOff();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SuppressOn();
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SuppressReset();
    }
}
