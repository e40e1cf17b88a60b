/*
 * Interop declarations: a four-int native rectangle and a layout record that nests two rectangles
 * with four handles. It also declares the COM travel-log interfaces used to enumerate, create,
 * remove and navigate a browser's history entries.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

#region native structures
internal struct NativeRect
{
  public int Left;
  public int Top;
  public int Right;
  public int Bottom;
}

internal struct LayoutData
{
  public int Flags;
  public NativeRect Bounds;
  public NativeRect ClientBounds;
  public IntPtr Context;
  public IntPtr Parent;
  public IntPtr Target;
  public IntPtr Owner;
}
#endregion

#region ocx wrapper
[ComImport, Guid("7EBFDD87-AD18-11d3-A4C5-00C04F72D6B8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ITravelLogEntry
{
  int GetTitle([MarshalAs(UnmanagedType.LPWStr)] out string title);
  int GetURL([MarshalAs(UnmanagedType.LPWStr)] out string url);
}

[ComImport, Guid("7EBFDD80-AD18-11d3-A4C5-00C04F72D6B8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ITravelLog
{
  /// <summary>
  /// prepend chooses whether the new entry goes before or after relativeTo.
  /// </summary>
  int CreateEntry(string url, string title,
    [MarshalAs(UnmanagedType.Interface)]ITravelLogEntry relativeTo,
    bool prepend, [MarshalAs(UnmanagedType.Interface)] out ITravelLogEntry travelLogEntry);
  int TravelTo(ITravelLogEntry travelLogEntry);
  /// <summary>
  /// enumEntries receives a raw interface pointer that the caller must marshal itself.
  /// </summary>
  int EnumEntries(int flags, out IntPtr enumEntries);
  int FindEntries(int flags, [MarshalAs(UnmanagedType.LPWStr)] string url, out IntPtr enumEntries);
  int GetCount(int flags, out int count);
  int RemoveEntry([MarshalAs(UnmanagedType.Interface)]ITravelLogEntry travelLogEntry);
  /// <summary>
  /// offset is relative to the current entry: negative values go back and positive values go
  /// forward.
  /// </summary>
  int GetRelativeEntry(int offset, [MarshalAs(UnmanagedType.Interface)] out ITravelLogEntry travelLogEntry);
}
#endregion
