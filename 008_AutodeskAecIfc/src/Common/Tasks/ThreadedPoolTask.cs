/*
 * Runs an ITask on a thread-pool thread instead of a dedicated one. StartTask queues
 * InternalExecute with the task as its state, and InternalExecute casts it back and calls Execute,
 * tracing any exception it throws.
 */
using System;
using System.Diagnostics;
using Autodesk.Aec.Ifc.Common.Interface;

using System.Threading;

namespace Autodesk.Aec.Ifc.Common.Tasks
{
    public class ThreadedPoolTask
    {
        private Autodesk.Aec.Ifc.Common.Interface.ITask m_Task;

        public ThreadedPoolTask(Autodesk.Aec.Ifc.Common.Interface.ITask task)
        {
            m_Task = task;
        }

        public void StartTask()
        {
            try
            {
                // Queuing returns at once; exceptions from the task itself arise on the pool
                // thread and never reach these handlers.
                ThreadPool.QueueUserWorkItem(new WaitCallback(InternalExecute), m_Task);
            }
            catch (ThreadAbortException tae)
            {
                Trace.WriteLine(tae);
            }
            catch (ThreadInterruptedException tie)
            {
                Trace.WriteLine(tie);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        

        #region Non-public methods
        /// prevents Autocad crashing with unhandled exceptions
        /// in the worker thread
        private void InternalExecute(Object stateInfo)
        {
            // A state that is not an ITask casts to null, and nothing runs.
            var task=stateInfo as Autodesk.Aec.Ifc.Common.Interface.ITask;
            if (task != null)
            try
            {
                task.Execute();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }
        #endregion
    }
}
