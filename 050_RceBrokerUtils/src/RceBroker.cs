using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace RceBrokerUtils
{
    /// <summary>
    /// Entry point of the library: starts broker jobs on the translation engine (each one after an
    /// INIT that starts the engine's host when none runs), waits for them, and keeps the progress
    /// window and the cancelled state that the jobs and the progress window share.
    /// </summary>
    public static class RceBroker
    {
        private static string _currentFile;

        #region Progress window

        // Held as object so that this class loads where the WPF assemblies are absent.
        private static object _progressBar;

        public static RceBrokerProgressBar RCEProgressBar
        {
            get => (RceBrokerProgressBar)_progressBar;
            private set => _progressBar = value;
        }

        public static bool ProgressBarExists => _progressBar != null;

        public static bool ProgressBarVisible { get; set; }

        /// <summary>Set when the window is closed because the broker task has ended.</summary>
        public static bool CloseProgressBarForBrokerTaskComplete { get; set; }

        public static bool IsCancelled { get; set; }

        /// <summary>Creates the progress window for the current file and shows it when visible.</summary>
        public static void DisplayProgressBar(bool show)
        {
            CloseProgressBarForBrokerTaskComplete = false;
            if (RCEProgressBar == null)
                RCEProgressBar = new RceBrokerProgressBar(_currentFile ?? string.Empty);
            if (show && ProgressBarVisible)
                RCEProgressBar.Show();
        }

        public static void CloseProgressBar()
        {
            RceBrokerProgressBar progressBar = RCEProgressBar;
            RCEProgressBar = null;
            if (progressBar != null)
                progressBar.Dispatcher.Invoke(new Action(progressBar.Close));
        }

        /// <summary>Top left corner of the visible progress window, in screen coordinates.</summary>
        public static bool GetProgressScreenCoordinates(ref int x, ref int y)
        {
            RceBrokerProgressBar progressBar = RCEProgressBar;
            if (progressBar == null || !ProgressBarVisible)
                return false;
            x = (int)progressBar.Left;
            y = (int)progressBar.Top;
            return true;
        }

        #endregion

        #region Engine host processes

        /// <summary>Running processes of the engine's host executable.</summary>
        public static Process[] HostProcesses =>
            BrokerInitializationInfo.HostExe == null
                ? new Process[0]
                : Process.GetProcessesByName(Path.GetFileNameWithoutExtension(BrokerInitializationInfo.HostExe));

        public static int GetRceHostCounts()
        {
            return HostProcesses.Length;
        }

        #endregion

        #region Jobs

        /// <summary>Asks the running broker, if any, to cancel.</summary>
        public static void AbortActiveJob()
        {
            BackgroundBroker.Instance?.CancelAsync();
        }

        /// <summary>Waits for the running broker, if any, to end.</summary>
        public static void WaitBrokersToComplete()
        {
            BackgroundBroker.Instance?.Wait();
        }

        /// <summary>
        /// Ends the engine: the running job is cancelled when asked, the broker waited for, and the
        /// host processes killed, so the next job starts a new host.
        /// </summary>
        public static void Shutdown(bool abortActiveJob)
        {
            if (abortActiveJob)
                AbortActiveJob();
            WaitBrokersToComplete();

            foreach (Process hostProcess in HostProcesses)
            {
                try
                {
                    hostProcess.Kill();
                    hostProcess.WaitForExit();
                }
                catch
                {
                }
            }
        }

        /// <summary>Starts the jobs after an INIT on a new background broker.</summary>
        private static BackgroundBroker Start(params BrokerProcess[] jobs)
        {
            if (!BrokerInitializationInfo.IsInitialized)
                throw new RceBrokerException("Broker is not initialized.");

            WaitBrokersToComplete();
            IsCancelled = false;

            List<BrokerProcess> brokers = new List<BrokerProcess> { new BrokerInitProcess() };
            brokers.AddRange(jobs);

            BackgroundBroker broker = new BackgroundBroker(brokers);
            broker.RunWorkerAsync();
            return broker;
        }

        /// <summary>
        /// Opens the file, reports its statistics and creates the view that shows every element;
        /// waits for the end when asked.
        /// </summary>
        public static BackgroundBroker Get3DViews(string fileName, bool wait)
        {
            _currentFile = fileName;
            BrokerOpenProcess openProcess = new BrokerOpenProcess(fileName);
            BackgroundBroker broker = Start(openProcess, new BrokerInfoProcess(fileName, openProcess), new BrokerCreateEverythingView(fileName));
            if (wait)
                broker.Wait();
            return broker;
        }

        /// <summary>
        /// Renders a view of the file to a JPG, leaving out the given categories; the window's
        /// cancel button ends it.
        /// </summary>
        public static BrokerResult CreateImage(string rvtFile, string jpgFile, int viewId, ExcludedCategories excludedCategories, bool blocking)
        {
            _currentFile = rvtFile;
            TempFolder tempFolder = new TempFolder(true);
            string xml = Path.Combine(tempFolder.Location, "Excluded.xml");
            File.WriteAllText(xml, XmlStringSerializer.ToXmlString(excludedCategories ?? new ExcludedCategories()));

            BackgroundBroker broker = Start(new BrokerWithProgressBarProcess(new[] { "IMAGE", rvtFile, viewId.ToString(), jpgFile, xml }));
            if (!blocking)
                return null;

            using (tempFolder)
                return broker.Wait();
        }

        /// <summary>Asks the engine to close the file; waits for it when asked.</summary>
        public static BrokerResult CloseRevitFile(string rvtFile, bool wait)
        {
            BackgroundBroker broker = Start(new BrokerCloseProcess(rvtFile));
            return wait ? broker.Wait() : null;
        }

        /// <summary>Versions of the engine and of its translator; null when the engine fails.</summary>
        public static TranslationInfo ExtractRevitVersions()
        {
            using (TempFolder tempFolder = new TempFolder(true))
            {
                string xml = Path.Combine(tempFolder.Location, "Version.xml");
                BrokerResult result = Start(new BrokerVersionProcess(xml)).Wait();
                if (result.Cancelled || result.HasError || !File.Exists(xml))
                    return null;
                return XmlStringSerializer.FromXmlString<TranslationInfo>(File.ReadAllText(xml));
            }
        }

        /// <summary>
        /// Writes the versions of the client beside those of the engine next to the exchange file
        /// (as "file.xml"), where the translator reads them.
        /// </summary>
        public static void CreateTranslationInfo(string brivalinFile, int clientVersion, int brivalinVersion, int asmVersion)
        {
            TranslationInfo info = ExtractRevitVersions() ?? new TranslationInfo();
            info.ClientVersion = clientVersion;
            info.ClientBrivalinVersion = brivalinVersion;
            info.ClientAsmVersion = asmVersion;
            File.WriteAllText(brivalinFile + ".xml", XmlStringSerializer.ToXmlString(info));
        }

        #endregion
    }
}
