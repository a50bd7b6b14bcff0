// Stand-in for the host's table of built-in task dialogs: not the real host. Each id names one dialog of the
// host's dialog source; TaskDialog.CreateFromFile builds it from the entry here.
namespace Autodesk.AutoCAD.Internal
{
    public static class AcadTaskDialogs
    {
        public const int RecoverAllWarning = 1;

        public static string Source() => "host task dialogs";

        public static string ScaleListResetScaleList => "ScaleListResetScaleList";

        /// <summary>Title, instruction, buttons (id, text), default button of a dialog id; null if unknown.</summary>
        internal static object[] Find(int id)
        {
            switch (id)
            {
                case RecoverAllWarning:
                    return new object[] { "Recover All", "The drawing and all of its references will be recovered and saved over the originals.",
                        new[] { "1001", "Continue", "1002", "Cancel" }, 1001 };
            }
            return null;
        }
    }
}
