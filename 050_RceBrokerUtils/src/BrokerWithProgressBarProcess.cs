/*
 * Runs any given broker command line and, on exit, hides the progress window through the WPF
 * dispatcher when one exists.
 */
using System.Diagnostics;
using System.Windows;

namespace RceBrokerUtils
{
    public class BrokerWithProgressBarProcess : BrokerProcess
    {
        public BrokerWithProgressBarProcess(string[] commandLine) : base(commandLine)
        { }

        public override void OnStarting()
        {

        }

        public override BrokerResult OnExit(ErrorCollection errors)
        {
            if (!RceBroker.ProgressBarExists || RceBroker.RCEProgressBar == null)
                return BrokerResult.Empty;

            HideProgressBar();
            return BrokerResult.Empty;
        }

        // Kept apart from OnExit so that method runs where WPF is absent (Mono) while no progress
        // window exists.
        private static void HideProgressBar()
        {
            if (Application.Current.Dispatcher != null)
                Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    RceBroker.RCEProgressBar.Hide();
                }));
        }

        /// <summary>
        /// After the base cleanup, kills only the first entry of HostProcesses and waits for it to
        /// exit. Failures, such as the host having already exited, are ignored.
        /// </summary>
        public override void SelfDestroy()
        {
            base.SelfDestroy();

            Process[] hostProcesses = RceBroker.HostProcesses;
            if (hostProcesses?.Length > 0)
            {
                try
                {
                    Process hostProcess = hostProcesses[0];
                    hostProcess.Kill();
                    hostProcess.WaitForExit();
                }
                catch
                {
                }
            }
        }
    }
}
