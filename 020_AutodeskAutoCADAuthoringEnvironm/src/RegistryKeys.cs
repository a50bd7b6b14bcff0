/*
 * Groups three static name strings so callers share one spelling of each key.
 */
using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    internal class RegistryKeys
    {
        public static string Dialogs = "Dialogs";
        public static string DialogRectangle = "DialogRectangle";
        public static string ColumnWidths = "ColumnWidths";
    }
}
