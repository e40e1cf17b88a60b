using System.Threading;

// Runs work on the thread pool.
internal static class ThreadPoolHelper
{
    internal static bool QueueUserWorkItem(WaitCallback work, object state) { return ThreadPool.QueueUserWorkItem(work, state); }
    internal static bool QueueWorkItem(WaitCallback work, object state) { return ThreadPool.QueueUserWorkItem(work, state); }
    internal static bool Queue(WaitCallback work, object state) { return ThreadPool.QueueUserWorkItem(work, state); }
    internal static bool Queue(WaitCallback work) { return ThreadPool.QueueUserWorkItem(work); }
}
