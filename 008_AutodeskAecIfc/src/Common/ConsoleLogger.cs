/*
 * Writes each log entry as one line through System.Diagnostics.Trace. On construction it replaces
 * the first registered trace listener with one bound to Console.Out.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace Autodesk.Aec.Ifc.Common;

// ================================================
//This is not thread safe under multiple threads. - can cause garbled output
// ================================================
// This logger should be used just utility. meaning you should not
// rely on this this logger permenantly, just as hacking, troubleshooting, ...
public class ConsoleLogger : IAppLogger
{

    private TraceListener m_objListener;

    private void Setup()
    {
        m_objListener = new TextWriterTraceListener(Console.Out);
        // Trace.Listeners is process-wide: RemoveAt(0) takes out whichever listener is first and
        // throws if none is registered, and each further ConsoleLogger removes another listener
        // and adds one more console writer.
        Trace.Listeners.RemoveAt(0);
        Trace.Listeners.Add(m_objListener);
    }

    private void DoWrite(LogSeverity.SeverityLevel enuSeverity,
                       string strSource,
                       string strHostName,
                       string strMessage,
                       DateTime objTimeStamp)
    {
        StringBuilder sbFlatMessage = new StringBuilder();

        // Produces lines such as [host:source:timestamp:Warn ]message, with the label padded to
        // five characters and no space before the message.
        sbFlatMessage.Append("[");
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

        sbFlatMessage = null;
    }


    public ConsoleLogger()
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
