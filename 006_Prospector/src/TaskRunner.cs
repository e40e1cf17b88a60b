using ZalvoTra;

// Parallel job: starts all its tasks at once on the thread pool (SequentialJob runs them one after another).
internal class TaskRunner : Job
{
    public TaskRunner(bool bTasksHaveArgs) : base(bTasksHaveArgs)
    {
    }

    protected override void SubclassStart()
    {
        for (int i = 0; i < Tasks.Count; i++)
            ((Task)Tasks[i]).Start(Args == null ? null : Args[i]);
    }
}
