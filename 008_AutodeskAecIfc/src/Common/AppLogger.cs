/*
 * Routes application logging through static methods that build a LogMessage stamped with the
 * app-domain name, machine name and current time. Each message goes to one lazily created
 * FileLogger. Severity filtering happens here, against the static SeverityLevel, before the logger
 * sees the message. Message-stack and file-setup calls reach the same logger through
 * IAppFileLogger, but only after GetLogger has run. SetLogFile supplies the file path and can
 * divert full exception text to a separate file with the errlog extension.
 */
using System.IO;
using System;
using System.Text;
using System.Diagnostics;

namespace Autodesk.Aec.Ifc.Common;

// ============================================================================
/// <summary>
/// Wrapper for logging interface. Default logger: FileLogger
/// </summary>
// ============================================================================
public class AppLogger
{
    /// <summary>
    /// Stays false until GetLogger first creates the logger; the stack-query methods test it before
    /// calling GetLogger, so before any logging they return 0 or do nothing.
    /// </summary>
    private static bool m_bUseMessageStack = false;
    public static bool EnhancedLogFlag { get { return m_logFlag; } set { m_logFlag = value; } }

    /// <summary>
    /// Minimum severity that passes the filters below; it defaults to eDebug, so everything passes
    /// until it is raised.
    /// </summary>
    public static LogSeverity.SeverityLevel SeverityLevel { get { return m_severityLevel; } set { m_severityLevel = value; } }

    private static LogSeverity.SeverityLevel m_severityLevel = LogSeverity.SeverityLevel.eDebug;

    private static bool m_logFlag = true;

    /// <summary>
    /// Only GetLogger assigns this, and only with a FileLogger, so the FileLogger and
    /// IAppFileLogger casts below find that logger.
    /// </summary>
    private static IAppLogger? m_LoggerImp = null;

    /// <summary>
    /// Set by SetLogFile; when true, LogException writes the full exception text to the errlog file
    /// instead of adding the stack trace to the logged message.
    /// </summary>
    private static bool m_bUseExceptionLog = false;

    private AppLogger() { }

    /// <summary>
    /// Creates the FileLogger on first call and marks the message stack usable; every logging
    /// method goes through here.
    /// </summary>
    private static IAppLogger GetLogger()
    {
        if(m_LoggerImp == null)
        {
            m_bUseMessageStack = true;
            m_LoggerImp = new FileLogger();
        }
        return m_LoggerImp;
    }

    // -------------------------------------------
    // Get only the local file name from the stack
    // trace lines that match the following format:
    // @"C:\work\longName.cpp:line 1245"
    // -------------------------------------------
    static private string GetCompressedStackTrace(Exception ex)
    {
        string orig = ex.StackTrace ?? string.Empty;
        StringBuilder sb = new StringBuilder();
        string[] lines = orig.Split(new string[] { Environment.NewLine },
        StringSplitOptions.None);
        for(var l = 0; l < lines.Length; l++)
        {
            string line = lines[l];
            // startIndex points just past " in "; when that text is missing, IndexOf gives -1,
            // startIndex becomes 3, and the line is kept as it is.
            int startIndex = line.IndexOf(" in ", StringComparison.Ordinal) + 4;
            int finalIndex = startIndex < 4 ? -1 : line.IndexOf(":line ", startIndex, StringComparison.Ordinal);
            string newLine = line;
            if(finalIndex - startIndex > 0)
            {
                string longFileName = line.Substring(startIndex, finalIndex - startIndex);
                string shortFileName = System.IO.Path.GetFileName(longFileName);
                newLine = line.Replace(longFileName, shortFileName);
            }
            sb.Append(newLine);
            // Rejoins the lines with no newline after the last one.
            if(l != lines.Length - 1)
                sb.Append(Environment.NewLine);
        }
        return sb.ToString();
    }

    public static void LogException(Exception ex) { LogException(ex, LogSeverity.SeverityLevel.eError); }

    public static void LogException(Exception ex, LogSeverity.SeverityLevel severity)
    {
        // Drops the exception when its severity ranks below the configured level by enum order:
        // level eWarning (2) skips eInfo (1) but logs eError (3).
        if((int)AppLogger.m_severityLevel > (int)severity) { return; }
        StringBuilder sbMsg = new StringBuilder();
        sbMsg.Append(ex.Message);

        if(m_bUseExceptionLog)
        {
            // --------------------------------------------------------
            //If so configured, log exceptions separately
            // Users don't need to see a long stack trace in the event logger
            // but there's no guarantee AppLogger is configured to do this.
            // We'll try to write it to a file as well, that we can count
            // on (assuming enough permissions)
            // --------------------------------------------------------
            try
            {                
                string msg = Environment.NewLine + ex.ToString() + Environment.NewLine;
                // ex.ToString() carries the type, the message, inner exceptions and the full stack
                // trace; any failure to append, including an empty log path, is swallowed, and the
                // short message is still logged below.
                File.AppendAllText(GetExceptionLogFilePath(), msg);
            }
            catch
            {
                // Send to logger and give up if this doesn't work.
            }
        }
        else
        {
            // Without the separate file, the compressed stack trace follows the message on a new
            // line.
            sbMsg.Append(Environment.NewLine);
            // Add complete call stack to the log message also
            sbMsg.Append(GetCompressedStackTrace(ex));
        }

        LogMessage objMessage = new LogMessage(severity,
            AppDomain.CurrentDomain.FriendlyName,
            Environment.MachineName,
            sbMsg.ToString(),
            DateTime.Now);

        // Write to standard logger.
        AppLogger.GetLogger().LogMessage(objMessage);

        sbMsg = null;
    }

    public static void LogError(string strMsg)
    {
        LogMessage objMessage = new LogMessage(LogSeverity.SeverityLevel.eError,
            AppDomain.CurrentDomain.FriendlyName,
            Environment.MachineName,
            strMsg,
            DateTime.Now);
        AppLogger.GetLogger().LogMessage(objMessage);
    }

    public static void LogWarning(string strMsg)
    {
        // Only level eError suppresses warnings here; eNotDefined still lets them through, unlike
        // the ordered comparison in LogException.
        if(m_severityLevel == LogSeverity.SeverityLevel.eError) { return; }
        LogMessage objMessage = new LogMessage(LogSeverity.SeverityLevel.eWarning,
            AppDomain.CurrentDomain.FriendlyName,
            Environment.MachineName,
            strMsg,
            DateTime.Now);
        AppLogger.GetLogger().LogMessage(objMessage);
    }

    public static void LogInfo(string strMsg)
    {
        // Info passes unless the level is eError or eWarning, so eNotDefined does not suppress it.
        if(m_severityLevel == LogSeverity.SeverityLevel.eError || m_severityLevel == LogSeverity.SeverityLevel.eWarning) { return; }

        LogMessage objMessage = new LogMessage(LogSeverity.SeverityLevel.eInfo,
            AppDomain.CurrentDomain.FriendlyName,
            Environment.MachineName,
            strMsg,
            DateTime.Now);
        AppLogger.GetLogger().LogMessage(objMessage);
    }

    public static void LogDebug()
    {
    }

    public static void LogDebug(string strMsg)
    {
    }

    public static void Log(string strMsg)
    {
        LogMessage objMessage = new LogMessage(LogSeverity.SeverityLevel.eNotDefined,
            AppDomain.CurrentDomain.FriendlyName,
            Environment.MachineName,
            strMsg,
            DateTime.Now);
        AppLogger.GetLogger().LogMessage(objMessage);
    }

    public static int GetMessageStackCount()
    {
        if(m_bUseMessageStack)
        {
            IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
            return appFileLogger.GetMessageStackCount();
        }
        return 0;
    }

    public static int GetMessageStackWarningCount()
    {
        if(m_bUseMessageStack)
        {
            IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
            return appFileLogger.GetMessageStackWarningCount();
        }
        return 0;
    }

    public static void ClearMessageStack()
    {
        if(m_bUseMessageStack)
        {
            IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
            appFileLogger.ClearMessageStack();
        }
    }

    public static void DumpMessageStack()
    {
        if(m_bUseMessageStack)
        {
            IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
            appFileLogger.DumpMessageStack();
        }
    }

    // ================================================
    /// <summary>
    /// Starts logging on a recreated (empty) log file
    /// </summary>
    // ================================================
    public static void startEmptyLogging()
    {
        // GetLogger runs before the flag test, so this works even as the first logging call;
        // StartLogging(false) truncates the file.
        IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
        if(m_bUseMessageStack)
        {
            appFileLogger.StartLogging(false);
        }
    }

    public static void StartLogging()
    {
        // Also creates the logger first; StartLogging(true) creates the file only if it is missing
        // and keeps existing content.
        IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
        if(m_bUseMessageStack)
        {
            appFileLogger.StartLogging(true);
        }
    }

    public static void AppendLogAtBOF(string[] arrString)
    {
        // Unlike the start methods, this does nothing until the logger exists.
        if(m_bUseMessageStack)
        {
            IAppFileLogger appFileLogger = AppLogger.GetLogger() as IAppFileLogger;
            appFileLogger.AppendLogAtBOF(arrString);
        }
    }

    // ================================================
    /// <summary>
    /// Enables changing the filepath for logfile at RUNTIME
    /// </summary>
    // ================================================
    public static void SetLogFile(string strFullPathLogFile, bool logExceptionsSeparately = false)
    {
        // The new path is used on the next dump, which follows every logged message; the
        // exception-log flag is reset on each call and defaults to off.
        FileLogger? logger = AppLogger.GetLogger() as FileLogger;

        if(logger != null)
        {
            logger.FullPathLogFileName = strFullPathLogFile;
        }
        m_bUseExceptionLog = logExceptionsSeparately;
    }

    /// <summary>
    /// Report the currently configured log file path, if the current logger is file based.
    /// </summary>
    /// <returns></returns>
    public static string? GetLogFilePath()
    {
        FileLogger? logger = AppLogger.GetLogger() as FileLogger;

        if (logger != null)
        {
            return logger.FullPathLogFileName;
        }

        return null;
    }

    /// <summary>
    /// The path to the particular set of logfiles to which exception logs will be written
    /// (if that feature is on.) Null if no logger is configured.
    /// </summary>
    public static string? GetExceptionLogFilePath()
    {
        string? logFile = GetLogFilePath();

        // Returns the main path unchanged when the separate log is off or no path is set;
        // otherwise it swaps the extension, so ifc.log becomes ifc.errlog.
        if (!m_bUseExceptionLog || String.IsNullOrEmpty(logFile))
        {
            return logFile;
        }

        return Path.ChangeExtension(logFile, "errlog");
    }

}
