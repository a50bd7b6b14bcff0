/*
 * Defines the ordered severity levels and maps each one to a fixed-width label that the loggers
 * use in their line formats.
 */
using System.Collections;

namespace Autodesk.Aec.Ifc.Common;

// ============================================================================
/// <summary>
/// Severity level constraints before logging into file. Lowest level is Debug.
/// </summary>
/// ============================================================================
public class LogSeverity
{
    /// <summary>
    /// Declaration order gives the integer values eDebug 0 through eNotDefined 4, which
    /// AppLogger.LogException compares numerically, so reordering changes filtering.
    /// </summary>
    public enum SeverityLevel { eDebug, eInfo, eWarning, eError, eNotDefined };

    private const string c_strERR = "Error";
    private const string c_strWRN = "Warn ";
    private const string c_strINF = "Info ";
    private const string c_strDBG = "Debug";
    private const string c_strNDF = "     ";

    /// <summary>
    /// The static initializer calls GetSeverities while this field is still null, so the table is
    /// filled once, at that point.
    /// </summary>
    private static IDictionary s_colSeverities = GetSeverities();

    private static IDictionary GetSeverities()
    {
        if(s_colSeverities == null)
        {
            s_colSeverities = new Hashtable();
            s_colSeverities.Add(SeverityLevel.eDebug, c_strDBG);
            s_colSeverities.Add(SeverityLevel.eInfo, c_strINF);
            s_colSeverities.Add(SeverityLevel.eWarning, c_strWRN);
            s_colSeverities.Add(SeverityLevel.eError, c_strERR);
            s_colSeverities.Add(SeverityLevel.eNotDefined, c_strNDF);
        }
        return s_colSeverities;
    }

    private LogSeverity() { }

    public static string GetSeverityString(SeverityLevel enuSeverity)
    {
        // A value outside the five members finds no key, so the cast yields null and the Length
        // check throws.
        string strToReturn = (string)GetSeverities()[enuSeverity];
        if(strToReturn.Length == 0)
            strToReturn = "Undefined";
        return strToReturn;
    }

}
