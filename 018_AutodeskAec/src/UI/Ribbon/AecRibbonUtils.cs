using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.Aec.UI.Ribbon
{
    /// <summary>
    /// Helpers of the ribbon's handlers.
    /// </summary>
    internal static class AecRibbonUtils
    {
        /// <summary>
        /// The active drawing's current (pickfirst) selection; null when there is no drawing or
        /// nothing is selected.
        /// </summary>
        public static ObjectIdCollection getCurrentSelectionSet()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return null;
            PromptSelectionResult result = doc.Editor.SelectImplied();
            if (result.Status != PromptStatus.OK || result.Value == null)
                return null;
            return new ObjectIdCollection(result.Value.GetObjectIds());
        }
    }
}
