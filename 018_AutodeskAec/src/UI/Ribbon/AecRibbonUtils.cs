using System.Collections.Generic;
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
        /// The in-place editors the ribbon tells apart; SpecialDefaults stands for any other.
        /// </summary>
        public enum EditorNameID
        {
            SpecialDefaults = 0,
        }

        /// <summary>
        /// In-place editor class name to its ID; filled by InitEditorNameIDDict.
        /// </summary>
        public static Dictionary<string, EditorNameID> EditorNameIDDict { get; private set; } = new Dictionary<string, EditorNameID>();

        /// <summary>
        /// The editor in in-place edit mode, as last looked up (AecRibbonServices.UpdateCachedEditorNameID).
        /// </summary>
        public static EditorNameID CachedEditorNameID { get; set; } = EditorNameID.SpecialDefaults;

        /// <summary>
        /// Starts the dictionary afresh. The editor class names the ribbon tells apart are not in this tree,
        /// so every editor maps to SpecialDefaults.
        /// </summary>
        public static void InitEditorNameIDDict()
        {
            EditorNameIDDict = new Dictionary<string, EditorNameID>();
        }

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

        /// <summary>
        /// Reads the roof/floor line edits applied in place to the wall or slab: false when there are none.
        /// Otherwise the last edit (the short path of all applied) sets the flags: Add Step gives
        /// false/false, Remove true/true, Add Gable true/false, Reverse false/true.
        /// </summary>
        public static bool getEditingOperationData(ObjectId id, ref bool isAddGableOrStep, ref bool isReverseOrRemove)
        {
            string operations = null;
            using (Transaction trans = id.Database.TransactionManager.StartOpenCloseTransaction())
            {
                DBObject obj = trans.GetObject(id, OpenMode.ForRead, false);
                if (obj is Autodesk.Aec.Arch.DatabaseServices.Wall wall)
                    operations = wall.RoofLineEditOperations;
                else if (obj is Autodesk.Aec.Arch.DatabaseServices.SlabBase slab)
                    operations = slab.RoofLineEditOperations;
            }
            if (string.IsNullOrEmpty(operations))
                return false;
            string[] applied = operations.Split(',');
            string last = applied[applied.Length - 1].Trim();
            isAddGableOrStep = last == "AddGable" || last == "Remove";
            isReverseOrRemove = last == "Reverse" || last == "Remove";
            return true;
        }

        /// <summary>
        /// Sends a command macro to the document (the active one when doc is null). With replaceNewLine,
        /// each "\n" written in the macro text becomes a real line end (Enter).
        /// </summary>
        public static void SendStringToExecute(string macro, bool activate, bool wrapUpInactiveDoc, bool echoCommand, bool replaceNewLine, Document doc)
        {
            if (doc == null)
                doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null || string.IsNullOrEmpty(macro))
                return;
            if (replaceNewLine)
                macro = macro.Replace("\\n", "\n");
            doc.SendStringToExecute(macro, activate, wrapUpInactiveDoc, echoCommand);
        }
    }
}
