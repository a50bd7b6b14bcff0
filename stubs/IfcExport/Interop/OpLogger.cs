// Stand-in for the host IFC export module's OpLogger: not the real host.
using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Logs an export object's faults to the application log.</summary>
    public static class OpLogger
    {
        public static void LogAppException(OpObjectBase obj, Exception ex) => AppLogger.LogException(ex);
        public static void LogAppError(OpObjectBase obj, string msg) => AppLogger.LogError(msg);
        public static void LogAppWarning(OpObjectBase obj, string msg) => AppLogger.LogWarning(msg);
    }
}
