/*
 * Runs the OPEN command with Base64 progress output, which BackgroundBroker decodes, and asks for
 * that output to be consumed.
 */
using System;

namespace RceBrokerUtils
{
    public class BrokerOpenProcess : BrokerProcess
    {
        /// <summary>
        /// Read by BrokerInfoProcess to time the whole open.
        /// </summary>
        internal DateTime _startTime;

        public BrokerOpenProcess(string fileName) : 
            base(new [] { "OPEN", fileName, "/PROGRESS=base64" })
        {
        }

        public override bool ConsumeBrokerOutput => true;

        public override void OnStarting()
        {
            _startTime = DateTime.Now;
        }

        /// <summary>
        /// Reports only failures; success is reported by BrokerInfoProcess together with document
        /// statistics.
        /// </summary>
        public override BrokerResult OnExit(ErrorCollection errors)
        {
            string openErrors = errors.Peek(";");
            if (!string.IsNullOrEmpty(openErrors))
                PRIRORIOUtils.ReportOpen(DateTime.Now - _startTime, null, openErrors);

            return BrokerResult.FromResult(true);
        }
    }
}
