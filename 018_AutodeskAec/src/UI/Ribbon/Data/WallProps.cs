/*
 * Keeps the dropdowns of the wall ribbon tab's split buttons in step with the drawing each time
 * one of them opens. When the tab activates, WallTab_ActivatedEvent hooks a DropDownOpened handler
 * onto each of the five split buttons it can find. Four of these handlers read a count from the
 * selected wall or walls inside an open-close transaction. They pass that count, with the
 * split-button id, sub-button id and string-resource id, to CommonProperties.UpdateCount. The
 * fifth handler scans every wall in the active drawing for component overrides and enables or
 * disables two sub-buttons to match. Nothing is cached between calls, so every dropdown opening
 * reads the database again.
 */
using System;
using System.Windows.Controls;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using AcWnd = Autodesk.AutoCAD.Windows;
using AcCore = Autodesk.AutoCAD.ApplicationServices.Core;
using clsAppServ = Autodesk.AutoCAD.ApplicationServices;
using AcWin = Autodesk.Windows;
using TransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;


namespace Autodesk.Aec.UI.Ribbon.Data
{
    /// <summary>
    /// Holds the ribbon ids and the event handlers for the wall tab; apart from the constants it
    /// has no fields, so its handlers read everything they need from the application at the moment
    /// they run.
    /// </summary>
    public class WallProps
    {
        #region Constants

        public const string WallContextualTabId = "AECID_ContextualWallTab";

        /// <summary>
        /// Each count group is three ids used together: the public split-button id that is searched
        /// for on the tab, the private id of the sub-button whose text shows the count, and the
        /// string-resource id that UpdateCount formats with the count.
        /// </summary>
        public const string WallSweepSplitBtnId = "AECID_AecWallSweepSplitButton";
        private const string WallSweepCountBtnId = "AECID_WallSweepsEdit";
        private const string WallSweepCountStrResId = "WallSweepCountString";

        public const string WallPlanModifierSplitBtnId = "AECID_AecWallPlanModifierSplitButton";
        private const string WallPlanModifierCountBtnId = "AECID_AecPlanModifierDialog";
        private const string WallPlanModifierCountStrResId = "WallPlanModifierCountString";

        public const string WallBodyModifierSplitBtnId = "AECID_AecWallBodyModifierSplitButton";
        private const string WallBodyModifierCountBtnId = "AECID_BODYMODIFIER";
        private const string WallBodyModifierCountStrResId = "WallBodyModifierCountString";

        public const string WallInterferenceConditionSplitBtnId = "AECID_AecWallInterferenceConditionSplitButton";
        private const string WallInterferenceConditionCountBtnId = "AECID_WallInterferenceConditionsEdit";
        private const string WallInterferenceConditionCountStrResId = "WallInterferenceConditionCountString";

        /// <summary>
        /// The clean-up group has no count string: its two sub-button ids are only enabled or
        /// disabled by UpateSubButton.
        /// </summary>
        public const string WallCleanUpEIPSplitBtnId = "AECID_AecRibbonCleanUpEIPSplitButton";
        private const string WallCleanUpEIPRemoveSingleBtnId = "AECID_WallCleanupOverrideRemove";
        private const string WallCleanUpEIPRemoveAllBtnId = "AECID_WallCleanupOverrideRemoveAll";

        #endregion Constants
        #region Methods

        /// <summary>
        /// Only acts when the sender is a RibbonTab; any split button that FindItem cannot locate
        /// on that tab is skipped, so its dropdown gets no handler.
        /// </summary>
        public void WallTab_ActivatedEvent(object sender, EventArgs e)
        {
            AcWin.RibbonTab currentTab = sender as AcWin.RibbonTab;
            if (currentTab != null)
            {
                AcWin.RibbonSplitButton sweepSplitBtn = currentTab.FindItem(WallSweepSplitBtnId) as AcWin.RibbonSplitButton;
                if (sweepSplitBtn != null)
                {
                    sweepSplitBtn.DropDownOpened += WallSweepSplitBtn_DropDownOpened;
                }

                AcWin.RibbonSplitButton planModifierSplitBtn = currentTab.FindItem(WallPlanModifierSplitBtnId) as AcWin.RibbonSplitButton;
                if (planModifierSplitBtn != null)
                {
                    planModifierSplitBtn.DropDownOpened += WallPlanModifierSplitBtn_DropDownOpened;
                }

                AcWin.RibbonSplitButton bodyModifierSplitBtn = currentTab.FindItem(WallBodyModifierSplitBtnId) as AcWin.RibbonSplitButton;
                if (bodyModifierSplitBtn != null)
                {
                    bodyModifierSplitBtn.DropDownOpened += WallBodyModifierSplitBtn_DropDownOpened;
                }

                AcWin.RibbonSplitButton interferenceConditionSplitBtn = currentTab.FindItem(WallInterferenceConditionSplitBtnId) as AcWin.RibbonSplitButton;
                if (interferenceConditionSplitBtn != null)
                {
                    interferenceConditionSplitBtn.DropDownOpened += WallInterferenceConditionSplitBtn_DropDownOpened;
                }

                AcWin.RibbonSplitButton cleanUpEIPSplitBtn = currentTab.FindItem(WallCleanUpEIPSplitBtnId) as AcWin.RibbonSplitButton;
                if (cleanUpEIPSplitBtn != null)
                {
                    cleanUpEIPSplitBtn.DropDownOpened += WallCleanUpEIPSplitBtn_DropDownOpened;
                }
            }
        }

        /// <summary>
        /// Reads only the first item of the UI-bound selection. An empty selection returns before
        /// UpdateCount, so the button keeps whatever text it showed before.
        /// </summary>
        public void WallSweepSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            AcWnd.Data.Selection sel = clsAppServ.Application.UIBindings.Collections.Selection;
            if (sel.Count == 0)
            {
                return;
            }

            // Stays 0 when the first item is not an IDataItem, is not a wall, or the read throws,
            // and 0 is still passed to UpdateCount.
            int count = 0;
            AcWnd.Data.IDataItem item = sel[0] as AcWnd.Data.IDataItem;
            if (item != null)
            {
                ObjectId id = item.ObjectId;
                Database db = id.Database;
                TransactionManager tm = db.TransactionManager;

                // An open-close transaction is used only for reading here; any exception during
                // the read is caught and the transaction is aborted, leaving count at its last
                // value.
                using (Transaction trans = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        // The cast yields null for an entity of another type, so count stays 0;
                        // the arguments ask GetObject not to open erased objects or objects on
                        // locked layers.
                        using (Wall wall = trans.GetObject(id, OpenMode.ForRead, false, false) as Wall)
                        {
                            if (wall != null)
                            {
                                count = wall.WallCustomGeometrySweepCount;
                            }
                        }

                        // Nothing was modified, so Commit only ends the transaction.
                        trans.Commit();
                    }
                    catch
                    {
                        if (trans != null)
                        {
                            trans.Abort();
                        }
                    }
                }
            }

            CommonProperties.UpdateCount(WallSweepSplitBtnId, 
                                        WallSweepCountBtnId,
                                        WallSweepCountStrResId, 
                                        count);
        }

        /// <summary>
        /// Same pattern as the sweep handler, but reports the wall's plan modifier count for the
        /// first selected item.
        /// </summary>
        public void WallPlanModifierSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            AcWnd.Data.Selection sel = clsAppServ.Application.UIBindings.Collections.Selection;
            if (sel.Count == 0)
            {
                return;
            }

            int count = 0;
            AcWnd.Data.IDataItem item = sel[0] as AcWnd.Data.IDataItem;
            if (item != null)
            {
                ObjectId id = item.ObjectId;
                Database db = id.Database;
                TransactionManager tm = db.TransactionManager;

                using (Transaction trans = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        using (Wall wall = trans.GetObject(id, OpenMode.ForRead, false, false) as Wall)
                        {
                            if (wall != null)
                            {
                                count = wall.WallModifierCount;
                            }
                        }

                        trans.Commit();
                    }
                    catch
                    {
                        if (trans != null)
                        {
                            trans.Abort();
                        }
                    }
                }
            }

            CommonProperties.UpdateCount(WallPlanModifierSplitBtnId,
                                        WallPlanModifierCountBtnId,
                                        WallPlanModifierCountStrResId,
                                        count);
        }

        /// <summary>
        /// Reads every id in the current selection set, not just the first one, and reports a count
        /// only if all selected objects are walls that share the same body count. For example,
        /// counts 2 and 2 give 2, while counts 2 and 3 give -1 as soon as the second wall is read.
        /// </summary>
        public void WallBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ObjectIdCollection idcolJig = AecRibbonUtils.getCurrentSelectionSet();
            if (idcolJig == null || idcolJig.Count < 1)
            {
                return;
            }

            Document doc = AcCore.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                return;
            }

            // -1 serves both as "no wall read yet" and as "no single common value"; it is passed
            // to UpdateCount as-is when the walls disagree.
            int count = -1;
            Database db = doc.Database;
            TransactionManager tm = db.TransactionManager;

            foreach (ObjectId id in idcolJig)
            {
                using (Transaction trans = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        using (Wall wall = trans.GetObject(id, OpenMode.ForRead, false, false) as Wall)
                        {
                            // A non-wall anywhere in the selection also forces -1. The break
                            // leaves the loop through both using blocks, so this transaction is
                            // disposed without Commit.
                            if ((wall == null)
                                || ((count != -1) && (count != wall.WallCustomGeometryBodyCount)))
                            {
                                count = -1;
                                break;
                            }
                            else
                            {
                                count = wall.WallCustomGeometryBodyCount;
                            }
                        }

                        trans.Commit();
                    }
                    catch
                    {
                        // An exception on one id aborts only that id's transaction; the loop goes
                        // on to the next id with count unchanged.
                        if (trans != null)
                        {
                            trans.Abort();
                        }
                    }
                }
            }

            CommonProperties.UpdateCount(WallBodyModifierSplitBtnId,
                                        WallBodyModifierCountBtnId,
                                        WallBodyModifierCountStrResId,
                                        count);
        }

        /// <summary>
        /// Same all-walls-must-agree rule as the body-modifier handler, applied to the wall's
        /// interference count.
        /// </summary>
        public void WallInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ObjectIdCollection idcolJig = AecRibbonUtils.getCurrentSelectionSet();
            if (idcolJig == null || idcolJig.Count < 1)
            {
                return;
            }

            Document doc = AcCore.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                return;
            }

            int count = -1;
            Database db = doc.Database;
            TransactionManager tm = db.TransactionManager;

            // Each id gets its own open-close transaction, so a failure on one wall does not undo
            // the reads already done.
            foreach (ObjectId id in idcolJig)
            {
                using (Transaction trans = tm.StartOpenCloseTransaction())
                {
                    try
                    {
                        using (Wall wall = trans.GetObject(id, OpenMode.ForRead, false, false) as Wall)
                        {
                            if ((wall == null)
                                || ((count != -1) && (count != wall.WallInterferencesCount)))
                            {
                                count = -1;
                                break;
                            }
                            else
                            {
                                count = wall.WallInterferencesCount;
                            }
                        }

                        trans.Commit();
                    }
                    catch
                    {
                        if (trans != null)
                        {
                            trans.Abort();
                        }
                    }
                }
            }

            CommonProperties.UpdateCount(WallInterferenceConditionSplitBtnId,
                                        WallInterferenceConditionCountBtnId,
                                        WallInterferenceConditionCountStrResId,
                                        count);
        }

        /// <summary>
        /// Unlike the count handlers, this one ignores the selection and looks at the whole
        /// drawing.
        /// </summary>
        public void WallCleanUpEIPSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            RefreshWallCleanUpEIPData();
        }

        /// <summary>
        /// Enables the two remove-override sub-buttons if any wall in the active document's
        /// database has at least one component override. The scan stops at the first such wall, so
        /// a drawing with no walls, or with no overrides, leaves both buttons disabled.
        /// </summary>
        private void RefreshWallCleanUpEIPData()
        {
            Document doc = AcCore.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                return;
            }

            Database db = doc.Database;
            TransactionManager tm = db.TransactionManager;
            DBObjectRelationshipManager rm = new DBObjectRelationshipManager(db);
            // Collects the ids of objects of the Wall runtime class through the relationship
            // manager, rather than walking the model space.
            ObjectIdCollection idcol = rm.GetObjectsOfType(RXObject.GetClass(typeof(Wall)), false);
            bool enableButton = false;
            using (Transaction trans = tm.StartOpenCloseTransaction())
            {
                try
                {
                    foreach (ObjectId id in idcol)
                    {
                        Wall wall = trans.GetObject(id, OpenMode.ForRead, false) as Wall;
                        if (wall.WallComponentOverrides.Count > 0)
                        {
                            enableButton = true;
                            break;
                        }
                    }

                    trans.Commit();
                }
                catch
                {
                    // Any exception in the loop aborts the single transaction; enableButton keeps
                    // whatever value it had reached, so the buttons are still updated below.
                    if (trans != null)
                    {
                        trans.Abort();
                    }
                }
            }

            // Both sub-buttons always receive the same flag, because removing one override and
            // removing all overrides only make sense when at least one override exists.
            UpateSubButton(WallCleanUpEIPSplitBtnId, WallCleanUpEIPRemoveSingleBtnId, enableButton);
            UpateSubButton(WallCleanUpEIPSplitBtnId, WallCleanUpEIPRemoveAllBtnId, enableButton);
        }

        /// <summary>
        /// Searches the ribbon's currently active tab for the split button, then sets IsEnabled on
        /// each child whose Id matches cmdBtnId. If the split button is not on that tab, nothing
        /// changes.
        /// </summary>
        private void UpateSubButton(string splitBtnId, string cmdBtnId, bool value)
        {
            RibbonPaletteSet paletteSet = RibbonServices.RibbonPaletteSet;
            AcWin.RibbonControl control = paletteSet.RibbonControl;
            AcWin.RibbonTab tab = control.ActiveTab;
            AcWin.RibbonSplitButton splitBtn = tab.FindItem(splitBtnId) as AcWin.RibbonSplitButton;
            if (splitBtn != null)
            {
                foreach (AcWin.RibbonItem item in splitBtn.Items)
                {
                    if (item.Id == cmdBtnId)
                    {
                        RibbonCommandButton button = item as RibbonCommandButton;
                        button.IsEnabled = value;
                    }
                }
            }
        }

        #endregion Methods
    }
}
