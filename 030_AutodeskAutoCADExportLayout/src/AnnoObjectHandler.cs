using System;
using System.Diagnostics;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Autodesk.AutoCAD.ExportLayout
{
    using Interop = Autodesk.AutoCAD.Runtime.Interop;

    // RADD-1274 Additional object handling for annotative objects

    sealed class AnnoObjectHandler
    {
        #region Public methods

        /// <summary>
        /// Given a viewport id and new db, set the database's current anno scale
        /// to the viewport's anno scale.
        /// </summary>
        /// <param name="viewportId"></param>
        /// <param name="newDB"></param>
        /// <param name="forceCannoscale">Whether or not to force the db's cannoscale to be equal to the new anno scale + possibly automatic population of the anno scale collection.</param>
        public static void SetCurrentAnnotationScale(ObjectId viewportId, Database newDB, bool forceCannoscale)
        {
            using (Transaction trans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport vp = trans.GetObject(viewportId, OpenMode.ForRead, false) as Viewport;
                string vpAnnoScaleName = vp.AnnotationScale.Name;
                SetCurrentAnnotationScale(vpAnnoScaleName, newDB, forceCannoscale);
            }
        }

        /// <summary>
        /// Given a scale name, set the database's current anno scale to the scale in the database.
        /// </summary>
        /// <param name="scaleName"></param>
        /// <param name="db"></param>
        /// <param name="forceCannoscale">Whether or not to force the db's cannoscale to be equal to the new anno scale + possibly automatic population of the anno scale collection.</param>
        public static void SetCurrentAnnotationScale(string scaleName, Database db, bool forceCannoscale)
        {
            ObjectContextCollection scaleCollection = GetAnnoScaleCollection(db);
            if (!DebugUtil.Verify(scaleCollection != null, "Error obtaining anno scale collection."))
            {
                return;
            }
            ObjectContext oc = scaleCollection.GetContext(scaleName);
            AnnotationScale annotationScale = oc as AnnotationScale;

            // If the 1:1 annoscale doesn't exist, we create a new one.
            // This can happen with objects that are native to the drawing 
            // but are annotative, e.g. auto-generated COM3D subviews 
            if (!DebugUtil.Verify(annotationScale != null, "Setting current annotation scale failed."))
            {
                if (scaleName != "1:1")
                {
                    return;
                }

                // Create the new AnnotationScale
                annotationScale = new AnnotationScale();
                annotationScale.Name = scaleName;
                annotationScale.PaperUnits = 1.0;
                annotationScale.DrawingUnits = 1.0;

                // Add the new AnnotationScale to the collection
                scaleCollection.AddContext(annotationScale);

                // Use the database-resident copy held by the collection
                annotationScale = scaleCollection.GetContext(scaleName) as AnnotationScale;
                if (!DebugUtil.Verify(annotationScale != null, "Anno scale not db-resident?"))
                {
                    return;
                }
            }
            else if (!DebugUtil.Verify(annotationScale.UniqueIdentifier != System.IntPtr.Zero, "Anno scale not db-resident?"))
            {
                return;
            }

            Interop.SetAutoDelete(scaleCollection.CurrentContext, false);
            scaleCollection.CurrentContext = annotationScale;

            if (forceCannoscale)
            {
                db.Cannoscale = annotationScale;
            }
        }

        /// <summary>
        /// Add any custom anno scales from sourceDB to render DB.  This is necessary
        /// to have parity between the metadata and the dwg contents (e.g. bubblebacks and viewport scale)
        /// </summary>
        /// <param name="sourceDB"></param>
        /// <param name="newDB"></param>
        public static void AddCustomScales(Database sourceDB, Database newDB)
        {
            ObjectContextCollection renderScaleCollection = GetAnnoScaleCollection(newDB);
            ObjectContext renderOC = null;
            ObjectContextCollection srcScaleCollection = GetAnnoScaleCollection(sourceDB);
            foreach (ObjectContext oc in srcScaleCollection)
            {
                renderOC = renderScaleCollection.GetContext(oc.Name);
                if (renderOC == null)
                {
                    // custom anno scale, add it to the render db as well
                    AnnotationScale annoSrc = (AnnotationScale)oc;
                    AnnotationScale annoRender = new AnnotationScale();
                    annoRender.Name = annoSrc.Name;
                    annoRender.PaperUnits = annoSrc.PaperUnits;
                    annoRender.DrawingUnits = annoSrc.DrawingUnits;

                    // Add the new AnnotationScale to the collection
                    renderScaleCollection.AddContext(annoRender);
                }
            }
        }


        /// <summary>
        /// This method will make the entity non-annotative.  This code is based upon the code that used
        /// to be resident in SmartExploder.  This code will make non-annotative all annotative things 
        /// that are embedded within the entity.  This method is necessary because no matter what you do with the
        /// ReAppliedAnnotationState frustrum you'll always have the annotative state written with the clone and
        /// originally appended entity (see 212148 for a reproduction).
        /// </summary>
        /// <param name="clonedEnt">The entity to becomea non-annotative.</param>
        /// <param name="sourceVpCustomScale">The custom viewport scale on the source viewport.  Necessary for redoing the scaling factor relationship for leaders</param>
        public static void MakeNonAnnotative(Entity clonedEnt, double sourceVpCustomScale)
        {
            if (clonedEnt == null)
            {
                return; // Be tolerant of nulls
            }

            if (clonedEnt is BlockReference)
            {
                BlockReference blockref = clonedEnt as BlockReference;
                if (blockref != null && 
                    !IsObjectAnnotative(blockref) && // NOTE: testing blockref (not just blockrefdef) b/c of 188730
                    blockref.AttributeCollection.Count > 0)
                {
                    using (Transaction trans = blockref.Database.TransactionManager.StartTransaction())
                    {
                        AttributeCollection attribs = blockref.AttributeCollection;
                        foreach (ObjectId id in attribs)
                        {
                            AttributeReference attRef = trans.GetObject(id, OpenMode.ForWrite, false, true) as AttributeReference;
                            if (attRef == null)
                            {
                                continue; // Be tolerant of nulls
                            }

                            if (IsObjectAnnotative(attRef))
                            {
                                // NOTE: "Thicken" header var not supported for attref's
                                // NOTE: test on this if/when support added and disable command-level
                                if (!attRef.HasContext(attRef.Database.Cannoscale))
                                {
                                    // Hide the attref if it's in a scale other than the 
                                    // db's current scale and variable visibility isn't
                                    // being preserved
                                    attRef.Invisible = true;
                                }
                                attRef.Annotative = AnnotativeStates.False;
                            }
                        }
                        trans.Commit();
                    }
                }
                return; // If it's a blockref, don't bother making non-annotative (218090) (handle Thicken only on attrefs (RADD-2000))
            }

            // NOTE: "Thicken" header var not supported for attref's
            // NOTE: test on this if/when support added and disable command-level
            if ( IsObjectAnnotative(clonedEnt) )
            {
                clonedEnt.Annotative = AnnotativeStates.False;
            }

            if (clonedEnt is Leader)
            {
                Leader lead = clonedEnt as Leader;
                if (lead == null)
                {
                    return; // Be tolerant of nulls
                }

                if (sourceVpCustomScale != 0)
                {
                    lead.Dimscale *= Math.Abs(sourceVpCustomScale);
                }
            }
        }

        public static bool IsObjectAnnotative(DBObject obj)
        {
            return obj != null && obj.Annotative == AnnotativeStates.True;
        }

        /// <summary>
        /// Return the anno scale collection of the newDB to its default state.
        /// </summary>
        /// <param name="newDB"></param>
        public static void ResetAnnoDB(Database newDB)
        {
            string defaultAnnoScaleName = "1:1";
            SetCurrentAnnotationScale(defaultAnnoScaleName, newDB, true);
        }

        /// <summary>
        /// This will call ResetScaleDependentProperties on ent.
        /// Doing so will prevent 1:1 annoscale from getting added.
        /// Assumes render database has been reset to unknown 
        /// anno scale state (so that source anno scale not initialized).
        /// </summary>
        /// <param name="ent">The entity to reset.</param>
        public static void ResetAnnoScaleDependentProps(Entity ent)
        {
            try
            {
                if (IsObjectAnnotative(ent))
                {
                    // If it's an annotative block reference, add the 1:1 anno scale
                    // because render database might not be in a well-defined
                    // current anno-scale state. Also, elements in this 
                    // block definition may not be annotative (e.g. trueBlockReference 
                    // that is not annotative).
                    BlockReference br = ent as BlockReference;
                    if (br != null)
                    {
                        AddOneToOneAnnotationScale(ent);
                    }
                    ent.ResetScaleDependentProperties();

                    // Now adjust attribute annoscales also
                    if (br != null && br.AttributeCollection.Count > 0)
                    {
                        using (Transaction trans = br.Database.TransactionManager.StartTransaction())
                        {
                            AttributeCollection attribs = br.AttributeCollection;
                            foreach (ObjectId id in attribs)
                            {
                                AttributeReference attRef = trans.GetObject(id, OpenMode.ForWrite, false, true) as AttributeReference;
                                if (attRef != null)
                                {
                                    attRef.ResetScaleDependentProperties();
                                }
                            }
                            trans.Commit();
                        }
                    }

                } // if annotative
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                // eDegenerateGeometry to be reported at another level (with line and block names)
                // eObjectEraseEncountered to ignore (RADD-1303)
                if (ex.ErrorStatus != ErrorStatus.ObjectErased &&
                    ex.ErrorStatus != ErrorStatus.DegenerateGeometry)
                {
                    Debug.Print("RADD: Unexpected exception in AnnoObjectHandler: {0}", ex.ToString());
                    throw ex;
                }

#if DEBUG
                // Useful to see if we are getting an erase/eDegenerate from well-formed objects
                if (ex.ErrorStatus == ErrorStatus.ObjectErased ||
                    ex.ErrorStatus == ErrorStatus.DegenerateGeometry)
                {
                    DBObject obj = ent;
                    if (obj != null)
                    {
                        string name = obj.GetType().ToString();
                        BlockReference blockRef = obj as BlockReference;
                        if (blockRef != null)
                        {
                            name = DatabaseUtilities.GetName(blockRef);
                            if (name == null)
                            {
                                name = blockRef.Name;
                            }
                            name = obj.GetType().ToString() + " " + name;
                        }
                        if (name == "" || name == null)
                        {
                            name = "# null name"; // Just needed for debugging
                        }
                        Debug.Print("RADD: AnnoObjectHandler of {0} exception: {1}", name, ex.ToString());
                    }
                }
#endif
            } // End catch
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Given a database, make sure an object context for the 1:1 scale
        /// is added to the anno scale collection (if not already existing).
        /// </summary>
        internal static void AddOneToOneAnnotationScale(Entity ent)
        {
            if (ent == null ||
                ent.Database == null)
            {
                return; // Be tolerant of nulls
            }

            Database db = ent.Database;
            ObjectContextCollection addCtxList = GetAnnoScaleCollection(db);
            if (!DebugUtil.Verify(addCtxList != null, "Error obtaining anno scale collection."))
            {
                return;
            }

            ObjectContext ctx = addCtxList.GetContext("1:1");                
            if (!DebugUtil.Verify(ctx != null, "Unable to get 1:1 object context."))
            {
                return; 
            }

            if (!ent.HasContext(ctx))
            {
                ent.AddContext(ctx);
            }
        }


        /// <summary>
        /// Given a database, get its anno scale collection.
        /// </summary>
        /// <param name="db">The database to get the anno scale collection from.</param>
        /// <returns>The anno scale collection.</returns>
        internal static ObjectContextCollection GetAnnoScaleCollection(Database db)
        {
            ObjectContextManager ocm = db.ObjectContextManager;
            return ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
        }

        #endregion
    }

    // RADD-1274 This is similar to scaler, but handles annotative blockrefs
    internal sealed class AnnotativeScaleSetter : IDisposable
    {
        #region Public methods

        public AnnotativeScaleSetter(ObjectId viewportId)
        {
            _originalAnnoScale = null;
            _database = null;

            using (Transaction trans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport port = trans.GetObject(viewportId, OpenMode.ForRead, false) as Viewport;
                if (port == null)
                {
                    return; // Be tolerant of nulls
                }

                ObjectContextCollection scaleCollection = AnnoObjectHandler.GetAnnoScaleCollection(viewportId.Database);
                if (scaleCollection == null)
                {
                    return; // Be tolerant of nulls
                }

                // Save the current ACDB_ANNOTATIONSCALES_SCALE setting of the scale collection
                ObjectContext ctx = scaleCollection.CurrentContext;
                AnnotationScale annoScaleAtTime = ctx as AnnotationScale;
                if (annoScaleAtTime == null)
                {
                    return; // Be tolerant of nulls
                }

                _originalAnnoScale = annoScaleAtTime.Name;
                _database = viewportId.Database;

                // Set it to the annoscale of the viewport
                AnnoObjectHandler.SetCurrentAnnotationScale(port.AnnotationScale.Name, _database, false);
                trans.Commit();
            }
        }


        public void Dispose()
        {
            if (_originalAnnoScale != null && _database != null)
            {
                AnnoObjectHandler.SetCurrentAnnotationScale(_originalAnnoScale, _database, false);
            }
        }

        #endregion

        #region Private attributes

        private string                  _originalAnnoScale;
        private Database                _database;

        #endregion
    }


    // RADD-1528 Handling annotative scaling of blockrefs and attribs
    sealed class AnnotativeBlockHandler
    {
        #region Public methods

        public AnnotativeBlockHandler()
        {
            _dstTrans = null;
        }

        public void ScaleAnnotativeBlockRefs(Entity clonedEnt, double annoScale)
        {
            if (annoScale == 0d)
            {
                return; // Potentially the user doesn't know there's an annotative objects and performed an anno state set operation (AskPaperSpace)
            }

            // RADD-1528 anno blocks and embedded anno block need a special anno scale touching point
            // If we just touch top level block, which will change from anno to FLAT but embedded anno block does not, the result is mixture with annotative and non-annotative   
            BlockReference br = clonedEnt as BlockReference;
            if (br != null)
            {
                // scale anno block only once
                // anno attrs in anno blkref will be touched via IScaler interface
                ScaleAnnoBlockRef(br, annoScale);

                // scale nested anno blocks recursively
                using (Transaction trans = _dstTrans = br.Database.TransactionManager.StartTransaction())
                {
                    ScaleNestedAnnotativeBlockRefs(br, annoScale);
                    _dstTrans.Commit();
                }
                _dstTrans = null;
            }
        }

        public static void MakeAllBlockTableRecordsNonAnnotative(Database dstDb)
        {
            if (dstDb == null)
            {
                return; // Be tolerant of nulls
            }

            using (Transaction trans = dstDb.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(dstDb.BlockTableId, OpenMode.ForRead, false) as BlockTable;
                foreach (ObjectId id in bt)
                {
                    if (!id.IsErased)
                    {
                        BlockTableRecord btr = trans.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                        if (AnnoObjectHandler.IsObjectAnnotative(btr))
                        {
                            // make this block definition non-annotative ( BTR's state can not be modified when BTR's flag is set to IsLayout )
                            btr.UpgradeOpen();
                            btr.Annotative = AnnotativeStates.False;

                            // turn off all contexts to make all references non-annotative as well
                            // Note that an annotative block's definition can be non-annotative
                            
                            ObjectIdCollection btrRefsIds = btr.GetBlockReferenceIds(true, false); // direct references only (not xref'ed)
                            foreach (ObjectId btrRefId in btrRefsIds)
                            {
                                if (btrRefId.IsNull)
                                {
                                    continue; // Be tolerant of null ids
                                }

                                BlockReference brRef = trans.GetObject(btrRefId, OpenMode.ForWrite, false, true) as BlockReference;
                                if (brRef == null)
                                {
                                    continue; // Be tolerant of nulls
                                }

                                ExportLayout.Wrappers.AnnotationContextHelper.RemoveAllContexts(brRef);
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }

        #endregion

        #region Private methods

        private void ScaleAnnoBlockRef(BlockReference blockref, double annoScale)
        {
            bool isAnnotative = AnnoObjectHandler.IsObjectAnnotative(blockref);

            // Do a dummy set scale to avoid issues with assymetrical scaling 
            // of anno inserts.

            Scale3d scaleFactors = blockref.ScaleFactors;
            blockref.ScaleFactors = scaleFactors;

            // This block of code replicates the original code that scaled
            // attributes linked to annotative blockrefs.

            if (blockref.AttributeCollection.Count > 0)
            {
                using (Transaction trans = blockref.Database.TransactionManager.StartTransaction())
                {
                    AttributeCollection attribs = blockref.AttributeCollection;
                    foreach (ObjectId id in attribs)
                    {
                        AttributeReference attRef = trans.GetObject(id, OpenMode.ForWrite, false, true) as AttributeReference;
                        if (attRef != null)
                        {
                            if (isAnnotative || attRef.Annotative == AnnotativeStates.True)
                            {
                                // TFS 212149 / RADD-1334 ->  TFS 223469 / RADD-1575
                                // Originally we were only checking if the parent blkref
                                // was annotative before doing this.  However, if the blkref is
                                // Flat but the attrib is Annotative (possligle if you
                                // changed a Annotative block's structure to Flat and then
                                // saved).  If I remove the check for attRef.Annotative ==
                                // true then the attribs within this entity will not match
                                // the positions of the 'Annotative-Resolved'  blkref.
                                // I DO NOT NEED TO FEEL BAD ABOUT THIS HACK.  The only reason this is necessary is
                                // because of the Autodesk.AutoCAD.DatabaseServices.ScaleTransformer
                                // being annotation aware.  This means that if something is Annotative
                                // it will NOT have its position scaled, only its height and the other
                                // content (if any). BY DEFAULT ANNO ATTRIBUTES =/= ANNOTATIVE.
                                // 
                                //
                                // Consider a default dividable circular block with an anno attribute
                                //
                                // ctxx#1
                                //      attribute positions scaled ( not unform scale )
                                // ctxx#2
                                //      attribute positions scaled
                                // ctxx#3
                                //      attribute positions NOT-scaled 
                                //      (due to scaling implemetation ... if something 
                                //       is Annotative the ENTIRE THING isn't scaled when the
                                //       entire selection needs to be scaled.)
                                ((DBText)attRef).Height /= annoScale;
                            }
                        }
                    }
                    trans.Commit();
                }
            }
        }

        private void ScaleNestedAnnotativeBlockRefs(BlockReference ownerBRef, double annoScale)
        {
            if (_dstTrans == null ||
                ownerBRef == null)
            {
                return; // Be tolerant of nulls
            }

            BlockTableRecord blockDef = _dstTrans.GetObject(ownerBRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            if (blockDef == null)
            {
                return; // Be tolerant of nulls
            }

            foreach (ObjectId id in blockDef)
            {
                Entity containedEnt = _dstTrans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
                if (containedEnt == null)
                {
                    continue; // Be tolerant of nulls
                }

                BlockReference nestedBRef = containedEnt as BlockReference;
                if (nestedBRef == null)
                {
                    continue; // Be tolerant of nulls
                }

                if (AnnoObjectHandler.IsObjectAnnotative(nestedBRef))
                {
                    BlockReference nestedBRefWrite = _dstTrans.GetObject(id, OpenMode.ForWrite, false, true) as BlockReference;
                    ScaleAnnoBlockRef(nestedBRefWrite, annoScale);
                }

                ScaleNestedAnnotativeBlockRefs(nestedBRef, annoScale);
            }
        }

        #endregion

        #region Private attributes

        private Transaction _dstTrans;

        #endregion
    }


    // RADD-1526 Handling of erase (from anno vis concepts) and non-annotative within block definition
    sealed class AnnotativeObjectsInBlockRef
    {
        #region Public methods

        public AnnotativeObjectsInBlockRef()
        {
            _dstTrans = null;
        }

        public void MakeBlockContentsNonAnnotative(BlockReference blockRef, double vpCustomScale, ObjectId vpId, bool modifyCurrentBtr)
        {
            if (!DebugUtil.Verify(blockRef != null && !vpId.IsNull))
            {
                return; // Be tolerant of odd cases
            }

            // perform this on BR's BTR within destination database

            using (Transaction trans = _dstTrans = blockRef.Database.TransactionManager.StartTransaction())
            {
                if (!this.BlockRefContentsAnnotative(blockRef))
                {
                    return; // if current BTR contents are not annotative then just bail
                }
                if (!DebugUtil.Verify(blockRef.IsWriteEnabled))
                {
                    return; // exploder should have ensured its writable
                }
                
                BlockTableRecord newBtr = null;
                if (modifyCurrentBtr)
                {
                    // external authority has guaranteed this is a n-n-n, and wants the blockref's btr changed
                    newBtr = _dstTrans.GetObject(blockRef.BlockTableRecord, OpenMode.ForWrite) as BlockTableRecord;
                }
                else
                {
                    // need to add a new anonymous block with cloned-from-source contents
                    using (IdMapping idMap = new IdMapping())
                    {                        
                        BlockTableRecord sourceBtr = _dstTrans.GetObject(blockRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                        if (sourceBtr == null)
                        {
                            return; // Be tolerant of nulls
                        }

                        BlockTable bt = _dstTrans.GetObject(blockRef.Database.BlockTableId, OpenMode.ForWrite) as BlockTable;
                        if (bt == null)
                        {
                            return; // Be tolerant of nulls
                        }

                        newBtr = new BlockTableRecord();
                        newBtr.Name = "*E";
                        ObjectId newBtrId = bt.Add(newBtr);
                        if (!newBtrId.IsValid)
                        {
                            throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidExtents);
                        }
                        _dstTrans.AddNewlyCreatedDBObject(newBtr, true);

                        // clone the source block contents into the named block
                        // change the blockref to point it to the new block

                        // TFS 202829 -- Can't pass ObjectIdCollection id directly to deepcloning, because
                        // it will be created by the source transaction within clone xref graph and then 
                        // the source transaction will free it during commit ( but we're in different thread :(
                        // and even if we would be in same thead a transaction does not guarantee that it will
                        // always finish successfully

                        // We must create copy of this ObjectIdCollection manually

                        ObjectIdCollection clonedObjsIds = new ObjectIdCollection();
                        foreach (ObjectId id in sourceBtr)
                        {
                            clonedObjsIds.Add(id);
                        }

                        blockRef.Database.DeepCloneObjects(clonedObjsIds, newBtrId, idMap, false); 
                        blockRef.BlockTableRecord = newBtr.Id; // point ref to new block                 
                    }
                }

                if (newBtr != null)
                {
                    this.MakeObjectsNonAnnotativeWithinBlockDef(newBtr, vpCustomScale, vpId);
                }
                
                _dstTrans.Commit();
            }
        }

        #endregion

        #region Private methods

        private void MakeObjectsNonAnnotativeWithinBlockDef(BlockTableRecord newBtr, double vpCustomScale, ObjectId vpId)
        {
            ObjectIdCollection ids = new ObjectIdCollection();
            foreach (ObjectId id in newBtr)
            {
                ids.Add(id);
            }

            using (Transaction trans = vpId.Database.TransactionManager.StartTransaction())
            {
                // AnnotativeObjectVisibility helper uses viewport as interface to command level options for a particular layout's viewports
                // We need to use the source viewport
                Viewport vp = trans.GetObject(vpId, OpenMode.ForRead, false, true) as Viewport;

                bool cannoAllVisOpt = vp == null ? false : AnnotativeObjectVisibility.CurrentLayoutAnnoAllVisible(vp.Database, trans);
            
                do  // S:0120762 ExportLayout.KillingIt -file wx/192803.dwg -- circular, customized anno blrk with vad attr
                {
                    /*  S:011DA3A ExportLayout.KillingIt -file .\ExportLayout\tests\utestdata\wx\213128.dwg  ===========================

                            We problem is that I am trying to change the current containers in-place, which is resulting in
                            the xref drawable's parameter being invalidated (The drawable is in the databases cache and its
                            xref tree probably gets swept by the changes.

                            New logic repeats this operation over the newly created objects (which are the result of the exploding
                            of the original blockrefs within the block define, or something )
            
                        =============================================================================================== */

                    // TFS 221915 / RADD-1509 Also whacked from 215005 v1 and ERD's R2008 native ext-ref cannot xref any alien anno object

                    ObjectIdCollection explodedIds = new ObjectIdCollection();   // see S:011DA3A below (RADD-1527)

                    foreach (ObjectId id in ids)
                    {
                        // Just deal with anno objects here
                        Entity ent = _dstTrans.GetObject(id, OpenMode.ForWrite, false, true) as Entity;
                        if (ent == null)
                        {
                            continue; // Be tolerant of nulls
                        }

                        // make this anno object "FLAT" (use native owning btr scale, set owning btr flag to FLAT)
                        if (vp != null &&
                            !cannoAllVisOpt)    // even if this is WX, we need to erase if non-anno contents of block are not visible in any scale
                        {
                            // TFS 214130 -- for performance, we wish to avoid a lot more ObjId look-ups, so act on contents directly here, JIT
                            AnnoObjectVisibilityState memberState = AnnotativeObjectVisibility.VisibilityState(ent, vp, trans);
                            if (memberState == AnnoObjectVisibilityState.NotVisible)
                            {
                                ent.Erase();
                                continue;
                            }
                        }

                        AnnoObjectHandler.MakeNonAnnotative(ent, 0);

                        if (DatabaseUtilities.IsTrueBlockReference(ent))
                        {
                            BlockReference bRef = ent as BlockReference;
                            if (this.BlockRefContentsAnnotative(bRef))
                            {
                                // Problem: TFS 214130 -- Exploding in most recent command context HAS to exclude attributes or positions get all wrong
                                //                  => But the parent block ref already had its attributes properly exploded out with everything else,
                                //                  => and any nested child attributes in bRef are non-anno, and need the parent's InsertXform as a update post-application
                                //                     (that's more code complexity we don't need as updating the parent block attributes gets the same result). 
                                SmartExploder expl = new SmartExploder();
                                expl.ExplodeAndAppend(bRef, vpCustomScale, true, true, true, false);    // expl and erase nested blockref
                                if (expl.Exploded)
                                {
                                    foreach (ObjectId newId in expl.ExplodeResultIds)
                                    {
                                        explodedIds.Add(newId); // non-circular
                                    }

                                    bRef.Erase();   // S:0123951
                                }
                            }
                        }
                    } // forearch

                    ids = explodedIds;  // S:011DA3A
                }
                while (ids.Count > 0);
            }
        }

        private bool BlockRefContentsAnnotative(BlockReference blockRef)
        {
            BlockTableRecord blockTableRec = _dstTrans.GetObject(blockRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            if (blockTableRec == null)
            {
                return false; // Be tolerant of nulls
            }

            foreach (ObjectId id in blockTableRec)
            {
                Entity ent = _dstTrans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
                if (ent == null)
                {
                    continue; // Be tolerant of nulls
                }

                if (AnnoObjectHandler.IsObjectAnnotative(ent))
                {
                    return true;
                }

                if (DatabaseUtilities.IsTrueBlockReference(ent))
                {
                    BlockReference nestedRef = ent as BlockReference;
                    if (nestedRef == null)
                    {
                        continue; // Be tolerant of nulls
                    }

                    // recurse
                    bool nestedToReturn = this.BlockRefContentsAnnotative(nestedRef);
                    if (nestedToReturn)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Private attributes

        Transaction _dstTrans;

        #endregion
    }
}
