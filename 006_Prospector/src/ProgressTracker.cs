partial class ProgressTracker
{
    /// <summary>
    /// Holds the progress bar whose thread decides where each public method actually runs.
    /// </summary>
    public ProgressTracker(global::DevComponents.DotNetBar.ControlContainerItem cont, global::System.Windows.Forms.ProgressBar progBar)
    {
        container = cont;
        progressBar = progBar;
    }

    /// <summary>
    /// Resets the count for a new run; totalTasks must be positive before reports arrive, because
    /// the percentage divides by it.
    /// </summary>
    public void Begin(int nTasks)
    {
        if (progressBar.InvokeRequired == false)
        {
            totalTasks = nTasks;
            completedTasks = 0;

            progressBar.Value = 0;

            startTime = global::System.DateTime.Now;
        }
        else
        {
            // Called off the UI thread, the call is queued onto the bar's thread and returns at
            // once.
            progressBar.BeginInvoke((SetTotalDelegate)Begin, nTasks);
        }
    }

    public void ReportTaskCompleted(object sender, global::ZalvoTra.Task task)
    {
        if (progressBar.InvokeRequired == false)
        {
            if (!finished)
            {
                // Integer arithmetic: the third of eight tasks gives 3 * 100 / 8 = 37.
                int percent = ++completedTasks * 100 / totalTasks;
                progressBar.Value = percent;
                progressBar.Refresh();
            }
        }
        else
        {
            progressBar.BeginInvoke(new TaskReportDelegate(ReportTaskCompleted), sender, task);
        }
    }

    /// <summary>
    /// Records the end time for Duration, clears the bar and makes later task reports no-ops.
    /// </summary>
    public void Finish()
    {
        if (progressBar.InvokeRequired == false)
        {
            endTime = global::System.DateTime.Now;

            progressBar.Value = 0;
            progressBar.Refresh();

            finished = true;
        }
        else
        {
            progressBar.BeginInvoke(new FinishDelegate(Finish));
        }
    }

    public int TotalTasks
    {
        get
        {
            return totalTasks;
        }
    }

    /// <summary>
    /// Meaningful only after both Begin and Finish have run on the UI thread.
    /// </summary>
    public global::System.TimeSpan Duration
    {
        get
        {
            return endTime - startTime;
        }
    }

    private delegate void SetTotalDelegate(int nTasks);
    private delegate void TaskReportDelegate(object sender, global::ZalvoTra.Task task);
    private delegate void FinishDelegate();
    DevComponents.DotNetBar.ControlContainerItem container;
    global::System.Windows.Forms.ProgressBar progressBar;
    int totalTasks;
    int completedTasks;
    global::System.DateTime startTime;
    global::System.DateTime endTime;
    bool finished;
}
