namespace Autodesk.Aec.Ifc.Common;

// ================================================
// Faceless interface as base
// Each class deriving from this interface can manage
// its own log file
// ================================================
public interface IAppFileLogger
{
    /// <summary>
    /// AppLogger reaches these members by casting its logger to this interface.
    /// </summary>
    int GetMessageStackCount();
    int GetMessageStackWarningCount();
    void DumpMessageStack();
    void ClearMessageStack();
    void StartLogging(bool bAppend);
    void AppendLogAtBOF(string[] arrString);// Append given string(s) at the BOF
}
