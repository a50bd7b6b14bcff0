using System;

namespace Autodesk.AutoCAD.DwgIndx
{
    public static class Utility
    {
        /// <summary>Exceptions that mean the run was stopped on purpose, not that it failed.</summary>
        public static bool IgnoreException(Exception e) => e is OperationCanceledException || e is System.Threading.ThreadAbortException;
    }
}
