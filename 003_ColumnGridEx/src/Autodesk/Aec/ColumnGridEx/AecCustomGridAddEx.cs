/*
 * Adds and edits column grids through a configuration dialog and interactive placement. Adding
 * shows the settings dialog once. It then builds, places and relabels a new grid from that
 * configuration on each pass, until the placement prompt returns a status other than OK. Editing
 * first asks for one column grid and opens it for write. It loads the grid's settings and label
 * overrides into the dialog, then writes the edited lines, attributes and labels back to the same
 * object in one transaction.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.Aec.Structural.Runtime;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.ColumnGridEx.CustomColumnGridCreate.GridLine;
using Autodesk.Aec.ColumnGridEx.CustomColumnGridCreate.UIElements;

using Autodesk.Aec.ColumnGridEx.CustomColumnGridCreate;

using System.Windows.Forms;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Aec.ColumnGridEx
{
    /// <summary>
    /// (Modified) Add Custom Column Grid
    /// </summary>
    class AecCustomGridAddEx
    {
        /// <summary>
        /// Add custom column grid
        /// </summary>
        public static void AddColumnGrid()
        {
            GridConfigureForm customColumnGridConfigForm = new GridConfigureForm(false);
            if (customColumnGridConfigForm.ShowDialogAcad() == System.Windows.Forms.DialogResult.OK)
            {
                // Every pass reuses the same CurrentConfig, so several grids with identical
                // settings can be placed without reopening the dialog.
                while (true)
                {
                    ColumnGrid customColumnGrid = customColumnGridConfigForm.CurrentConfig.CreateColumnGridByConfiguration();
                    CustomColumnGridCreateEx customGridAddEx = new CustomColumnGridCreateEx(customColumnGrid, customColumnGridConfigForm.CurrentConfig);
                    PromptStatus ret = CustomColumnGridCreateEx.DoItWithKeyWord(customGridAddEx);

                    // A cancelled or otherwise non-OK placement ends the loop before any
                    // transaction starts, so that grid gets no label regeneration.
                    if (ret != PromptStatus.OK) break;
                    Transaction tr = AcadApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();
                    try
                    {
                        ObjectId ColumnGridId = customColumnGrid.ObjectId;
                        // The grid is reopened by its ObjectId so that the label update works on
                        // an instance open for write in this transaction.
                        customColumnGrid = (ColumnGrid)tr.GetObject(ColumnGridId, OpenMode.ForWrite);
                        AecCustomGridLabelEx.RegenerateAllLabels(
                            GridCustomColumnEx.CreateFrom(customColumnGrid),
                            customColumnGridConfigForm.CurrentConfig.CustomSetting,
                            false,
                            true,
                            true,
                            false
                        );
                        tr.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // A labeling failure rolls back this transaction and prints the message on
                        // the command line. Because ret is still OK, the loop goes on to the next
                        // placement.
                        tr.Abort();
                        Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
                        ed.WriteMessage("\n" + ex.Message + "\n");
                    }
                    if (ret != PromptStatus.OK) break;
                }
            }
        }

        /// <summary>
        /// Modify column grid
        /// </summary>
        public static void ModifyColumnGrid()
        {
            ObjectId ColumnGridId = new ObjectId();
            PromptStatus ret;
            while (true)
            {
                // Statuses other than OK and Cancel repeat the selection prompt instead of
                // leaving.
                ret = DBUtils.PromptToSelectSingleGridByType(ref ColumnGridId, GridSelectType.ColumnGrid);
                if (ret == PromptStatus.OK) break;
                if (ret == PromptStatus.Cancel) return;
            }

            Transaction tr = AcadApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();
            try
            {
                ColumnGrid column = (ColumnGrid)tr.GetObject(ColumnGridId, OpenMode.ForWrite, false);
                GridCustomColumnEx customColumn = GridCustomColumnEx.CreateFrom(column);
                GridConfigureForm gridConfigForm = new GridConfigureForm(true);
                GridConfiguration gridCfg = gridConfigForm.GetConfigFrom(column, true);
                // If the configuration does not implement IGridEditable, nothing is edited and the
                // transaction still commits.
                IGridEditable gridEditableParam = gridCfg as IGridEditable;
                // Bubble info is collected once and shared by the X and Y label lookups below.
                Dictionary<int, List<LabelOnNodeInfo>> bubbleInfo = AecCustomGridLabelEx.GetAllBubblesInfoOnGrid(customColumn.Grid);

                if (null != gridEditableParam)
                {
                    gridEditableParam.ArbitraryLabelsOfXDirection = AecCustomGridLabelEx.GetArbitraryLabelOnVerticalSegments(customColumn, bubbleInfo);
                    gridEditableParam.ArbitraryLabelsOfYDirection = AecCustomGridLabelEx.GetArbitraryLabelOnHorizontalSegments(customColumn, bubbleInfo);

                    // Closing the dialog without OK leaves the grid as it was, though the
                    // transaction still commits.
                    if (DialogResult.OK == gridConfigForm.ShowEdit(gridCfg))
                    {
                        gridCfg.UpdateGridLines(customColumn);
                        gridCfg.UpdateGridAttributes(customColumn);
                        // X-direction overrides, read from vertical segments, go in with true.
                        // Y-direction overrides, read from horizontal segments, go in with false.
                        AecCustomGridLabelEx.RegenerateAllLabels(customColumn, gridEditableParam.ArbitraryLabelsOfXDirection, true);
                        AecCustomGridLabelEx.RegenerateAllLabels(customColumn, gridEditableParam.ArbitraryLabelsOfYDirection, false);
                    }
                }

                tr.Commit();
            }
            catch (System.Exception)
            {
                // The edit is rolled back without any message to the user.
                tr.Abort();
            }
        }
    }
}
