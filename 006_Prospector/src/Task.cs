using System;
using System.Threading;

namespace ZalvoTra
{
	/// <summary>
	/// Constains some basic code to coordinate the various states 
	/// a task can be in as well as track if it should stop or not
	/// </summary>
	public abstract class Task
	{
		/// <summary>
		/// This is called to start the work
		/// </summary>
		/// <param name="arg">arg passed to Start</param>
		protected abstract void Run(object arg);

		/// <summary>
		/// Sets up the task
		/// </summary>
		/// <param name="parentJob">Job required for status updating</param>
		public Task(Job parentJob)
		{
			this.parentJob = parentJob;
		}
		/// <summary>
		/// Starts this task
		/// </summary>
		/// <param name="arg">Any arguments the task needs</param>
		public void Start(object arg)
		{
            // Returns at once; the work runs later on a pool thread, so the caller never waits for
            // Run.
            ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(InternalRun), arg);
		}
		/// <summary>
		/// Requests the that task stop
		/// </summary>
		public virtual void Stop()
		{
			bStop = true;
		}
		/// <summary>
		/// Determines if someone has requested that the task stop
		/// </summary>
		/// <returns>true if a stop is requested</returns>
		public bool StopRequested() { return bStop; }

        private void InternalRun(object arg)
        {
            try
            {
                // A stop requested before the pool thread starts skips Run entirely.
                if (!this.StopRequested())
                    Run(arg);
            }
            catch (Exception e)
            {
                Logger.LogError(StringDecoder.Decode("ᒾᓗᓑᓊᓗᓍᓕᓎᓍᒉᒽᓊᓜᓔᒉᓎᓡᓌᓎᓙᓝᓒᓘᓗᒣᒉ") + e.ToString());
            }
            // This sits after the try, so the job is told the task finished whether Run returned,
            // threw or was skipped.
            this.parentJob.TaskComplete(this);
        }

		protected Job parentJob;
		/// <summary>
		/// Stop only sets this flag; a running Run must poll StopRequested to end early.
		/// </summary>
		protected bool bStop;
	}
}
