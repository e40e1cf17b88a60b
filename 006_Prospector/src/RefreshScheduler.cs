using System;
using System.Threading;

internal class RefreshScheduler
{
    private System.Threading.Timer timer;
    private ManualResetEvent evt = new ManualResetEvent(false);

    public RefreshScheduler()
    {
        timer = new System.Threading.Timer(OnTimerTick, null, TimeSpan.Zero, TimeSpan.FromMinutes(60));

    }

    /// <summary>
    /// This is the event handler for the timer
    /// </summary>
    public void OnTimerTick(object contents)
    {
        SiteContext.SyncClockWithServer();
        evt.Set();
    }

    public void WaitBetweenTicks()
    {
        evt.WaitOne(60000, false);
    }

}
