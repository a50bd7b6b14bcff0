/*
 * Formats each log entry into one line and sends it to System.Diagnostics.Trace without touching
 * the registered listeners, so output goes wherever Trace already writes.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace Autodesk.Aec.Ifc.Common;

public class DebugLogger : IAppLogger
{
    private void Setup()
    {
    }

    private void DoWrite(LogSeverity.SeverityLevel enuSeverity,
                       string strSource,
                       string strHostName,
                       string strMessage,
                       DateTime objTimeStamp)
    {
        StringBuilder sbFlatMessage = new StringBuilder();

        // Same layout as the console logger but with a leading space, as in "
        // [host:source:timestamp:Info ]message".
        sbFlatMessage.Append(" [");
        sbFlatMessage.Append(strHostName);
        sbFlatMessage.Append(":");
        sbFlatMessage.Append(strSource);
        sbFlatMessage.Append(":");
        sbFlatMessage.Append(objTimeStamp.ToString());
        sbFlatMessage.Append(":");
        sbFlatMessage.Append(LogSeverity.GetSeverityString(enuSeverity));
        sbFlatMessage.Append("]");
        sbFlatMessage.Append(strMessage);

        Trace.WriteLine(sbFlatMessage.ToString());
    }

    public DebugLogger()
    {
        Setup();
    }

    // ================================================
    //IAppLogger implementation
    // ================================================
    public void LogMessage(LogMessage objMessage)
    {
        DoWrite(objMessage.Severity,
                objMessage.Source,
                objMessage.HostName,
                objMessage.Message,
                objMessage.TimeStamp);
    }

}
