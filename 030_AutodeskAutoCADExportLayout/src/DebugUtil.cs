using System.Diagnostics;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Checks a condition the engine expects to hold: returns it, and reports a failed one on the
    /// debug output (with the message, if any) so callers can bail out tolerantly.
    /// </summary>
    internal static class DebugUtil
    {
        internal static bool Verify(bool condition)
        {
            return Verify(condition, null);
        }

        internal static bool Verify(bool condition, string message)
        {
            if (!condition)
            {
                Debug.WriteLine("ExportLayout: verify failed" + (message == null ? "" : ": " + message));
            }
            return condition;
        }
    }
}
