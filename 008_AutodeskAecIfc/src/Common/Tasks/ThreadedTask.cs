using System;
using System.Diagnostics;
using System.Threading;

namespace Autodesk.Aec.Ifc.Common.Tasks
{
    /// <summary>
    /// Runs an ITask on its own dedicated thread and stops it cooperatively through Terminate.
    /// </summary>
    public class ThreadedTask 
    {
		private Autodesk.Aec.Ifc.Common.Interface.ITask m_Task;
        private Thread m_Thread;
        private Thread m_CreatorThread;

        public ThreadedTask(Autodesk.Aec.Ifc.Common.Interface.ITask task)
        {
            m_CreatorThread = Thread.CurrentThread;
            m_Task = task;

            m_Thread = new Thread( new ThreadStart(m_Task.Execute) );

            // to avoid race conditions don't want the main app to block if an abort
            // is not handled.
            m_Thread.IsBackground = true;
            // The apartment state must be set before Start; setting it afterwards throws.
            m_Thread.SetApartmentState( ApartmentState.STA);
            m_CreatorThread = Thread.CurrentThread;
        }

		public void StartTask()
		{
			try
			{
                // Records the thread that starts the task; StopTaskWaitForCompletion must be
                // called from this same thread.
                m_CreatorThread = Thread.CurrentThread;
                // start the thread
                m_Thread.Start();
            }
			catch ( ThreadAbortException tae)
			{
				Trace.WriteLine( tae );
			}
			catch ( ThreadInterruptedException tie)
			{
				Trace.WriteLine( tie);
			}
			catch ( Exception e )
			{
				Trace.WriteLine( e);
			}
		}

		/// <summary>
		/// This instance calls Terminate to ask the running task to terminate.  It should join for
		/// the thread to complete.  This may take some time, deadlock could occur if not waiting for
		/// a reasonable time period.
		/// </summary>
		public void StopTaskWaitForCompletion( int timeOut)
		{
			if( ! m_CreatorThread.Equals( Thread.CurrentThread))
			{
                throw (new System.ApplicationException("The thread that calls StopTaskWaitForCompletion must be the same thread that called StartTask"));
			}

			m_Task.Terminate();
            // Returns after the timeout even if the task is still running; the result of Join is
            // ignored.
            m_Thread.Join(timeOut);
		}

		/// <summary>
		/// This instance calls Terminate to ask the running task to terminate.  It returns immediately and the task
        /// may continue to execute for some time.
		/// </summary>
        public void StopTask()
		{
			m_Task.Terminate();
        }

    }
}
