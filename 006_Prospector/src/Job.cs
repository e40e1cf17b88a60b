using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ZalvoTra
{
	#region   ::  Job  abstract
	/// <summary>
	/// Represents a job to be performed by a thread (Fetching a search page, posting a listing,
	/// etc).  This is a base class that you should derive from when making
	/// specific jobs.
	/// </summary>
	public abstract class Job
	{
		/// <summary>
		/// Delegate type for event firing after Task completion
		/// </summary>
		public delegate void   TaskCompleteDelegate( object sender, Task task );

		/// <summary>
		/// Delegate type for event firing after Job completion
		/// </summary>
		public delegate void   JobCompleteDelegate( object sender );
		
		/// <summary>
		/// the tasks we perform for this job
		/// </summary>
        private ArrayList m_Tasks = new ArrayList();

		/// <summary>
		/// Optional args to the tasks we perform
		/// </summary>
		private ArrayList m_TaskArgs;

        /// <summary>
        /// Semaphore governing threads waiting for all subtasks of job
        /// to be complete
        /// </summary>
        private System.Threading.ManualResetEvent m_mre = new System.Threading.ManualResetEvent(false);

		/// <summary>
		/// Number of tasks that haven't yet completed
		/// </summary>
		private int m_remaining;

		/// <summary>
		/// Starts the tasks of the job, called when there is at least one
		/// </summary>
		protected abstract void SubclassStart();

		/// <summary>
		/// If Stop was called, set this to true
		/// </summary>
		private bool m_stopped = false;

	   /// <summary>
		/// Constructor
		/// </summary>
		public Job(bool bTasksHaveArgs)
		{
			m_TaskArgs = bTasksHaveArgs ? new ArrayList() : null;
		}

        /// <summary>
        /// Public access to task list.  Necessary to avoid quadratic behavior when
        /// adding in items one at a time.
        /// </summary>
        public ArrayList Tasks
        {
            get { return m_Tasks; }
            set { m_Tasks = value; }
        }

        /// <summary>
        /// Public access to task args
        /// </summary>
        public ArrayList Args
        {
            get { return m_TaskArgs; }
            set { m_TaskArgs = value; }
        }

        #region Events
		/// <summary>
		/// Event fired after every task completion
		/// </summary>
		private TaskCompleteDelegate evtDel_TaskComplete;

		/// <summary>
		/// Event fired after job completion
		/// </summary>
		private JobCompleteDelegate evtDel_JobComplete;
		#endregion

		/// <summary>
		/// Must be called by subclasses to fire the task complete event
		/// </summary>
		internal virtual void TaskComplete(Task task)
		{
            int remaining;
            lock (this)
            {
                remaining = Interlocked.Decrement(ref this.m_remaining);
                if (remaining == 0)
                    m_mre.Set();
            }

			if (! m_stopped)
			{
				if (evtDel_TaskComplete != null)
                    evtDel_TaskComplete(this, task);
				if (remaining == 0)  // we're done
				{
					if (evtDel_JobComplete != null)
						evtDel_JobComplete(this);
				}
			}
		}

		/// <summary>
		/// Start the job.
		/// </summary>
        public void Start()
		{
			m_remaining = m_Tasks.Count;
			if (m_remaining == 0) 
			{
                m_mre.Set();
                if (evtDel_JobComplete != null)
					evtDel_JobComplete(this);
			}
			else
			{
				SubclassStart();
			}
		}

		/// <summary>
		/// Stop the job.
		/// </summary>
        public void Stop()
		{
			m_stopped = true;
			foreach (Task task in m_Tasks)
				task.Stop();
		}

		/// <summary>
		/// Has Stop been called?
		/// </summary>
		public bool StopRequested
		{
			get { return m_stopped; }
		}

		/// <summary>
		/// TaskComplete event
		/// </summary>
		public event TaskCompleteDelegate TaskCompleteEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { evtDel_TaskComplete += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { evtDel_TaskComplete -= value; }
		}

		/// <summary>
		/// JobComplete event
		/// </summary>
		public event JobCompleteDelegate JobCompleteEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { evtDel_JobComplete += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { evtDel_JobComplete -= value; }
		}

		/// <summary>
		/// Blocks thread until this job completes
		/// </summary>
		public void WaitForCompletion()
		{
            m_mre.WaitOne();
		}

		/// <summary>
		/// Blocks thread until this job completes
		/// </summary>
		public void WaitForCompletion(TimeSpan ts)
		{
            m_mre.WaitOne(ts, false);
		}
	}
	#endregion
}
