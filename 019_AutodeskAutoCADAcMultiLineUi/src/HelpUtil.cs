using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// A utility class for invoking help with multiline commands
  /// </summary>
  internal class HelpUtil
  {
    /// <summary>
    /// These strings are passed to InvokeHelp as topic IDs and must match the help system's topic
    /// names.
    /// </summary>
    private const string MLEDIT_HELP_TOPIC = "multiline_edit_tools_dialog";
    private const string MLSTYLE_HELP_TOPIC = "multiline_styles_dialog";
    private const string MLSTYLELOAD_HELP_TOPIC = "load_multiline_styles_dialog";
    private const string MLSTYLEMODIFY_HELP_TOPIC = "NewMultilineStyleDialog";
    private const string MLSTYLENEW_HELP_TOPIC = "CreateNewMultilineStyleDialog";

    /// <summary>
    /// Invokes help for the mline edit dialog
    /// </summary>
    public static void InvokeMleditHelp()
    {
      // A null first argument passes no help file, so only the topic name is given.
      Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, MLEDIT_HELP_TOPIC);
    }

    /// <summary>
    /// Invokes help for the mline style dialog
    /// </summary>
    public static void InvokeMlstyleHelp()
    {
      Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, MLSTYLE_HELP_TOPIC);
    }
    
    /// <summary>
    /// Invokes help for the load mline styles dialog.
    /// </summary>
    public static void InvokeMlstyleLoadHelp()
    {
      Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, MLSTYLELOAD_HELP_TOPIC);
    }
    
    /// <summary>
    /// Invokes help for the new mline style dialog.
    /// </summary>
    public static void InvokeMlstyleNewHelp()
    {
      Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, MLSTYLENEW_HELP_TOPIC);
    }
    
    /// <summary>
    /// Invokes help for the multiline modify dialog
    /// </summary>
    public static void InvokeMlstyleModifyHelp()
    {
      Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, MLSTYLEMODIFY_HELP_TOPIC);
    }
  }
}
