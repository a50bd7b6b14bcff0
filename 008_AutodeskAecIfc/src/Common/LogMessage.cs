/*
 * Holds one log entry, made of a severity, a source, a host name, the message text and a time,
 * with the time kept internally as a tick count.
 */
using System;
namespace Autodesk.Aec.Ifc.Common;

// ============================================================================
/// <summary>
/// Single log entry. Refer LogSeverity class for the severity levels
/// </summary>
/// ============================================================================
[Serializable]
public class LogMessage
{
    private LogSeverity.SeverityLevel m_enuSeverity;
    private string m_strSource;
    private string m_strHostName;
    private string m_strMessage;
    /// <summary>
    /// Ticks only: TimeStamp rebuilds the DateTime from this value, so the original DateTimeKind
    /// comes back as Unspecified; the parameterless constructor leaves it at 0, which reads back as
    /// DateTime.MinValue.
    /// </summary>
    private long m_lngDateTime;

    /// <summary>
    /// Leaves every string null and the severity at eDebug, the enum's zero value.
    /// </summary>
    public LogMessage()
    {
    }
    public LogMessage(LogSeverity.SeverityLevel enuSeverity,
                          string strSource,
                          string strHostName,
                          string strMessage,
                          DateTime objMsgTime)
    {
        m_enuSeverity = enuSeverity;
        m_strSource = strSource;
        m_strHostName = strHostName;
        m_strMessage = strMessage;
        m_lngDateTime = objMsgTime.Ticks;
    }

    public LogSeverity.SeverityLevel Severity
    {
        get { return m_enuSeverity; }
        set { m_enuSeverity = value; }
    }

    public string Source
    {
        get { return m_strSource; }
        set { m_strSource = value; }
    }

    public string HostName
    {
        get { return m_strHostName; }
        set { m_strHostName = value; }
    }

    public string Message
    {
        get { return m_strMessage; }
        set { m_strMessage = value; }
    }

    public DateTime TimeStamp
    {
        get { return new DateTime(m_lngDateTime); }
        set { m_lngDateTime = value.Ticks; }
    }

}
