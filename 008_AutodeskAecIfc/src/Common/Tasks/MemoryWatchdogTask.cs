/*
 * Samples the current process's memory at a fixed interval and traces the figures, as an ITask
 * meant to run on another thread. Execute wraps StartWatch, which loops until Terminate sets the
 * stop flag, refreshing the Process object, tracing working set, paged and virtual sizes, and
 * publishing the latest virtual size in Gb, its load against 2 GB and a status string through
 * read-only properties. When the loop ends, peak figures are traced and published and the process
 * handle is closed. Any exception from the watch is traced rather than rethrown.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Autodesk.Aec.Ifc.Common.Tasks
{
        public class MemoryWatchdogTask : Autodesk.Aec.Ifc.Common.Interface.ITask
        {
            ///-------------------------------------------------------------
            ///Properities
            ///-------------------------------------------------------------
            ///

            private string m_Name = "MemoryWatchdogTask";
            public string Name
            {
                get { return m_Name; }
            }

            /// <summary>
            /// Pause between samples in milliseconds, as passed to Thread.Sleep.
            /// </summary>
            private int m_Delay;
            private bool m_IsTerminated;

            //process to watch for
            private string m_ProcessNameToWatch = string.Empty;
            private Process m_ProcessToWatch = null;

            /// <summary>
            /// Updated on every sample, so a reader on another thread sees the value from the most
            /// recent pass.
            /// </summary>
            private double m_virtualMemGb = 0.0; //used for memory consumption caculation
            public double CurrentVirtualMemoryUsed
            {
                get { return m_virtualMemGb; }
            }
            private double m_virtualMemLoadPercent = 0.0;
            public double CurrentVirtualMemoryLoadPercent
            {
                get { return m_virtualMemLoadPercent; }
            }
            private string m_statusString = string.Empty;
            public string StatusString
            {
                get { return m_statusString; }
            }
            private double m_peakVirtualMemGb = 0.0;
            public double PeakVirtualMemoryGb
            {
                get { return m_peakVirtualMemGb; }
            }

            private double m_peakVirtualMemLoadPercent = 0.0;
            public double PeakVirtualMemoryLoadPercent
            {
                get { return m_peakVirtualMemLoadPercent; }
            }

            /// <summary>
            /// Bytes per gigabyte; virtual byte counts are divided by this to give the Gb figures.
            /// </summary>
            private const double c_GB = 1024 * 1024 * 1024;
            /// <summary>
            /// Reference size for the load percentage: bytes * 100 / c_2GB, so 3,221,225,472 bytes
            /// (3.00 Gb) reads as 150%, and values above 100% are possible.
            /// </summary>
            private const double c_2GB = 1024 * 1024 * 1024 * 2.0;
			
			///-------------------------------------------------------------
			///Constructor
            ///-------------------------------------------------------------
			///
            public MemoryWatchdogTask( int delay)
		    {
			    m_Delay = delay;
                // The watchdog always observes the process it is created in; StartWatch returns at
                // once if this is null.
                m_ProcessToWatch = Process.GetCurrentProcess();
		    }
			

        #region ITask Members

        public void Execute()
		{
            Console.WriteLine("MemoryWatchdogTask started");
            
            // Both handlers only trace the message, so a failed watch ends the task without
            // throwing to the thread that runs it.
            try
            {
                StartWatch();
            }
            catch (System.Security.SecurityException e)
            {
                DebugOutputError(e.Message);
            }
            catch (Exception e)
            {
                DebugOutputError(e.Message);
            }
            Console.WriteLine("MemoryWatchdogTask stopped");
        }

		public void Terminate()
		{
			m_IsTerminated = true;
        }

        private void DebugOutputError(string strOutput)
        {
            DebugOutput( strOutput);
        }

        private void DebugOutput(string strOutput)
        {
            string message = string.Format("{0}:{1}", Name, strOutput);
            Trace.WriteLine( message);
        }

        private void StartWatch()
		{
			// If Terminate was called before the watch started, the method returns without
			// sampling, tracing peaks or closing the process.
			if( m_ProcessToWatch == null) return;

			if( m_IsTerminated) return;

            long peakPagedMemUsage = 0;
            long peakWorkingSetMemUsage = 0;
            long peakVirtualMemUsage = 0;
      
            // used for memory consumption caculation
            double totalVirtMemUsageInBytes = 0.0;
            double virtMemGb = 0.0;

            // used for memory caculation
            double totalVirtMemLoad = 0.0;

            try
			{
                while (!m_IsTerminated) //only way out :)
				{
                    // Process caches its property values; Refresh discards them so each pass reads
                    // current sizes and responsiveness.
                    m_ProcessToWatch.Refresh();
                    DebugOutput(string.Format("{0} -", m_ProcessToWatch.ToString()));

                    // lets display some memory stats
                    DebugOutput("-------------------------------------");
                    DebugOutput( string.Format("  physical memory usage: {0}",m_ProcessToWatch.WorkingSet64.ToString()));
                    DebugOutput (string.Format ("  page memory usage    : {0}",m_ProcessToWatch.PagedMemorySize64.ToString()));
                    totalVirtMemUsageInBytes = m_ProcessToWatch.VirtualMemorySize64;
                    virtMemGb = totalVirtMemUsageInBytes / c_GB;
                    DebugOutput (string.Format ("  virtual memory usage : {0}[{1:F2}Gb]",totalVirtMemUsageInBytes.ToString(),virtMemGb));
                    m_virtualMemGb = virtMemGb;
					
                    // Example: 1,073,741,824 virtual bytes gives 1.00 Gb and a load of 50.00%.
                    totalVirtMemLoad = totalVirtMemUsageInBytes * 100 / c_2GB; 
                    DebugOutput (string.Format ("  virtual memory load  : {0:F2}%]",totalVirtMemLoad));
                    m_virtualMemLoadPercent = totalVirtMemLoad;

                    // These are overwritten every pass, so the figures traced after the loop are
                    // the peaks read in the last sample.
                    peakPagedMemUsage = m_ProcessToWatch.PeakPagedMemorySize64;
                    peakVirtualMemUsage = m_ProcessToWatch.PeakVirtualMemorySize64;
                    peakWorkingSetMemUsage = m_ProcessToWatch.PeakWorkingSet64;

                    // Both branches store the same prefix plus a status line, differing only in
                    // Running versus Not Responding.
                    if (m_ProcessToWatch.Responding)
                    {
                        string Status = string.Format("{0} Status = Running",m_ProcessToWatch.ToString());
                        DebugOutput (Status);
                        m_statusString = m_ProcessNameToWatch + Status;
                    }
                    else
                    {
                        string Status = string.Format("{0} Status = Not Responding",m_ProcessToWatch.ToString());
                        DebugOutput (Status);
                        m_statusString = m_ProcessNameToWatch + Status;
                    }
                    Thread.Sleep(m_Delay);
                }

                // Reached only after Terminate stops the loop; if the flag was set before the
                // first pass, the peaks reported are 0.
                DebugOutput(string.Format("Peak physical memory usage of the process: {0}", peakWorkingSetMemUsage.ToString()));
                DebugOutput(string.Format("Peak paged memory usage of the process   : {0}", peakPagedMemUsage.ToString()));
                m_peakVirtualMemGb = peakVirtualMemUsage / c_GB;
                DebugOutput(string.Format("Peak virtual memory usage of the process : {0}[{1:F2}Gb]", peakVirtualMemUsage.ToString(), m_peakVirtualMemGb));
                m_peakVirtualMemLoadPercent = peakVirtualMemUsage * 100 / c_2GB;
                DebugOutput(string.Format("Peak virtual memory load                 : {0:F2}%", m_peakVirtualMemLoadPercent));
            }
            finally
			{
                // Closing releases the Process handle; the finally runs whether the loop ended
                // normally or threw.
                if (m_ProcessToWatch != null)
                {
                    m_ProcessToWatch.Close();
                }
            }
        }
        #endregion
    }
}
