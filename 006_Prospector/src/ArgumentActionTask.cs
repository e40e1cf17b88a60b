using System;

/// <summary>
/// Executes a delegate, really just a shortcut to define a task
/// </summary>
internal class ArgumentActionTask : ZalvoTra.Task
{
	/// <summary>
	/// A method that executes the task
	/// </summary>
	/// <param name="arg">The argument passed to Start</param>
	internal delegate void ArgumentAction(object arg);
	/// <summary>
	/// Creates the task (does not start)
	/// </summary>
	/// <param name="job">The job that owns this task</param>
	/// <param name="dlg">The method to execute</param>
	public ArgumentActionTask(ZalvoTra.Job job, ArgumentAction dlg) : base(job)
	{
		this.task = dlg;
	}
	/// <summary>
	/// Called when the task is started
	/// </summary>
	/// <param name="arg">The data passed by Start</param>
	protected override void Run(object arg)
	{
		try
		{
			// The object given to Start reaches the delegate unchanged, so null is passed through
			// when Start was given null.
			this.task(arg);
		}
		catch (Exception e)
		{
			Logger.LogError(StringDecoder.Decode("ᒾᓗᓑᓊᓗᓍᓕᓎᓍᒉᒭᓎᓕᓎᓐᓊᓝᓎᒽᓊᓜᓔᒚᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒣᒉ") + e.ToString());
		}
	}
	private ArgumentAction task;
}
