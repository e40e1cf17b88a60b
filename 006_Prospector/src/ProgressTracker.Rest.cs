// The update's duration and task count under the names the summary dialog's caller uses.
partial class ProgressTracker
{
    public global::System.TimeSpan TimeBegunJobCall() { return Duration; }
    public int TimeBegunJobCalls() { return TotalTasks; }
    public string TotalHttpRequests() { return Duration.ToString(); }
}
