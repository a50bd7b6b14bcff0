/*
 * Runs the INFO command, which writes document statistics to Info.xml in a temporary folder, then
 * reports the document open together with those statistics.
 */
using System.IO;

namespace RceBrokerUtils
{
    public class BrokerInfoProcess : BrokerProcess
    {
        private BrokerOpenProcess OpenProcess { get; }

        private TempFolder _tempFolder;

        private readonly string _xml;

        public BrokerInfoProcess(string fileName, BrokerOpenProcess openProcess) : base(null)
        {
            OpenProcess = openProcess;
            _tempFolder = new TempFolder(false);
            _xml = Path.Combine(_tempFolder.Location, "Info.xml");
            // Set after the base call because the XML path depends on the folder chosen above.
            CommandLine = new[] { "INFO", fileName, _xml };
        }

        public override void OnStarting()
        {
            _tempFolder.Create();
        }

        /// <summary>
        /// A missing file skips the report. Elapsed time counts from OpenProcess's start, so that
        /// process must have started first. The folder is disposed either way.
        /// </summary>
        public override BrokerResult OnExit(ErrorCollection errors)
        {
            string xmlInfo = File.Exists(_xml) ? File.ReadAllText(_xml) : null;

            if (xmlInfo != null)
            {
                RevitDocumentStatistics statistics = XmlStringSerializer.FromXmlString<RevitDocumentStatistics>(xmlInfo);
                PRIRORIOUtils.ReportOpen(System.DateTime.Now - OpenProcess._startTime, statistics, null);
            }
            
            using (_tempFolder)
            {
                _tempFolder = null;
            }

            return BrokerResult.FromResult(true);
        }
    }
}
