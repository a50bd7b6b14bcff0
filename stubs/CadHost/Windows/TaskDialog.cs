// Stand-in for the host's task dialog: not the real host. It keeps the shared defaults and the
// shared dictionary of hideable-dialog settings.
using System.Drawing;
using Autodesk.Internal.Windows;

namespace Autodesk.Windows
{
    public class TaskDialog
    {
        public static string DefaultWindowTitle { get; set; }

        public static Icon DefaultWindowIcon { get; set; }

        public static HideableDialogSettingsDictionary HideableDialogSettingsDictionary { get; } = new HideableDialogSettingsDictionary();
    }
}
