/*
 * Implements ITask by tracing a fixed greeting repeatedly, pausing between lines, until Terminate
 * is called from another thread.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Autodesk.Aec.Ifc.Common.Tasks
{
    public class HelloWorldTask : Autodesk.Aec.Ifc.Common.Interface.ITask
	{
		private int m_Delay;
		private bool m_IsTerminated;
        private String m_Greeting = string.Empty;
		
		public HelloWorldTask ( string stGreeting, int delay )
		{
            m_Greeting = stGreeting;
			m_Delay = delay;
		}

        #region ITask Members

        public void Execute()
        {
            // The flag is checked once per pass, so stopping can take up to one delay.
            while (!m_IsTerminated) 
			{
				Trace.WriteLine( m_Greeting);
				Thread.Sleep( m_Delay );
            }
        }

		public void Terminate()
		{
			m_IsTerminated = true;
        }

        #endregion
    }
}
