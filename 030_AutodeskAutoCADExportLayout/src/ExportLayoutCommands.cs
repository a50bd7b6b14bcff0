using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// The command that starts the engine: exports the current layout to the model space of a new
    /// drawing and saves that drawing under the name typed.
    /// </summary>
    public sealed class ExportLayoutCommands
    {
        [CommandMethod("EXPORTLAYOUT", CommandFlags.NoTileMode)]
        public void ExportLayout()
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptResult fileName = ed.GetString("\nFile name of the new drawing: ");
            if (fileName.Status != PromptStatus.OK || fileName.StringResult.Length == 0)
            {
                return;
            }
            ObjectId layoutId = LayoutManager.Current.GetLayoutId(LayoutManager.Current.CurrentLayout);
            Engine.Instance().ProgressBarDescription = "Exporting layout...";
            using (Database target = Engine.Instance().ExportLayout(layoutId))
            {
                if (target == null)
                {
                    ed.WriteMessage("\nThe layout was not exported: " + Engine.Instance().EngineStatus);
                    return;
                }
                target.SaveAs(fileName.StringResult, DwgVersion.Current);
            }
            ed.WriteMessage("\nLayout exported to " + fileName.StringResult + ".");
        }
    }
}
