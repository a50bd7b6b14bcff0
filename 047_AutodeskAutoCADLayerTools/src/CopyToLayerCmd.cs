/*
 * Copies the entities a user selects onto a destination layer and lets the user place the copies
 * by dragging or by a displacement. The constructor runs the whole command. It filters the
 * selection, gets the layer from the command line or a registered dialog callback, and deep-clones
 * the entities into a temporary anonymous block. A reference to that block serves as the drag
 * preview. After the drag, the reference and the temporary block are erased. The originals are
 * cloned again into the current space, moved, put on the layer and given matching anonymous
 * groups. While references are opened for write or erased, every locked layer is unlocked and
 * relocked afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Exception = System.Exception;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// All work happens inside the constructor, so creating an instance runs the command once; the
    /// fields are set at its start for the helper methods.
    /// </summary>
    public class CopyToLayerCmd
    {
        /// <summary>
        /// The database, transaction manager and editor come from the document that is active when
        /// the command is created, and GetLayerFromCmdLine reuses them.
        /// </summary>
        private Database db;
        private TransactionManager tm;
        private Editor ed;
   
        /// <summary>
        /// bCmdLineVersion picks command-line prompting when true and the DialogCallback otherwise;
        /// any cancel along the way makes the constructor return early.
        /// </summary>
        public CopyToLayerCmd(bool bCmdLineVersion)
        {
            // Get the current database and editor
            db = Application.DocumentManager.MdiActiveDocument.Database;
            tm = db.TransactionManager;
            ed = Application.DocumentManager.MdiActiveDocument.Editor;

            // build a selectionset then check the items in the original selectionset for
            // valid objects to copy layer to layer
            //
            PromptSelectionOptions selOpts = new PromptSelectionOptions();
            // Objects outside the current space, objects on locked layers and the paper space
            // viewport are dropped by the prompt itself before the checks below.
            selOpts.RejectObjectsFromNonCurrentSpace = true;
            selOpts.RejectObjectsOnLockedLayers = true;
            selOpts.RejectPaperspaceViewport = true;
            selOpts.MessageForAdding = LocalResources.GetString("IDS_COPYTOLAYER_PROMPT");
            
            PromptSelectionResult selection = ed.GetSelection(selOpts);

            // Any status other than OK, such as Cancel or an empty selection, ends the command
            // before anything is opened.
            if (selection.Status != PromptStatus.OK)
                return;

            SelectionSet selSet = selection.Value;

            // The record is created here, outside both transactions, because the second
            // transaction still needs its ObjectId to insert and later erase it.
            BlockTableRecord newBlk = new BlockTableRecord();

            ObjectIdCollection oIdsTemp = new ObjectIdCollection(selSet.GetObjectIds());

            ObjectIdCollection selectedEntities = new ObjectIdCollection();
            ObjectIdCollection viewportsSelected = new ObjectIdCollection();

            string shapeLayer = null;

            using (Transaction objTrans = db.TransactionManager.StartTransaction())
            {
                // An entity is kept only if it passes both tests below, so selectedEntities can be
                // smaller than the selection.
                foreach (ObjectId id in oIdsTemp)
                {
                    // skip block element entities and objects on hidden layers
                    //
                    Entity ent = objTrans.GetObject(id, OpenMode.ForRead) as Entity;

                    // The test compares the runtime type name as a string; only a type named
                    // exactly BlockElementEntity is skipped.
                    if (ent.GetType().Name.CompareTo("BlockElementEntity") != 0)
                    {
                        LayerTableRecord layer = objTrans.GetObject(ent.LayerId, OpenMode.ForRead) as LayerTableRecord;

                        // An entity is also dropped when its layer has IsHidden set.
                        if (!layer.IsHidden)
                            selectedEntities.Add(ent.ObjectId);
                    }
                }

                // Returning here disposes the transaction without a commit, so nothing has been
                // written yet.
                if (selectedEntities.Count == 0)
                    return;

                // Once the selection set has been built, ask user
                // for the destination layer.

                if (bCmdLineVersion)
                {
                    shapeLayer = GetLayerFromCmdLine();
                }
                else
                {
                    shapeLayer = GetLayerFromDialog();
                }

                // A null layer means the user cancelled or no dialog callback is registered, and
                // the uncommitted transaction leaves the drawing untouched.
                if (shapeLayer == null)
                    return;

                // Create a new anonymous block holding copies of the selected entities
                //
                BlockTable bt = objTrans.GetObject(db.BlockTableId, OpenMode.ForWrite) as BlockTable;

                // The record must be added to the block table and registered with the transaction
                // before it can receive clones; a name starting with an asterisk marks it as an
                // anonymous block.
                bt.Add(newBlk);
                tm.AddNewlyCreatedDBObject(newBlk, true);
                newBlk.Name = "*T";

                using (IdMapping iMap = new IdMapping())
                {
                    // The clones go into the temporary block, and iMap records which clone came
                    // from which source id.
                    db.DeepCloneObjects(selectedEntities, newBlk.ObjectId, iMap, false);

                    foreach (ObjectId sourceId in selectedEntities)
                    {
                        IdPair mapping = iMap[sourceId];

                        // Sources that produced no clone are skipped, so the lookup below is only
                        // made on real clones.
                        if (!mapping.Value.IsNull)
                        {
                            Entity clonedEnt = objTrans.GetObject(mapping.Value, OpenMode.ForWrite) as Entity;

                            // Putting the clones on the destination layer makes the drag preview
                            // show them with that layer's properties.
                            clonedEnt.Layer = shapeLayer;
                        }
                    }

                    // Committing here makes the temporary block persistent so the next transaction
                    // can insert a reference to it.
                    objTrans.Commit();

                    String sMsgFormat = LocalResources.GetString("IDS_COPYTOLAYER_OBJECTS_COPIED");
                    // The message gets the number of kept entities as argument 0 and the layer
                    // name as argument 1, and it is shown before the user places the copies.
                    ed.WriteMessage(string.Format("\n" + sMsgFormat + "\n", selectedEntities.Count, shapeLayer));
                }
            }

            // Create a new temporary insert with the new block and put it on the
            // destination layer
            //
            using (Transaction objTrans = db.TransactionManager.StartTransaction())
            {
                // The reference is placed at the origin, so the cloned entities, which keep their
                // original coordinates, show exactly over the originals until the jig moves it.
                BlockReference blRef = new BlockReference(new Point3d(0, 0, 0), newBlk.ObjectId);
                blRef.Layer = shapeLayer;

                BlockTableRecord btr = objTrans.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                btr.AppendEntity(blRef);
                
                tm.AddNewlyCreatedDBObject(blRef, true);

                // The records are downgraded to read; the jig and the erase step upgrade the
                // reference again when they need to change it.
                btr.DowngradeOpen();
                blRef.DowngradeOpen();

                ObjectIdCollection ids = new ObjectIdCollection();
                ids.Add(blRef.ObjectId);

                DrawOrderTable dot = objTrans.GetObject(btr.DrawOrderTableId, OpenMode.ForWrite) as DrawOrderTable;

                // Moving the preview reference to the top of the draw order keeps it drawn above
                // the originals it overlaps.
                dot.MoveToTop(ids);

                // Ask for a base point or for the Displacement or eXit keyword.
                // An "Enter" is treated as eXit.
                //
                PromptPointOptions ptOpts = new PromptPointOptions(LocalResources.GetString("IDS_COPYTOLAYER_SPECIFYBASEPT"), "Displacement eXit");

                // With eXit as the default keyword and AllowNone set, an empty reply is meant to
                // finish without a drag.
                ptOpts.Keywords.Default = "eXit";
                ptOpts.AllowNone = true;

                Point3d ptBase = new Point3d(0, 0, 0);
                Point3d ptDest = new Point3d(0, 0, 0);

                bool bLoopFinished = false;
                bool bDoDisplacement = false;

                // User input arrives in the current UCS, and this matrix turns the base point into
                // world coordinates.
                Matrix3d ucs = ed.CurrentUserCoordinateSystem;

                PromptPointResult pPtRes = ed.GetPoint(ptOpts);

                switch(pPtRes.Status)
                {
                    // The Displacement keyword keeps ptBase at the origin and switches the jig
                    // message; any other keyword, in practice eXit, skips the drag, so both points
                    // stay at the origin and the copies land in place.
                    case PromptStatus.Keyword:

                        if (pPtRes.StringResult.CompareTo("Displacement") == 0)
                        {
                            bDoDisplacement = true;
                            break;
                        }
                        
                        bLoopFinished = true;
                        break;

                    case PromptStatus.Cancel:
                        return;

                    case PromptStatus.OK:
                        // The picked base point is stored in world coordinates and becomes the
                        // jig's start point.
                        ptBase = pPtRes.Value.TransformBy(ucs);
                        break;

                    default:
                        return;
                }

                // The drag runs unless eXit was chosen.
                if (!bLoopFinished)
                {
                    PromptResult pr;
                    EntityDragger eDragger;
                    
                    // Layers are unlocked during the drag because the jig opens the reference for
                    // write on each update, and the destination layer may be locked.
                    using (new LayerLockPicker(db, objTrans))
                    {
                        eDragger = new EntityDragger(ptBase, ref blRef, bDoDisplacement);

                        pr = ed.Drag(eDragger);
                    }

                    switch (pr.Status)
                    {
                        // Enter at the second prompt: in displacement mode both points end at the
                        // origin, so there is no move; otherwise the base point itself becomes the
                        // displacement, so base (5,2,0) followed by Enter moves the copies by
                        // (5,2,0).
                        case PromptStatus.None:

                            if (bDoDisplacement)
                            {
                                ptBase = new Point3d(0, 0, 0);
                                break;
                            }

                            ptDest = ptBase;
                            ptBase = new Point3d(0, 0, 0);
                            break;

                        case PromptStatus.Cancel:
                            return;

                        case PromptStatus.OK:
                            // A picked point becomes the destination, so the move vector is
                            // LastPoint minus the base point.
                            ptDest = eDragger.LastPoint;
                            break;

                        default:
                            return;
                    }
                }

                Vector3d vecMoveDistance = ptDest - ptBase;

                // Now delete this selected block insert and move back to the original blocks to the layer 
                // that the user selected.
                // . Loop through selection set to copy entities to new layer.
                //
                using (new LayerLockPicker(db, objTrans))
                {
                    blRef.UpgradeOpen();
                    blRef.Erase();
                }

                // The displacement matrix translates by the difference of the two points: base
                // (1,1,0) and destination (4,5,0) move every copy by (3,4,0).
                Matrix3d moveMatrix = Matrix3d.Displacement(ptDest - ptBase);

                using (IdMapping iMap = new IdMapping())
                {
                    // The originals are cloned a second time, now into the current space; these
                    // clones are the copies that stay in the drawing.
                    db.DeepCloneObjects(selectedEntities, db.CurrentSpaceId, iMap, false);

                    IdMap groupMap = new IdMap();
                    DBDictionary gd = objTrans.GetObject(db.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;

                    // Unlocking lets each clone be opened for write, moved and set to the
                    // destination layer whatever the lock state of its layers.
                    using (new LayerLockPicker(db, objTrans))
                    {
                        foreach (ObjectId sourceId in selectedEntities)
                        {
                            IdPair mapping = iMap[sourceId];

                            if (!mapping.Value.IsNull)
                            {
                                Entity clonedEnt = objTrans.GetObject(mapping.Value, OpenMode.ForWrite) as Entity;
                                
                                // The layer is set before the move, and both happen under the
                                // unlocked state.
                                clonedEnt.Layer = shapeLayer;
                                // reposition added ents
                                clonedEnt.TransformBy(moveMatrix);
                                if (clonedEnt as Viewport != null)
                                {
                                    viewportsSelected.Add(clonedEnt.ObjectId);
                                }
                                //=============================================
                                // Add entity to group if appropriate
                                //-----------------------------------
                                
                                foreach (DBDictionaryEntry group in gd)
                                {
                                    // Each dictionary entry is converted to get its value, which
                                    // is the ObjectId of one group.
                                    DictionaryEntry cur_entry = (DictionaryEntry)group;
                                    Group cur_group = objTrans.GetObject((ObjectId)cur_entry.Value, OpenMode.ForRead) as Group;
                                    // Membership is tested on the source entity, since the clone
                                    // does not belong to any group yet.
                                    Entity entity = objTrans.GetObject(sourceId, OpenMode.ForRead) as Entity;

                                    // Only the first group that contains the source is handled
                                    // because of the break below, so an entity in several groups
                                    // yields a clone in one new group.
                                    if (cur_group.Has(entity))
                                    {
                                        // The clone is appended to the original group and removed
                                        // again right away, so the original group ends with the
                                        // same members it had.
                                        cur_group.UpgradeOpen();
                                        cur_group.Append(clonedEnt.Id);
                                        cur_group.Remove(clonedEnt.Id);
                                        cur_group.DowngradeOpen();

                                        //next see if there's a need to create a new group for this group

                                        Group new_group;

                                        // groupMap links each original group to one new group, so
                                        // that clones of members of the same group share it: with
                                        // two members of group G, the first creates G' and the
                                        // second finds G' and appends to it.
                                        if (!groupMap.Contains(cur_group.Id))
                                        {
                                            // The new group copies only the Selectable flag of the
                                            // original group; it starts unnamed.
                                            new_group = new Group("", cur_group.Selectable);
                                            db.AddDBObject(new_group);
                                            objTrans.AddNewlyCreatedDBObject(new_group, true);

                                            // The group dictionary is upgraded only for the
                                            // insertion; the asterisk key together with
                                            // SetAnonymous stores the group as anonymous rather
                                            // than under a user name.
                                            gd.UpgradeOpen();
                                            gd.SetAt("*", new_group);
                                            new_group.SetAnonymous();
                                            gd.DowngradeOpen();

                                            groupMap.Add(cur_group.Id, new_group.Id);
                                        }
                                        else
                                        {
                                            // Find is only reached after Contains returned true,
                                            // so the lookup always has a matching key.
                                            new_group = objTrans.GetObject(groupMap.Find(cur_group.Id), OpenMode.ForWrite) as Group;
                                        }

                                        // new_group is open for write on both paths: it is newly
                                        // created or fetched ForWrite.
                                        new_group.Append(clonedEnt.Id);
                                        break;
                                    }
                                }
                                //--------------------------
                            }
                        }


                    }

                    // Erase the block table record that we created to build the selection
                    //
                    newBlk = objTrans.GetObject(newBlk.ObjectId, OpenMode.ForWrite) as BlockTableRecord;
                    // The temporary block record is erased after its only reference, because it
                    // served only as the preview.
                    newBlk.Erase();

                    // A single commit stores the erasures, the moved and relayered clones and the
                    // new groups together.
                    objTrans.Commit();
                    return;
                }
            }
        }

        // Asks the registered callback for the layer to copy to
        // Returns: the layer that the user picked or null if there is no callback
        // or the user canceled
        //
        public static Func<string> DialogCallback { get; set; }
        /// <summary>
        /// Returns whatever the registered callback returns, which may be null, and returns null
        /// when no callback is set.
        /// </summary>
        string GetLayerFromDialog()
        {
            if (DialogCallback == null)
            {
                return null;
            }
            return DialogCallback();
        }

        /// <summary>
        /// Prompts until it has a layer name and returns it, or returns null when the user cancels;
        /// each path that leaves strLayer null prompts again.
        /// </summary>
        private string GetLayerFromCmdLine()
        {
            string strLayer = null;

            while(strLayer == null)
            {
                PromptStringOptions strOpts = new PromptStringOptions(LocalResources.GetString("IDS_COPYTOLAYER_DESTINATION2"));
                strOpts.AllowSpaces = true;

                PromptResult strResult = ed.GetString(strOpts);

                switch(strResult.Status)
                {
                    case PromptStatus.OK:

                        if (strResult.StringResult == "")
                        {
                            // An empty reply picks layer "0" directly, without checking the layer
                            // table.
                            return "0";
                        }

                        // The reply "=" takes the layer name from an entity the user picks.
                        if (strResult.StringResult == "=")
                        {
                            // use the layer of a selected object

                            PromptEntityOptions peo = new PromptEntityOptions(LocalResources.GetString("IDS_COPYTOLAYER_OBJECTONLAYER"));
                            // A locked layer is acceptable here because the picked entity only
                            // supplies a layer name.
                            peo.AllowObjectOnLockedLayer = true;
                            peo.AllowNone = true;

                            PromptEntityResult entRes = ed.GetEntity(peo);

                            // A pick sets the name; an empty reply leaves strLayer null and
                            // prompts again; any other status, such as cancel, returns null.
                            if (entRes.Status == PromptStatus.OK)
                            {
                                using (Transaction objTrans = tm.StartTransaction())
                                {
                                    Entity pickedEnt = objTrans.GetObject(entRes.ObjectId, OpenMode.ForRead) as Entity;

                                    strLayer = pickedEnt.Layer;
                                }
                            }
                            else if (entRes.Status == PromptStatus.None)
                            {
                                strLayer = null;
                            }
                            else
                            {
                                return null;
                            }

                            break;
                        }

                        // "?" lists the layers on the text screen and then prompts again.
                        if (strResult.StringResult == "?")
                        {
                            LayerToolsUtils.ListLayersToTextScreen();
                            break;
                        }

                        // Valid user input - now check if this is an existing layer.
                        //

                        string layername = strResult.StringResult.Trim();

                        // The reply is trimmed, then matched against every layer in the table
                        // before any new layer is considered.
                        using (Transaction objTrans = tm.StartTransaction())
                        {
                            LayerTable lt = objTrans.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                            foreach (ObjectId id in lt)
                            {
                                LayerTableRecord layer = objTrans.GetObject(id, OpenMode.ForRead) as LayerTableRecord;

                                // The match ignores case and returns the stored name, so typing
                                // "walls" when "Walls" exists returns "Walls".
                                if (String.Compare(layer.Name, layername, true) == 0)
                                {
                                    return layer.Name;
                                }
                            }

                            // Create new layer as clone of CLAYER
                            string currLayer = Application.GetSystemVariable("CLAYER") as String;
                            // With no match, a new layer is built by cloning the current layer
                            // record, so it takes that layer's properties; the clone is not in the
                            // database until it is added.
                            LayerTable layerTable = objTrans.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                            LayerTableRecord currLayerRecord = objTrans.GetObject(layerTable[currLayer], OpenMode.ForRead) as LayerTableRecord;
                            LayerTableRecord clone = currLayerRecord.Clone() as LayerTableRecord;
                            try
                            {
                                // Setting Name rejects an invalid layer name by throwing, and the
                                // catch reports it and prompts again.
                                clone.Name = layername;
                            }
                            catch (Exception)
                            {
                                // Catching ==> layer name uses invalid characters/spaces
                                if (layername.Trim().Length == 0)
                                {
                                    ed.WriteMessage(LocalResources.GetString("ID_SPACES_ONLY") + "\n");
                                }
                                else
                                {
                                    ed.WriteMessage(LocalResources.GetString("ID_INVALID_CHARS") + "\n");
                                }
                                // continue leaves the using block, so the transaction is disposed
                                // without a commit and the loop prompts again.
                                continue;
                            }

                            string sMsgFormat = LocalResources.GetString("IDS_COPYTOLAYER_CREATE");
                            PromptResult PrRes = ed.GetKeywords(
                                string.Format(sMsgFormat, layername),
                                new string[] { "Yes", "No" }
                            );
                            // Only Yes adds the layer; any other answer leaves strLayer null, the
                            // uncommitted transaction is discarded and the loop prompts again.
                            if (PrRes.StringResult.CompareTo("Yes") == 0)
                            {
                                // The layer table is reopened for write only at the point of
                                // adding, then the clone is registered and committed before its
                                // name is returned.
                                lt.UpgradeOpen();
                                lt.Add(clone);
                                objTrans.AddNewlyCreatedDBObject(clone, true);
                                objTrans.Commit();
                                strLayer = layername;
                            }

                        }
                        break;

                    case PromptStatus.Cancel:
                        return null;

                    default:
                        // Other statuses leave strLayer null, which keeps the loop prompting.
                        strLayer = null;
                        break;
                }
            }

            return strLayer;
        }

        // Subclass that takes a startPt point as a creation argument, and provides a
        // sampler on the jig with a useful message and a bit of preview geometry
        //
        private class EntityDragger : EntityJig
        {
            /// <summary>
            /// m_blkRef is the preview reference being moved, m_startPt the fixed start of the drag
            /// and m_lastPt the latest sampled point, read by the caller through LastPoint.
            /// </summary>
            readonly BlockReference m_blkRef;
            readonly Point3d m_startPt;
            Point3d m_lastPt;
            readonly bool m_bDoDisplacement;

            public EntityDragger(Point3d startPt, ref BlockReference blkRef, bool bDoDisplacement) :
                base(blkRef)
            {
                m_startPt = startPt;
                // m_lastPt starts at the start point, so an immediate OK with no cursor movement
                // reads as no change.
                m_lastPt = startPt;
                m_blkRef = blkRef;
                m_bDoDisplacement = bDoDisplacement;
            }

            public Point3d LastPoint
            {
                get { return m_lastPt; }
            }

            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                // Make sure we don't lose our opportunity to grab the last
                // picked point
                JigPromptPointOptions jigOpts =
                  new JigPromptPointOptions();
                // NullResponseAccepted lets Enter end the drag with status None, which the
                // constructor handles as its empty-reply case.
                jigOpts.UserInputControls =
                  (UserInputControls.Accept3dCoordinates |
                   UserInputControls.NullResponseAccepted);
                // The start point anchors a rubber-band line from the base point to the cursor.
                jigOpts.BasePoint = m_startPt;
                jigOpts.UseBasePoint = true;
                jigOpts.Cursor = CursorType.RubberBand;

                // Display the appropriate message
                if (m_bDoDisplacement)
                {
                    jigOpts.Message = LocalResources.GetString("IDS_COPYTOLAYER_SPECIFYDISPLACEMENT");
                }
                else
                {
                    jigOpts.Message = LocalResources.GetString("IDS_COPYTOLAYER_SPECIFYSECONDPT");
                }

                // Request the point value
                PromptPointResult res =
                  prompts.AcquirePoint(jigOpts);

                // A new point is stored and reported as OK so Update runs; the same point with
                // status OK returns NoChange, so nothing is redrawn.
                if (m_lastPt != res.Value)
                {
                    m_lastPt = res.Value;
                }
                else if (res.Status == PromptStatus.OK)
                {
                    return SamplerStatus.NoChange;
                }

                // Cancel is checked after the point is stored and ends the drag.
                if (res.Status == PromptStatus.Cancel)
                {
                    return SamplerStatus.Cancel;
                }

                return SamplerStatus.OK;
            }

            // This is the worker function we're using to move
            // the block reference. It's called after sampler.
            protected override bool Update()
            {
                // Calculate the offset from the start point and set it
                // as the position of the block reference
                Vector3d vecRadius =
                  m_lastPt - m_startPt;

                // The reference was downgraded after insertion, so it has to be upgraded here
                // before its position can change, and downgraded again after.
                m_blkRef.UpgradeOpen();
                // The block's contents keep their original coordinates, so the reference's
                // position equals the offset: start (2,3,0) and cursor (7,3,0) give position
                // (5,0,0), shifting the preview 5 units along X.
                m_blkRef.Position = new Point3d(
                    vecRadius.X, vecRadius.Y, vecRadius.Z);

                m_blkRef.DowngradeOpen();

                return true;
            }
        }

        // This is a little class that unlocks all locked layers
        // upon creation, and locks them again when its Dispose method is called
        // so its easy to use with the using statement.
        private class LayerLockPicker : IDisposable
        {
            /// <summary>
            /// The database and transaction are kept so Dispose can reopen the layers in the same
            /// transaction that unlocked them.
            /// </summary>
            Database m_db;
            Transaction m_t;
            /// <summary>
            /// Only layers this instance unlocked are recorded, so Dispose relocks those and leaves
            /// layers that were already unlocked alone.
            /// </summary>
            ObjectIdCollection m_arrLayerIds;

            public LayerLockPicker(Database db, Transaction t)
            {
                m_db = db;
                m_t = t;
                m_arrLayerIds = new ObjectIdCollection();

                LayerTable lt = t.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                foreach (ObjectId id in lt)
                {
                    // Every layer is opened for write, even unlocked ones, because whether it
                    // needs changing is known only after it is opened.
                    LayerTableRecord layer = t.GetObject(id, OpenMode.ForWrite) as LayerTableRecord;

                    if (layer.IsLocked)
                    {
                        m_arrLayerIds.Add(id);
                        layer.IsLocked = false;
                    }
                }
            }

            /// <summary>
            /// Relocking runs inside the caller's transaction, so the using block must end before
            /// that transaction is committed or disposed.
            /// </summary>
            void IDisposable.Dispose()
            {
                foreach (ObjectId id in m_arrLayerIds)
                {
                    LayerTableRecord layer = m_t.GetObject(id, OpenMode.ForWrite) as LayerTableRecord;
                    layer.IsLocked = true;
                }
            }
        }

        /// <summary>
        /// A map from ObjectId to ObjectId kept as two parallel collections, where a key and its
        /// value share an index; lookups search the keys one by one.
        /// </summary>
        private class IdMap
        {
            ObjectIdCollection keys = new ObjectIdCollection();
            ObjectIdCollection values = new ObjectIdCollection();

            public IdMap()
            {
            }

            public void Add(ObjectId key, ObjectId val)
            {
                // A duplicate key throws, so every key maps to exactly one value.
                if (keys.Contains(key))
                {
                    throw new Exception("Map already contains key");
                }

                keys.Add(key);
                values.Add(val);
            }

            public bool Contains(ObjectId key)
            {
                return keys.Contains(key);
            }

            /// <summary>
            /// A missing key makes IndexOf return -1, so callers call Contains before Find.
            /// </summary>
            public ObjectId Find(ObjectId key)
            {
                return values[keys.IndexOf(key)];
            }
        }
    }
}
