using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// The "ChSpace" command: moves the selected objects from model space into the paper space of the
    /// current layout, or from paper space into model space, through the current viewport, scaled so
    /// that they keep their size and place on the sheet. As with CopyToLayerCmd, constructing the
    /// object runs the command.
    /// </summary>
    public class ChSpaceCmd
    {
        private Database db;
        private TransactionManager tm;
        private Editor ed;

        public ChSpaceCmd()
        {
            db = Application.DocumentManager.MdiActiveDocument.Database;
            tm = db.TransactionManager;
            ed = Application.DocumentManager.MdiActiveDocument.Editor;

            // Only objects of the space that is active can be moved out of it; those on locked layers stay.
            PromptSelectionOptions selOpts = new PromptSelectionOptions();
            selOpts.RejectObjectsFromNonCurrentSpace = true;
            selOpts.RejectObjectsOnLockedLayers = true;
            selOpts.RejectPaperspaceViewport = true;
            selOpts.MessageForAdding = LocalResources.GetString("IDS_CHSPACE_PROMPT");

            PromptSelectionResult selection = ed.GetSelection(selOpts);
            if (selection.Status != PromptStatus.OK)
                return;

            // CVPORT 1 is the paper space of the layout: the objects go into model space.
            // Any other value is a floating viewport: the objects go onto the sheet.
            bool toPaperSpace = (short)Application.GetSystemVariable("CVPORT") != 1;

            // The viewport that maps model space onto the sheet: the one active now when leaving
            // model space, the one the user makes active when entering it.
            string sPrompt = toPaperSpace ? "IDS_CHSPACE_SOURCE_VIEWPORT" : "IDS_CHSPACE_TARGET_VIEWPORT";
            PromptResult pr = ed.GetString(new PromptStringOptions("\n" + LocalResources.GetString(sPrompt)));
            if (pr.Status != PromptStatus.OK)
                return;
            if (!toPaperSpace)
            {
                try
                {
                    ed.SwitchToModelSpace();
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                    ed.WriteMessage("\n" + LocalResources.GetString("IDS_CHSPACE_NO_VIEWPORT") + "\n");
                    return;
                }
            }

            using (Transaction objTrans = tm.StartTransaction())
            {
                Viewport vp = null;
                if (!ed.CurrentViewportObjectId.IsNull)
                    vp = objTrans.GetObject(ed.CurrentViewportObjectId, OpenMode.ForRead) as Viewport;
                if (vp == null || vp.Number == 1 || vp.CustomScale == 0)
                {
                    ed.WriteMessage("\n" + LocalResources.GetString("IDS_CHSPACE_NO_VIEWPORT") + "\n");
                    return;
                }

                // A model point p lies on the sheet at CenterPoint + (p - ViewCenter) * CustomScale.
                Point3d viewCenter = new Point3d(vp.ViewCenter.X, vp.ViewCenter.Y, 0);
                Matrix3d modelToPaper = Matrix3d.Displacement(vp.CenterPoint - viewCenter) * Matrix3d.Scaling(vp.CustomScale, viewCenter);
                Matrix3d paperToModel = Matrix3d.Scaling(1.0 / vp.CustomScale, viewCenter) * Matrix3d.Displacement(viewCenter - vp.CenterPoint);

                BlockTable bt = objTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                ObjectId targetId = toPaperSpace ? vp.OwnerId : bt[BlockTableRecord.ModelSpace];
                BlockTableRecord target = objTrans.GetObject(targetId, OpenMode.ForWrite) as BlockTableRecord;

                int nChanged = 0;
                foreach (ObjectId id in selection.Value.GetObjectIds())
                {
                    Entity ent = objTrans.GetObject(id, OpenMode.ForWrite) as Entity;
                    // A viewport belongs to its layout and stays there.
                    if (ent == null || ent is Viewport || ent.OwnerId == targetId)
                        continue;

                    // The object is replaced by a copy in the other space; the original is erased.
                    Entity moved = ent.GetTransformedCopy(toPaperSpace ? modelToPaper : paperToModel);
                    target.AppendEntity(moved);
                    objTrans.AddNewlyCreatedDBObject(moved, true);
                    ent.Erase();
                    nChanged++;
                }

                objTrans.Commit();

                string sModel = LocalResources.GetString("IDS_CHSPACE_MODEL");
                string sPaper = LocalResources.GetString("IDS_CHSPACE_PAPER");
                ed.WriteMessage("\n" + string.Format(LocalResources.GetString("IDS_CHSPACE_CHANGED"),
                    nChanged, toPaperSpace ? sModel : sPaper, toPaperSpace ? sPaper : sModel));
                if (nChanged > 0)
                    ed.WriteMessage("\n" + string.Format(LocalResources.GetString("IDS_CHSPACE_SCALED"),
                        toPaperSpace ? vp.CustomScale : 1.0 / vp.CustomScale) + "\n");
            }
        }
    }
}
