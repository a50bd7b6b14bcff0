/*
 * Severity levels that Logger maps onto Serilog's calls.
 */
namespace CollaborationUtils
{
    public enum LogType
    {
        Information,
        Warning,
        Error
    }
}
