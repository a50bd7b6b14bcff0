using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// This class handles the user interface for mlines.  
  /// It implements the following commands:
  ///    MLSTYLE, MLEDIT.
  /// </summary>
  public class Commands
  {
    /// <summary>
    /// A public default constructor.
    /// </summary>
    public Commands()
    {
      // A null filename is handed to the first MLSTYLE dialog.
      currentMlnFilename_ = null;
    }

    /// <summary>
    /// Implements the MLSTYLE command which displays the MlineStyleForm for the end user.
    /// </summary>
    [CommandMethod("MlinesUICommands", "MLSTYLE", "mlstyle", CommandFlags.Modal)]
    public void MLStyleCmd()
    {
      using (MlineStyleForm dialog = new MlineStyleForm())
      {
        // The filename is set before Initialize, so the dialog can start from the file loaded last
        // time.
        dialog.CurrentMlnFilename = currentMlnFilename_;
        dialog.Initialize();

        Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(null, dialog);
        // Kept across MLSTYLE calls on this instance, so the next dialog opens with the same file.
        currentMlnFilename_ = dialog.CurrentMlnFilename;  // it might have changed
      }
    }

    /// <summary>
    /// Implements the MLEDIT command which displays the MlineEditForm for the end user.
    /// </summary>
    [CommandMethod("MlinesUICommands", "MLEDIT", "mledit", CommandFlags.Modal)]
    public void MLEditCmd()
    {
      using (MlineEditForm dialog = new MlineEditForm())
      {
        Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(null, dialog);

        // The selection is read after the dialog closes and always passed on, including when the
        // user cancels.
        MlinesMgdServices.CommandCode selection = dialog.Selection;

        // process the user's selection in unmanaged code and do the
        // actual edit of the mline.
        MlinesMgdServices.ProcessMlEditCommand(selection);
      }
    }

    #region Private fields

    // The filename of the currently loaded .mln file
    //
    private string currentMlnFilename_;

    #endregion
  }
}
