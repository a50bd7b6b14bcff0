/*
 * Runs the INIT command with the installation path, current process id and resolved locale, and
 * reports initialization timing afterwards.
 */
using System;

namespace RceBrokerUtils
{
    public class BrokerInitProcess : BrokerProcess
    {
        public BrokerInitProcess() : 
            base(new[]
            { 
                "INIT", 
                BrokerInitializationInfo.RcePath, 
                string.Format("/PID={0}", BrokerInitializationInfo.ProcessId),
                string.Format("/LANGUAGE={0}", BrokerInitializationInfo.Locale)
            })
        {
        }

        private int _beforeCount;
        private DateTime _startTime;

        /// <summary>
        /// Records the host count and the start time just before the process starts.
        /// </summary>
        public override void OnStarting()
        {
            _beforeCount = RceBroker.GetRceHostCounts();
            _startTime = DateTime.Now;
        }

        /// <summary>
        /// Queued errors are reported as a failed initialization. Without errors, success is
        /// reported only when the host count changed, for example from 0 to 1; equal counts report
        /// nothing.
        /// </summary>
        public override BrokerResult OnExit(ErrorCollection errors)
        {
            string readyErrors = errors.Peek(";");
            if (!string.IsNullOrEmpty(readyErrors))
            {
                PRIRORIOUtils.ReportRceInit(DateTime.Now - _startTime, readyErrors);
            }
            else
            {
                int afterCount = RceBroker.GetRceHostCounts();

                if (afterCount != _beforeCount)
                    PRIRORIOUtils.ReportRceInit(DateTime.Now - _startTime, null);
            }

            return BrokerResult.FromResult(true);
        }
    }
}
