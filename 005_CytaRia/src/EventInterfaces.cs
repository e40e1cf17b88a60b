namespace CytaRia
{
    using System.Runtime.InteropServices;

    // Event source interface of SyrevanPictureObject (its sink helper handles no event).
    [ComImport, Guid("980702E3-0AB6-41B1-9B85-F8755A697255"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface _ISyrevanPictureObjectEvents
    {
    }

    // .NET event interfaces that the coclasses implement.
    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface _ISyrevanBoxEvents_Event
    {
    }

    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface _ISyrevanBoxEventsIE_Event
    {
    }

    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface _ISyrevanPictureObjectEvents_Event
    {
    }
}
