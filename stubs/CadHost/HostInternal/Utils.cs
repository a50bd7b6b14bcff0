// Stand-in for the host's internal utilities: not the real host. The recover flags decide how
// DocumentCollection.Open opens a drawing (recover requested: audit, and write the .adt log if AUDITCTL=1).
namespace Autodesk.AutoCAD.Internal
{
    public static class Utils
    {
        internal static bool RecoverAllMode { get; private set; }
        internal static bool RecoverRequestedMode { get; private set; }

        public static void SetRecoverAllMode(bool mode) => RecoverAllMode = mode;
        public static void SetRecoverRequestedMode(bool mode) => RecoverRequestedMode = mode;
    }
}
