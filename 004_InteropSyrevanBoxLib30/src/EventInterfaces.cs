namespace SyrevanBoxLib30
{
    using System.Runtime.InteropServices;

    // .NET event interfaces that SyrevanBoxClass and SyrevanBoxIEClass implement.
    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface _ISyrevanBoxEvents_Event
    {
    }

    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface _ISyrevanBoxEventsIE_Event
    {
    }
}
