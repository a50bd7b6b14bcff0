namespace Autodesk.Aec.Ifc.Common
{
  /// <summary>
  /// A pure file monitor.
  /// </summary>   
  public interface IAppFileLogger
  {
    /// <summary>
    /// Counts the messages waiting on the stack; warnings have their own count below.
    /// </summary>
    int GetMessageStackCount();
    int GetMessageStackWarningCount();
    void ClearMessageStack();
    void DumpMessageStack();
    /// <param name="bAppend"> Whether to append to log file or overwrite.
    void StartLogging(bool bAppend);
    /// <summary>
    /// Writes these lines at the beginning of the log file instead of appending them.
    /// </summary>
    void AppendLogAtBOF(string[] arrString);
  }

}
