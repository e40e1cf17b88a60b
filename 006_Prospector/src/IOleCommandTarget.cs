/*
 * Declares the COM IOleCommandTarget interface for querying and executing commands on a COM
 * object, with the sequential-layout structs it marshals.
 */
using System;
using System.Runtime.InteropServices;
using SHDocVw;

namespace ZalvoTra
{
  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("b722bccb-4e68-101b-a2bc-00aa00404770")]
  public interface IOleCommandTarget
  {
    /// <summary>
    /// prgCmds is a single struct passed by ref, so cCmds can only describe one command.
    /// </summary>
    void QueryStatus([In, MarshalAs(UnmanagedType.LPStruct)] Guid pguidCmdGroup,
      [In] uint cCmds, [In, Out] ref OLECMD prgCmds,
      [In, Out] IntPtr pCmdText);

    void Exec([In, MarshalAs(UnmanagedType.LPStruct)] Guid pguidCmdGroup,
      [In] uint nCmdID, [In] OLECMDEXECOPT nCmdexecopt,
      [In] IntPtr pvaIn, [In, Out] IntPtr pvaOut);
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct OLECMD
  {
    public uint cmdID;
    public uint cmdf;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct OLECMDTEXT
  {
    public uint cmdtextf;
    public uint cwActual;
    public uint cwBuf;
    /// <summary>
    /// First character of an inline text buffer whose capacity is given by cwBuf.
    /// </summary>
    public char rgwz;
  }
}
