/*
 * Adds block-editor commands to AutoCAD: a lookup-table command, a settings window, and two
 * commands that open the block properties table dialog. BlookupTable takes the lookup element from
 * a single preselected object or by prompting, then hands it to the lookup dialog.
 * BLOCKPROPERTIESTABLE goes from a picked reference to its block definition, then uses
 * FindBlockPropertiesTable to find the table there. It calls ApplyRow twice: first to find the row
 * the reference already matches, then to write the chosen row back. In both table commands,
 * changes are kept only when the transaction commits after the user presses OK.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using AcAe = Autodesk.AutoCAD.Internal.DatabaseServices;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    public class Commands
    {
        /// <summary>
        /// UsePickSet lets the command read the user's preselection through SelectImplied.
        /// </summary>
        [CommandMethod("AcAeNetCommands", "BlookupTable", "BlookupTable", CommandFlags.UsePickSet, "BLOOKUPTABLE")]
        public void BlookupTable()
        {
            String strPromptMessage;
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            // A value of zero means the block editor is not open, so the command only prints a
            // message and ends.
            short blockeditor = (short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("BLOCKEDITOR");
            if (blockeditor == 0)
            {
                strPromptMessage = LocalResources.GetString("CmdNotAllowed");
                ed.WriteMessage(strPromptMessage);
                return;
            }

            strPromptMessage = LocalResources.GetString("PromptSelectLookup");

            // Initialize a PromptEntityOptions object 
            // to prompt the user for an entity selection.

            PromptEntityOptions peo = new PromptEntityOptions(strPromptMessage);
            // With AllowNone, pressing Enter returns status None, which the prompt loop treats
            // like a cancel and ends the command.
            peo.AllowNone = true;


            // A null id means no lookup element has been found yet, and it keeps the prompt loop
            // below running.
            ObjectId curBlockElement;
            curBlockElement = new ObjectId();

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            // Prompting is skipped only when exactly one object is preselected and it is a lookup
            // action; no preselection, several objects or another type fall through to the loop.
            PromptSelectionResult impliedSelection = ed.SelectImplied();
            if (impliedSelection.Status == PromptStatus.OK &&
                impliedSelection.Value.Count == 1)
            {
                using (Transaction myT = db.TransactionManager.StartTransaction())
                {
                    AcAe.BlockLookupActionEntity currentEntity = myT.GetObject(impliedSelection.Value[0].ObjectId, OpenMode.ForRead)
                        as AcAe.BlockLookupActionEntity;
                    if (currentEntity != null)
                    {
                        curBlockElement = currentEntity.Element;
                    }
                    // Only reads were done, so committing changes nothing.
                    myT.Commit();
                }
            }


            // The loop repeats until a lookup action is picked; any other entity prints an error
            // and prompts again.
            while (curBlockElement.IsNull)
            {
                // Get the entity for the lookup action
                PromptEntityResult per = ed.GetEntity(peo);
                // Return if the user presses ENTER, ESC, 
                // or cancels for another reason.
                if (per.Status != PromptStatus.OK)
                    return;

                using (Transaction myT = db.TransactionManager.StartTransaction())
                {
                    AcAe.BlockLookupActionEntity currentEntity = myT.GetObject(per.ObjectId, OpenMode.ForRead)
                                                                    as AcAe.BlockLookupActionEntity;
                    if (currentEntity != null)
                    {
                        curBlockElement = currentEntity.Element;
                        // Leaving by break disposes the transaction without a commit, which aborts
                        // it; nothing is lost because the entity was only read.
                        break;
                    }

                    strPromptMessage = LocalResources.GetString("ErrNotLookupAction");
                    ed.WriteMessage(strPromptMessage);
                    myT.Commit();
                }
            }


            if (!curBlockElement.IsNull)
                LookupDialogApplication.InvokeLookupDialog(curBlockElement);
        }


        [CommandMethod("AcAeNetCommands", "BESETTINGS", "BESETTINGS", CommandFlags.Modal, "BESETTINGS")]
        public void BESettings()
        {
            // ShowModalWindow blocks, so the command ends only when the window closes.
            var win = new BESettingsWindow();
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(win);
        }

        // The host's block-table command: in the block editor, shows the block properties table of
        // the picked parameter for editing; OK keeps the edits, Cancel drops them.
        [CommandMethod("AcAeNetCommands", "BTABLE", "BTABLE", CommandFlags.Modal, "BTABLE")]
        public void BTable()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // This is the same block-editor guard as in BlookupTable.
            if ((short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("BLOCKEDITOR") == 0)
            {
                ed.WriteMessage(LocalResources.GetString("CmdNotAllowed"));
                return;
            }

            PromptEntityResult per = ed.GetEntity(new PromptEntityOptions(LocalResources.GetString("PromptSelectBTable")));
            if (per.Status != PromptStatus.OK)
                return;

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction myT = db.TransactionManager.StartTransaction())
            {
                AcAe.BlockParameterEntity entity = myT.GetObject(per.ObjectId, OpenMode.ForRead) as AcAe.BlockParameterEntity;
                // The table is opened for write so that dialog edits land on the database object.
                // If the pick is not a parameter, or its element is not a properties table, the
                // early return disposes the transaction uncommitted.
                AcAe.BlockPropertiesTable table = entity == null ? null : myT.GetObject(entity.Element, OpenMode.ForWrite) as AcAe.BlockPropertiesTable;
                if (table == null)
                {
                    ed.WriteMessage(LocalResources.GetString("ErrNotBTable"));
                    return;
                }

                BlockPropertiesTableDialog dlg = new BlockPropertiesTableDialog(table, true, -1, true);
                // Any answer other than OK disposes the transaction without a commit, which aborts
                // every change the dialog made to the table.
                if (Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalDialog(dlg) == System.Windows.Forms.DialogResult.OK)
                    myT.Commit();
            }
        }

        // The block properties table of a block reference (the dialog's help topic): the user picks one of its rows,
        // with the row the reference matches now preselected, and the reference's properties take that row's values.
        [CommandMethod("AcAeNetCommands", "BLOCKPROPERTIESTABLE", "BLOCKPROPERTIESTABLE", CommandFlags.Modal, "BLOCKPROPERTIESTABLE")]
        public void BlockPropertiesTable()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptEntityResult per = ed.GetEntity(new PromptEntityOptions(LocalResources.GetString("PromptSelectBlockReference")));
            if (per.Status != PromptStatus.OK)
                return;

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction myT = db.TransactionManager.StartTransaction())
            {
                // The reference is opened for write because ApplyRow may set its dynamic
                // properties later.
                BlockReference blockRef = myT.GetObject(per.ObjectId, OpenMode.ForWrite) as BlockReference;
                // DynamicBlockTableRecord leads to the dynamic block definition, where the table
                // is stored, and not to the reference's own block record.
                AcAe.BlockPropertiesTable table = blockRef == null ? null : FindBlockPropertiesTable(myT, blockRef.DynamicBlockTableRecord);
                if (table == null)
                {
                    ed.WriteMessage(LocalResources.GetString("ErrNoBTable"));
                    return;
                }

                int activeRow = -1;
                // The first matching row is preselected, and the activeRow < 0 test stops the scan
                // there: if rows 0 and 2 both match, activeRow becomes 0. If no row matches, it
                // stays -1.
                for (int row = 0; row < table.Rows.Count && activeRow < 0; row++)
                    if (ApplyRow(table, row, blockRef, false)) activeRow = row;

                BlockPropertiesTableDialog dlg = new BlockPropertiesTableDialog(table, false, activeRow, false);
                // The row is applied only when OK is pressed and a row is chosen; a negative index
                // applies nothing and leaves the transaction uncommitted.
                if (Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalDialog(dlg) == System.Windows.Forms.DialogResult.OK && dlg.ActiveRowIndex >= 0)
                {
                    ApplyRow(table, dlg.ActiveRowIndex, blockRef, true);
                    myT.Commit();
                }
            }
        }

        // The table in the evaluation graph of the block's enhanced-block dictionary, or null.
        private static AcAe.BlockPropertiesTable FindBlockPropertiesTable(Transaction myT, ObjectId blockId)
        {
            // The cast gives null when the id is not a block table record.
            BlockTableRecord btr = myT.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord;
            if (btr == null || btr.ExtensionDictionary.IsNull)
                return null;
            DBDictionary dict = (DBDictionary)myT.GetObject(btr.ExtensionDictionary, OpenMode.ForRead);
            // The graph is stored under the ACAD_ENHANCEDBLOCK key; a missing key or an object of
            // another type gives null.
            AcAe.EvalGraph graph = dict.Contains("ACAD_ENHANCEDBLOCK") ? myT.GetObject(dict.GetAt("ACAD_ENHANCEDBLOCK"), OpenMode.ForRead) as AcAe.EvalGraph : null;
            if (graph == null)
                return null;
            // The first node that is a properties table is returned, so the order from GetAllNodes
            // decides which one wins if there are several.
            foreach (uint nodeId in graph.GetAllNodes())
            {
                AcAe.BlockPropertiesTable table = graph.GetNode(nodeId, OpenMode.ForRead, myT) as AcAe.BlockPropertiesTable;
                if (table != null)
                    return table;
            }
            return null;
        }

        // Sets (apply) or compares (returns whether every property named by a column holds the row's value) the
        // reference's properties with a row's values; an empty cell leaves its property as it is.
        private static bool ApplyRow(AcAe.BlockPropertiesTable table, int row, BlockReference blockRef, bool apply)
        {
            // Because matches starts true, a row whose cells are all empty counts as matching the
            // reference.
            bool matches = true;
            for (int col = 0; col < table.Columns.Count; col++)
            {
                // Only the first TypedValue of a cell is used.
                TypedValue[] values = table.Rows[row][col].AsArray();
                if (values.Length == 0)
                    continue;
                // The column's parameter is disposed once its column has been handled.
                using (AcAe.IParameter param = table.Columns[col].Parameter)
                {
                    // Every property whose name equals the parameter's name is set or compared; if
                    // no property has that name, nothing changes and the column does not count
                    // against a match.
                    foreach (DynamicBlockReferenceProperty prop in blockRef.DynamicBlockReferencePropertyCollection)
                    {
                        if (prop.PropertyName != param.Name)
                            continue;
                        if (apply)
                            prop.Value = values[0].Value;
                        else if (Convert.ToString(prop.Value, System.Globalization.CultureInfo.InvariantCulture) != Convert.ToString(values[0].Value, System.Globalization.CultureInfo.InvariantCulture))
                            matches = false;
                    }
                }
            }
            // In apply mode the caller ignores this result.
            return matches;
        }
    }
}
