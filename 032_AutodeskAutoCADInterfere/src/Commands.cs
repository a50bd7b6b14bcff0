using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.Interfere
{
  public class Commands
  {
    #region Internal methods

    [CommandMethod("InterfereCommand", "INTERFERE",
                   "INTERFERE", CommandFlags.NoPaperSpace, "INTERFERE")]
    public static void DoIt()
    {
      // Disposing the application object ends its work even if the command throws.
      using (InterfereApplication interfereApp = new InterfereApplication()) {
        // Check if current environment is a command line.
        // If this flag is on, that means current environment
        // is in the command line.
        Document doc = Autodesk.AutoCAD.ApplicationServices
                       .Core.Application.DocumentManager
                       .MdiActiveDocument;
        Editor ed = doc.Editor;
        // The dialog form runs only when the editor is not using the command line interface.
        bool bCLI = ed.UseCommandLineInterface;

        interfereApp.InterfereCommand(bCLI);
      }
    }

    [CommandMethod("InterfereCommand", "-INTERFERE",
                   "-INTERFERE", CommandFlags.NoPaperSpace, "-INTERFERE")]
    public static void DashDoIt()
    {
      using (InterfereApplication interfereApp = new InterfereApplication()) {
        // The dash form always runs at the command line, so scripts never get a dialog.
        interfereApp.InterfereCommand(true);
      }
    }
    #endregion Internal methods

    private Commands()
    { }
  }//End of class Commands
}
