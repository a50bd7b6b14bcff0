// Stand-in for the host CAD program's Interop helpers (native status to managed exception): not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public static class Interop
    {
        /// <summary>Throws the host's exception for a native status other than OK (0).</summary>
        public static void Check(int returnValue)
        {
            if (returnValue != (int)ErrorStatus.OK) ThrowExceptionForErrorStatus(returnValue);
        }

        public static void ThrowExceptionForErrorStatus(int errorStatus)
        {
            throw new Exception((ErrorStatus)errorStatus);
        }

        /// <summary>Whether disposing the wrapper deletes what it wraps.</summary>
        public static void SetAutoDelete(DisposableWrapper wrapper, bool autoDelete)
        {
            if (wrapper != null) wrapper.AutoDelete = autoDelete;
        }
    }
}
