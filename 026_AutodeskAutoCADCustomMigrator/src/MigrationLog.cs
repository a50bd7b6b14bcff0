namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// The log a ProfileMigrator writes to: text lines go to the caller's ITxtLog, XML elements
    /// to the caller's IXmlLog; a log the caller did not hand in drops what is sent to it.
    /// </summary>
    public class MigrationLog : ITxtLog, IXmlLog
    {
        private readonly ITxtLog _txtLog;
        private readonly IXmlLog _xmlLog;

        public MigrationLog(ITxtLog txtLog, IXmlLog xmlLog)
        {
            _txtLog = txtLog;
            _xmlLog = xmlLog;
        }

        public void Log2File(string sLine)
        {
            if (_txtLog != null)
                _txtLog.Log2File(sLine);
        }

        public void LogXMLStartSection(LogSection section)
        {
            if (_xmlLog != null)
                _xmlLog.LogXMLStartSection(section);
        }

        public void LogXMLEndSection()
        {
            if (_xmlLog != null)
                _xmlLog.LogXMLEndSection();
        }

        public void LogXMLElement(LogOperation operation, LogCategory category, string message)
        {
            if (_xmlLog != null)
                _xmlLog.LogXMLElement(operation, category, message);
        }
    }
}
