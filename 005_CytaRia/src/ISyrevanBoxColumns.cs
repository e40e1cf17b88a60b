/*
 * Declares the dual COM interface for the column collection, mapping column numbers to display
 * positions, applying optimal widths and moving columns between display slots.
 */
namespace CytaRia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10c0), Guid("AD9B5C6A-4F77-4325-9EEB-F7E2B0583BCE")]
    public interface ISyrevanBoxColumns
    {
        /// <summary>
        /// TypeLibFunc 4 marks this indexed getter as bindable, and it is keyed by a 16-bit column
        /// number.
        /// </summary>
        [TypeLibFunc(4), SpecialName, DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_DisplayPosition([In] short ColNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void MakeOptimal([In] int MaxScan);
        /// <summary>
        /// Both arguments are 16-bit display positions rather than column numbers, so values read
        /// through get_DisplayPosition fit here.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In] short FromDisplayColumn, [In] short TargetDisplayColumn);
    }
}
