/*
 * Runs a list of broker processes one after another on a BackgroundWorker thread. Their output
 * becomes progress text and collected warnings, and their error output becomes a failure result.
 * The constructor registers the object as the single Instance, and the caller then uses
 * RunWorkerAsync followed by Wait or CancelAsync. OnDoWork starts each task, polls it until it
 * exits or cancellation is requested, and lets the task build its BrokerResult in OnExit. Result,
 * Progress and the worker calls share one lock because the worker thread and callers on other
 * threads touch them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows;

namespace RceBrokerUtils
{
    public class BackgroundBroker
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly IEnumerable<BrokerProcess> _brokerTasks;
        /// <summary>
        /// Only the Instance setter and Shutdown write this, so a non-null value means a broker was
        /// created and not yet shut down.
        /// </summary>
        private static BackgroundBroker _instance;
        private string _progress;
        private BrokerResult _result;

        /// <summary>
        /// Each warning block from task output becomes one entry, even when it spans several lines.
        /// </summary>
        public List<string> RevitWarnings { get; } = new List<string>();

        /// <summary>
        /// True from a line holding the Warning start tag until the line holding its end tag, so
        /// continuation lines are appended to the last warning instead of being parsed as progress.
        /// </summary>
        private bool _insideWarning;

        /// <summary>
        /// Emptied before each task, so errors never carry over into the next task.
        /// </summary>
        private readonly ErrorCollection _brokerErrors = new ErrorCollection();

        public BackgroundBroker(IEnumerable<BrokerProcess> brokers)
        {
            // A null list is rejected before Instance is set, so a failed construction does not
            // block later brokers.
            _brokerTasks = brokers ?? throw new ArgumentNullException(nameof(brokers));

            // Throws RceBrokerException while an earlier broker is not shut down; this happens
            // before the worker exists, so nothing is left to dispose.
            Instance = this;
            
            // CancelAsync and ReportProgress throw InvalidOperationException unless these two
            // flags are set.
            _backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true,
            };
            
            _backgroundWorker.DoWork += OnDoWork;
            _backgroundWorker.ProgressChanged += OnProgressChanged;
            _backgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        public static BackgroundBroker Instance
        {
            get => _instance;
            private set {
                if (_instance != null)
                    throw new RceBrokerException("Broker is already running. Cannot start new instance now.");
                _instance = value;
            }
        }

        private readonly object _lock = new object();

        public void RunWorkerAsync()
        {
            lock (_lock)
            {
                // BackgroundWorker throws InvalidOperationException when it is already busy, so a
                // second call during a run fails rather than starting a second pass.
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public void CancelAsync()
        {
            lock (_lock)
            {
                // Only sets a flag; OnDoWork sees it at its next 100 ms poll and stores the
                // cancelled Result.
                _backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Polls every 200 ms until OnDoWork stores a Result, cancelled and failed ones included,
        /// then calls Shutdown so a new broker can be created.
        /// </summary>
        public BrokerResult Wait()
        {
            while (Result == null)
            {
                Thread.Sleep(200);
            }

            BrokerResult brokerResult = Result;
            Shutdown();
            return brokerResult;
        }

        public string Progress
        {
            get
            {
                lock (_lock)
                {
                    return _progress;
                }
            }
            private set
            {
                lock (_lock)
                {
                    _progress = value;
                }
            }
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Both ReportProgress calls pass a string, so UserState is set here; only the text is
            // kept and the percentage is ignored.
            Progress = e.UserState.ToString();

            if (RceBroker.ProgressBarExists)
                ShowProgress();
        }

        // Kept apart from OnProgressChanged so that method runs where WPF is absent (Mono) while
        // no progress window exists.
        private void ShowProgress()
        {
            // The label is set through the dispatcher because the window belongs to the UI thread;
            // the window is checked again inside the delegate, which runs later.
            if (Application.Current.Dispatcher != null)
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (RceBroker.RCEProgressBar != null)
                        RceBroker.RCEProgressBar.WorkLabel = Progress;
                }));
        }

        public BrokerResult Result
        {
            get
            {
                lock (_lock)
                {
                    return _result;
                }
            }
            private set
            {
                lock (_lock)
                {
                    _result = value;
                }
            }
        }

        /// <summary>
        /// Lines inside a warning block go to RevitWarnings, lines ending in a percentage become
        /// numeric progress, and all other lines become progress text with -1. For example,
        /// 'Loading: views: 42%' reports 42 with the label 'Loading: views', while 'Saving' reports
        /// -1 with the label 'Saving'.
        /// </summary>
        private void OnBrokerOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            string output = e.Data;

            if (!string.IsNullOrEmpty(output))
            {
                // Lines that are not valid Base64 pass through unchanged.
                output = TryDecode(output);

                if (_insideWarning)
                {
                    // Without an end tag the block stays open; text after the last end tag on the
                    // closing line is dropped.
                    _insideWarning = !HasEndWarning(ref output);
                    PatchLastWarning(output);
                }
                else
                {
                    // Text before the start tag is dropped; if the end tag is on the same line,
                    // the warning is complete at once.
                    _insideWarning = HasWarning(ref output);
                    if (_insideWarning)
                    {
                        _insideWarning = !HasEndWarning(ref output);
                        AddWarning(output);
                    }
                    else
                    {
                        string[] tokens = output.Split(':');
                        if (tokens.Length > 0)
                        {
                            string section = tokens[tokens.Length - 1].Trim();
                            // Only the part before the first percent sign is parsed, so '42% done'
                            // gives 42; a non-numeric part falls through to the -1 report.
                            int index = section.IndexOf('%');
                            if (index >= 0)
                            {
                                section = section.Substring(0, index);
                                if (int.TryParse(section, out int progress))
                                {
                                    string what = string.Join(":", tokens, 0, tokens.Length - 1);
                                    _backgroundWorker.ReportProgress(progress, what);
                                    return;
                                }
                            }
                        }

                        _backgroundWorker.ReportProgress(-1, output);
                    }
                }
            }
        }

        private void AddWarning(string output)
        {
            RevitWarnings.Add(output);
        }

        private void PatchLastWarning(string output)
        {
            // A continuation line with no earlier warning starts a new entry.
            if (RevitWarnings.Count == 0)
            {
                AddWarning(output);
            }
            else
            {
                RevitWarnings[RevitWarnings.Count - 1] += output;
            }
        }

        private static bool HasEndWarning(ref string output)
        {
            int index = output.LastIndexOf("</Warning>", StringComparison.Ordinal);
            if (index < 0) return false;
            output = output.Substring(0, index);
            return true;
        }

        private static bool HasWarning(ref string output)
        {
            int index = output.IndexOf("<Warning>", StringComparison.Ordinal);
            if (index < 0) return false;
            output = output.Substring(index + "<Warning>".Length);
            return true;
        }

        private static string TryDecode(string output)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(output);
                return Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                return output;
            }
        }

        /// <summary>
        /// Each non-empty error line is traced and queued, and any queued entry makes the current
        /// task fail once it exits.
        /// </summary>
        private void OnBrokerErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            string error = e.Data;
            if (!string.IsNullOrEmpty(error))
            {
                error = TryDecode(error);
                Trace.WriteLine("BROKER: " + error);
                _brokerErrors.Enqueue(error);
            }
        }

        /// <summary>
        /// OnDoWork also calls this only to discard what is queued.
        /// </summary>
        private string ExtractAndClearErrors()
        {
            return _brokerErrors.Clear();
        }

        /// <summary>
        /// Tasks run in order; cancellation, or a task that ends with queued errors, stops the loop
        /// before any later task starts. When every task succeeds, Result is the last task's OnExit
        /// value.
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared so that Wait keeps blocking until this pass stores its outcome.
            Result = null;
            BrokerResult result = null;

            foreach (BrokerProcess brokerTask in _brokerTasks)
            {
                ExtractAndClearErrors();
                
                // The task is disposed when this block ends, on cancellation and exceptions too;
                // OnExit runs after that.
                using (brokerTask)
                {
                    // Handlers are attached before Start so that early lines are not missed.
                    if (brokerTask.ConsumeBrokerOutput)
                        brokerTask.OutputDataReceived += OnBrokerOutputDataReceived;

                    if (brokerTask.ConsumeBrokerErrors)
                        brokerTask.ErrorDataReceived += OnBrokerErrorDataReceived;

                    try
                    {
                        // Runs before the process starts, so a task can create folders or record
                        // start times that its command or OnExit relies on.
                        brokerTask.OnStarting();

                        brokerTask.Start();

                        brokerTask.BeginOutputReadLine();
                        brokerTask.BeginErrorReadLine();

                        for (; ; )
                        {
                            // On cancellation the task's processes are destroyed, and OnExit and
                            // the remaining tasks are skipped.
                            if (_backgroundWorker.CancellationPending)
                            {
                                Result = BrokerResult.FromCancelled;
                                e.Cancel = true;
                                brokerTask.SelfDestroy();
                                return;
                            }

                            if (brokerTask.HasExited)
                            {
                                // Waits for the output and error lines still on their way.
                                brokerTask.WaitForExit();
                                break;
                            }

                            brokerTask.WaitForExit(100);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Start and polling failures are queued as errors, so they become an
                        // exception Result below instead of escaping the worker.
                        _brokerErrors.Enqueue("Background worker: '" + ex.Message + "'");
                    }
                }

                // OnExit receives the error queue, so a task can report errors before the count is
                // checked.
                result = brokerTask.OnExit(_brokerErrors);

                if (_brokerErrors.Count > 0)
                {
                    RceBrokerException exception = new RceBrokerException(ExtractAndClearErrors());
                    Result = BrokerResult.FromException(exception);
                    return;
                }
            }

            Result = result;
        }

        /// <summary>
        /// Wait calls this after reading Result; it releases the worker and clears the singleton
        /// directly, since the Instance setter would throw.
        /// </summary>
        public void Shutdown()
        {
            _backgroundWorker?.Dispose();
            _instance = null;
        }
    }
}
