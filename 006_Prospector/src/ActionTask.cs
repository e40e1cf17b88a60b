using System;

/// <summary>
/// Executes a delegate, really just a shortcut to define a task
/// </summary>
internal class ActionTask : ZalvoTra.Task
{
	/// <summary>
	/// A method that executes the task
	/// </summary>
	internal delegate void VoidAction();
	/// <summary>
	/// Creates the task (does not start)
	/// </summary>
	/// <param name="job">The job that owns this task</param>
	/// <param name="dlg">The method to execute</param>
	public ActionTask(ZalvoTra.Job job, VoidAction dlg) : base(job)
	{
		this.task = dlg;
	}
	/// <summary>
	/// Called when the task is started
	/// </summary>
	/// <param name="ignored">Ignored</param>
	protected override void Run(object ignored)
	{
		// Exceptions from the delegate are logged here with this task's own message; the owning
		// job is still notified of completion by InternalRun afterwards.
		try
		{
			this.task();
		}
		catch (Exception e)
		{
			Logger.LogError(StringDecoder.Decode("ᒾᓗᓑᓊᓗᓍᓕᓎᓍᒉᒭᓎᓕᓎᓐᓊᓝᓎᒽᓊᓜᓔᒙᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒣᒉ") + e.ToString());
		}
	}
	private VoidAction task;
}
