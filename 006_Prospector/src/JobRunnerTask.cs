using System;

using ZalvoTra;

/// <summary>
/// A task that is a parent job and runs a task job.
/// Used to implement the queue a job to another job scenario.
/// </summary>
internal class JobRunnerTask : Task
{
	/// <summary>
	/// Creates the task (does not start)
	/// </summary>
	/// <param name="parentJob">The owner of this task</param>
	/// <param name="taskJob">The job to run</param>
	public JobRunnerTask(Job parentJob, Job taskJob) : base(parentJob)
	{
		this.taskJob = taskJob;
	}

	/// <summary>
	/// The inner job is stopped too, because Run may be blocked waiting on it and the base flag
	/// alone would not end that wait.
	/// </summary>
	public override void Stop()
	{
		base.Stop();
		this.taskJob.Stop();
	}

	/// <summary>
	/// Called when the task is started
	/// </summary>
	/// <param name="ignored">Ignored</param>
	protected override void Run(object ignored)
	{
		try
		{
			// Start the job and block until it's done
			this.taskJob.Start();
			this.taskJob.WaitForCompletion();
		}
		catch (Exception e)
		{
			Logger.LogError(StringDecoder.Decode("ᒾᓗᓑᓊᓗᓍᓕᓎᓍᒉᒳᓘᓋᒽᓊᓜᓔᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒣᒉ") + e.ToString());
		}
	}
	Job taskJob;
}
