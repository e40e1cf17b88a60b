using System;
using System.Threading;
using ZalvoTra;

#region  :: SequentialJob
/// <summary>
/// Sequential job, runs its tasks one after another on a pooled thread.
/// </summary>
internal class SequentialJob : Job
{
    private AutoResetEvent m_are = new AutoResetEvent(false);

    /// <summary>
    /// Constuctor
    /// </summary>
    public SequentialJob(bool bTasksHaveArgs) : base(bTasksHaveArgs)
    {
    }

    protected override void SubclassStart()
    {
        ThreadPoolHelper.QueueWorkItem(new WaitCallback(RunOnThreadPool), null);
    }

    private void RunOnThreadPool(object args)
    {
        try
        {
            for (int i = 0; i < Tasks.Count; i++)
            {
                Task task = (Task)Tasks[i];
                Object arg = Args == null ? null : Args[i];
                // we stop sequentially starting the tasks if stop is requested
                if (!StopRequested)
                {
                    task.Start(arg);
                    // Blocks until TaskComplete signals, so tasks never overlap. A signal set
                    // before the wait lets it pass at once.
                    m_are.WaitOne();
                }
                else
                {
                    // After a stop request, the remaining tasks are reported complete without
                    // being started.
                    this.TaskComplete(task);
                }
            }
        }
        catch (Exception e)
        {
            Logger.LogError(StringDecoder.Decode("ᒼᓝᓊᓛᓝᒱᓊᓗᓍᓕᓎᓛᒉᓎᓛᓛᓘᓛᒣᒉ") + e.ToString());
        }
    }

    internal override void TaskComplete(Task task)
    {
        m_are.Set();
        base.TaskComplete(task);
    }
}
#endregion
