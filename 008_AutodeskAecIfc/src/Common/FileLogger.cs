/*
 * Buffers log entries in a list and appends them as text lines to the file at FullPathLogFileName.
 * Because the stack limit is zero, each LogMessage call adds one entry and at once writes and
 * clears the list, opening and closing the file per entry. File lines carry only the source, the
 * severity label and the message, not the host or the time. CreateFile prepares the file for
 * StartLogging and AppendLogAtBOF. Errors throughout are written to Trace instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace Autodesk.Aec.Ifc.Common;

// ================================================
//This is not thread safe under multiple threads. - can cause garbled output
// and it will open & closes the log file every time it
// writes to it.
// ================================================
public class FileLogger : IAppLogger, IAppFileLogger
{
    /// <summary>
    /// With 0, Count &gt; c_MAX_STACK_COUNT holds after the first Add, so messages are written one
    /// at a time, never batched.
    /// </summary>
    private const int c_MAX_STACK_COUNT = 0;

    /// <summary>
    /// Created in Setup; between LogMessage calls it is empty, because DumpMessageStack always
    /// clears it.
    /// </summary>
    private List<LogMessage> m_LogMessageList;

    private string m_fullPathLogFile = string.Empty;
    public string FullPathLogFileName
    {
        get { return m_fullPathLogFile; }
        // Null is stored as empty; with an empty path every append throws inside DumpMessageStack,
        // is traced, and the entries are discarded.
        set { m_fullPathLogFile = value ?? string.Empty; }
    }

    public FileLogger()
    {
        Setup();
    }

    private void CreateFile(string sPath, bool bClean)
    {
        FileStream fstream = null;

        try
        {
            // Clean mode deletes the file (no error if it is absent) and recreates it empty;
            // otherwise an existing file and its contents are kept.
            if(bClean)
            {
                File.Delete(sPath);
                fstream = File.Create(sPath);
            }
            else
            {
                // check existence of file
                if(!File.Exists(sPath))
                {
                    fstream = File.Create(sPath);
                }
            }
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
        finally
        {
            // Only a handle from File.Create needs closing, so the flush, close and forced
            // collection run only when a file was created.
            if(fstream != null)
            {
                fstream.Flush();
                fstream.Close();
                fstream = null;
                GC.Collect();
            }
        }

    }

    private void Setup()
    {
        m_LogMessageList = new List<LogMessage>();
    }

    private string DoWriteToString(LogSeverity.SeverityLevel enuSeverity,
                            string strSource,
                            string strHostName,
                            string strMessage,
                            DateTime objTimeStamp)
    {
        try
        {
            StringBuilder sbFlatMessage = new StringBuilder();

            // Produces " [source:Warn ]message"; the host name and timestamp are accepted but not
            // written.
            sbFlatMessage.Append(" [");
            sbFlatMessage.Append(strSource);
            sbFlatMessage.Append(":");
            sbFlatMessage.Append(LogSeverity.GetSeverityString(enuSeverity));
            sbFlatMessage.Append("]");
            sbFlatMessage.Append(strMessage);
            return sbFlatMessage.ToString();
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
        return string.Empty;
    }
    private void DoWriteDebug(LogSeverity.SeverityLevel enuSeverity,
                              string strSource,
                              string strHostName,
                              string strMessage,
                              DateTime objTimeStamp)
    {
        try
        {
            StringBuilder sbFlatMessage = new StringBuilder();

            sbFlatMessage.Append(" [");
            sbFlatMessage.Append(strSource);
            sbFlatMessage.Append(":");
            sbFlatMessage.Append(LogSeverity.GetSeverityString(enuSeverity));
            sbFlatMessage.Append("]");
            sbFlatMessage.Append(strMessage);
            sbFlatMessage = null;
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Inserting [x, y] at 0 into [a, b, c]: the array grows to 5, a..c shift to [_, _, a, b, c],
    /// and x, y fill the gap, giving [x, y, a, b, c]. A linenumber past the end, or a null lines
    /// array, raises inside the try and is only traced.
    /// </summary>
    private void InsertLinesToTextFile(string filename, string[] lines, int linenumber)
    {
        try
        {
            if(filename == null)
                throw new ArgumentNullException("filename");
            // An empty lines array returns before the file is read, so the file is not rewritten.
            if(lines.Length == 0)
                return;

            // read the original file to an array
            var orig = File.ReadAllLines(filename);

            // get the number of lines in the original file
            var origLineCount = orig.Length;

            // check your limits
            if(linenumber < 0 || linenumber > origLineCount)
                throw new ArgumentOutOfRangeException("linenumber");

            // get the number of lines you're adding
            var addCount = lines.Length;

            // resize the original array
            Array.Resize(ref orig, origLineCount + addCount);

            // move all items from the "insert" position, down to make room for the new lines
            Array.Copy(orig, linenumber, orig, linenumber + addCount, origLineCount - linenumber);

            // insert the new lines
            lines.CopyTo(orig, linenumber);

            // write the new file!
            File.WriteAllLines(filename, orig);
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
    }

    // ================================================
    //IAppLogger implementation
    // ================================================
    public void LogMessage(LogMessage objMessage)
    {
        try
        {
            DoWriteDebug(objMessage.Severity,
                                   objMessage.Source,
                                   objMessage.HostName,
                                   objMessage.Message,
                                   objMessage.TimeStamp);
            m_LogMessageList.Add(objMessage);

            // Add then dump: the entry reaches the file before LogMessage returns, and a failed
            // write still clears it.
            if(m_LogMessageList.Count > c_MAX_STACK_COUNT)
            {
                DumpMessageStack();
            }
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
    }

    // ================================================
    //IAppFileLogger implementation
    // ================================================
    public int GetMessageStackCount()
    {
        return m_LogMessageList.Count;
    }
    // ================================================
    //IAppFileLogger implementation
    // ================================================
    public int GetMessageStackWarningCount()
    {
        int iWarning = 0;
        try
        {
            // Counts only the eWarning entries currently buffered, so after LogMessage has
            // returned this is normally 0.
            for(int iIndex = 0; iIndex < m_LogMessageList.Count; iIndex++)
            {
                if(m_LogMessageList[iIndex].Severity == LogSeverity.SeverityLevel.eWarning)
                    iWarning++;
            }
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
        return iWarning;
    }
    // ================================================
    //IAppFileLogger implementation
    // ================================================
    public void ClearMessageStack()
    {
        try
        {
            m_LogMessageList.Clear();
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
    }
    // ================================================
    //IAppFileLogger implementation
    // ================================================
    public void DumpMessageStack()
    {
        try
        {
            foreach(LogMessage objMessage in m_LogMessageList)
            {
                string strMessage = DoWriteToString(objMessage.Severity,
                                                   objMessage.Source,
                                                   objMessage.HostName,
                                                   objMessage.Message,
                                                   objMessage.TimeStamp);
                strMessage += System.Environment.NewLine;
                File.AppendAllText(this.FullPathLogFileName, strMessage);
            }
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
        finally
        {
            // Clearing in finally drops all buffered entries even if the write stopped partway, so
            // none is written twice.
            ClearMessageStack();
        }
    }
    // ================================================
    //IAppFileLogger implementation
    // ================================================
    public void StartLogging(bool bAppend)
    {
        try
        {
            // bAppend true keeps an existing file; false truncates it by deleting and recreating
            // it.
            CreateFile(FullPathLogFileName, !bAppend);
        }
        catch(Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
        finally
        {
            // Any buffered entries are discarded, not written, when logging starts.
            ClearMessageStack();
        }
    }
    /// <summary>
    /// Inserts the given lines at the beginning of the log file
    /// </summary>
    /// <param name="arrString">lines to insert</param>
    public void AppendLogAtBOF(string[] arrString)
    {
        // Ensures the file exists so that ReadAllLines in the insert does not fail on a missing
        // file; the given lines then go before all existing lines.
        CreateFile(this.FullPathLogFileName, false);
        this.InsertLinesToTextFile(this.FullPathLogFileName, arrString, 0);
    }
}
