using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.AcViewTransitionsUi
{
    /// <summary>
    /// The command that shows the view transitions options dialog. Its resources hold the dialog's
    /// messages (invalidfps).
    /// </summary>
    public class Commands
    {
        [CommandMethod("VIEWTRANSITIONS", CommandFlags.Modal)]
        public void ViewTransitionsCmd()
        {
            using (OptionsForm dialog = new OptionsForm())
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(null, dialog);
            }
        }
    }
}
