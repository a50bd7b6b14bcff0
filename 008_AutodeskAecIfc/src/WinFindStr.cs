using System;
using System.Diagnostics;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc
{
    // ============================================================================
    /// <summary>
    /// WinFindStr wrapper. Run in separate thread if input files are large.
    /// </summary>
    /// ============================================================================
    public class WinFindStr
    {
        /// <summary>
        /// Created on first access through FindStrProcess and then reused for the life of this
        /// wrapper.
        /// </summary>
        private Process? m_findStrProcess;

        // ------------------------------------------------------------------------
        // The findstr process is created on first use.
        // ------------------------------------------------------------------------
        private Process? FindStrProcess
        {
            get
            {
                if (m_findStrProcess == null)
                {
                    m_findStrProcess = GetWinFindStrProcess();
                }
                return m_findStrProcess;
            }
        }

        public string Arguments
        {
            get { return m_sArguments; }
            set { m_sArguments = value; }
        }

        string m_sArguments = string.Empty;

        public WinFindStr(string sArguments)
        {
            m_sArguments = sArguments;
        }

        /// <summary>
        /// Returns null once findstr's redirected output is exhausted or the read throws. Returns an
        /// empty string when no process exists; reading before Start throws, and that is logged
        /// too.
        /// </summary>
        public string? ReadLine()
        {
            try
            {
                if (FindStrProcess == null)
                {
                    return string.Empty;
                }
                return FindStrProcess.StandardOutput.ReadLine();
            }
            catch (System.Exception ex)
            {
                AppLogger.LogError(this.ToString() + ": " + ex.Message);
            }
            return null;
        }

        public void Start()
        {
            try
            {
                // With no arguments nothing is started, so a later ReadLine fails and yields
                // null.
                if (string.IsNullOrEmpty(Arguments))
                {
                    return;
                }

                if (FindStrProcess == null)
                {
                    return;
                }

                // --------------------------------
                // setup arguments for this process
                // --------------------------------
                FindStrProcess.StartInfo.Arguments = Arguments;
                // Arguments are copied into StartInfo only here, so changing Arguments after Start
                // has no effect on the running search.
                FindStrProcess.Start();
            }
            catch (System.Exception ex)
            {
                AppLogger.LogError(this.ToString() + ": " + ex.Message);
            }
        }

        private Process GetWinFindStrProcess()
        {
            var fstrProcess = new Process();

            // -------------------------------------------------------------------
            // UseShellExecute must be false to redirect the standard output.
            // -------------------------------------------------------------------
            fstrProcess.StartInfo.UseShellExecute = false;
            // Standard output is redirected so ReadLine can consume findstr's matches line by
            // line.
            fstrProcess.StartInfo.RedirectStandardOutput = true;
            fstrProcess.StartInfo.CreateNoWindow = true;
            // No directory is given, so findstr.exe is located through the normal executable
            // search.
            fstrProcess.StartInfo.FileName = "findstr.exe";

            return fstrProcess;
        }
    }
}
