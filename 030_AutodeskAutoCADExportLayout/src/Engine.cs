/*
 * Exports one paper space layout into a new standalone database in which the content seen through
 * each viewport is flattened into model space. ExportLayout converts the source database to a
 * working copy and makes it the working database. It then gathers the viewports and objects,
 * caches each viewport's transform and scales, builds trim boundaries, and clones, transforms and
 * trims the objects one viewport at a time, collecting draw order as it goes. A single shared
 * Engine instance keeps per-export state in its fields; Initialize fills them and Reset clears
 * them after every export. The working database is restored at the end.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ExportLayout.Wrappers;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Holds the state of one export at a time. The fields are valid only between Initialize and
    /// Reset inside ExportLayout.
    /// </summary>
    public sealed class Engine
    {
        /// <summary>
        /// Keyed by source viewport id. It is filled by CacheAllViewportData and read by every
        /// later step; Reset disposes each value and clears it.
        /// </summary>
        Dictionary<ObjectId, ExportedViewportData> _viewportDataDictionary;
        /// <summary>
        /// The converted working copy being exported from, not the caller's database.
        /// </summary>
        Database _sourceDb;
        /// <summary>
        /// The database built by the export and handed back to the caller.
        /// </summary>
        Database _targetDb;
        ObjectId _layoutId;
        /// <summary>
        /// The viewport at index 0 of the gathered list, which is treated as the paper space
        /// viewport.
        /// </summary>
        ObjectId _paperspaceViewportId;
        /// <summary>
        /// When this is non-null, ExportLayout shows a progress meter with this text. Reset clears
        /// it, so it must be set again before each export.
        /// </summary>
        string _progressBarDesc;
        /// <summary>
        /// Reports the converter's error status when conversion fails.
        /// </summary>
        ErrorStatus _engineStatus;
        /// <summary>
        /// Holds the cloned hatches; the entry at the same index in _hatchScales holds the
        /// annotation scale of the viewport each one came from.
        /// </summary>
        ObjectIdCollection _hatchObjIds;
        DoubleCollection _hatchScales;        

        /// <summary>
        /// The shared instance, created on first use.
        /// </summary>
        private static Engine _engine = null;
        /// <summary>
        /// Creates the instance on the first call and returns the same one after that.
        /// </summary>
        public static Engine Instance()
        {
            if (_engine == null)
                _engine = new Engine();

            return _engine;
        }

        /// <summary>
        /// Write-only; ExportLayout reads it once to decide whether to show a progress meter.
        /// </summary>
        public string ProgressBarDescription
        {
            set { _progressBarDesc = value; }
        }

        /// <summary>
        /// Initialize resets this to Succeeded. A failed conversion sets it to the converter's
        /// status and makes ExportLayout return null.
        /// </summary>
        public ErrorStatus EngineStatus
        {
            get { return _engineStatus; }
            set { _engineStatus = value; }
        }

        /// <summary>
        /// Exports with default custom object conversion settings.
        /// </summary>
        public Database ExportLayout(ObjectId srcLayoutId)
        {
            return this.ExportLayout(srcLayoutId, new CustomObjectConversionSettings());
        }

        // new API allowing CustomObject conversion control
        internal CustomObjectConversionSettings ConversionSettings { get; set; }
        /// <summary>
        /// Returns a new database that holds the layout's content, or null if conversion fails or
        /// preprocessing declines. Nothing done to the converted source copy inside the transaction
        /// is kept, because it is always aborted. On a runtime exception the partly built target is
        /// disposed and the exception is rethrown.
        /// </summary>
        public Database ExportLayout(ObjectId srcLayoutId, CustomObjectConversionSettings settings)
        {
            Database rtnDb = null;

            // Stored for the rest of the export on the shared instance.
            ConversionSettings = settings;

            // A ProgressMeter instance is used for GUI
            //
            bool useProgressBar = (_progressBarDesc != null);
            // The meter starts with a limit of 5, which is raised once the number of viewports is
            // known.
            ProgressMeter pm = null;
            if (useProgressBar)
            {
                pm = new ProgressMeter();
                pm.SetLimit(5);
                pm.Start(_progressBarDesc);
            }

            // The export works on a converted copy so the caller's database is never changed; the
            // using block disposes that copy when the method returns.
            CustomObjectConverter coc = new CustomObjectConverter();
            Database inputDb = coc.Convert(srcLayoutId.Database);
            using (inputDb)
            {
                // A null result means conversion failed. The converter's status is exposed through
                // EngineStatus and the meter is stopped before returning.
                if (inputDb == null)
                {
                    EngineStatus = coc.ConverterErrorStatus;
                    if (useProgressBar) pm.Stop();
                    return null;
                }
                
                LayoutManager layMgr = LayoutManager.Current;
                // The current layout's name is read while the caller's database is still the
                // working one.
                string oldLayoutName = layMgr.CurrentLayout;
                // The switch comes first so the name lookup on the next line resolves in the
                // converted copy; the outer finally switches back.
                HostApplicationServices.WorkingDatabase = inputDb; // switch to new input database for rest of operation.
                // The id belongs to the converted copy, so Initialize takes that copy as
                // _sourceDb.
                ObjectId newLayoutId = layMgr.GetLayoutId(oldLayoutName); // find the layout for this new database.

                try
                {
                    // Sets up fresh per-export state and creates the empty target database.
                    Initialize(newLayoutId);
                    // Runs on the converted copy before the outer transaction starts.
                    Internal.Utils.DeleteDimConstraints(_sourceDb, true);

                    // This outer transaction is never committed. Everything nested in it on
                    // _sourceDb is undone by the Abort in the finally.
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = _sourceDb.TransactionManager.StartTransaction())
                    {

                        try
                            {
                                // PreProcessDatabase returns true as written, so this early return
                                // is not taken. If it were taken, the finally would still run and
                                // reset the state while the method returned null.
                                if (!PreProcessDatabase())
                                    return null;

                                SetupDatabase setupDb = new SetupDatabase();
                                // Prepares the target from the source layout before any content is
                                // cloned into it.
                                setupDb.InitialNewDB(_sourceDb, _layoutId, _targetDb);        

                                // Setup target db with UISetups, Scales
                                AnnoObjectHandler.AddCustomScales(_sourceDb, _targetDb);

                                using (ObjectIdCollection viewports = new ObjectIdCollection())
                                {
                                    using (ObjectIdCollection paperspaceObjects = new ObjectIdCollection())
                                    {
                                        using (ObjectIdCollection modelSpaceObjects = new ObjectIdCollection())
                                        {
                                            // Fills the three lists from the source. The paper
                                            // space viewport goes first in viewports, the other
                                            // viewports follow, and the layout's other entities go
                                            // to paperspaceObjects.
                                            GatherObjectsForExport(viewports, paperspaceObjects, modelSpaceObjects);

                                            // Rough progress estimate: one step per viewport plus two.
                                            //
                                            if (useProgressBar) 
                                                pm.SetLimit(viewports.Count+2);

                                            // Retrieve and cache the viewport data
                                            //
                                            CacheAllViewportData(viewports);

                                            // Create the boundaries used to trim the content of each viewport.
                                            CreateViewportBoundaries(viewports);

                                            // Track the progress.
                                            if (useProgressBar) pm.MeterProgress();

                                            // Export each model space viewport trimmed to its boundary,
                                            // then the paperspace objects.

                                            ObjectIdCollection targetObjects = new ObjectIdCollection();
                                            // The index runs from 1 to Count, and index % Count
                                            // gives 1, 2, … and finally 0. So the model space
                                            // viewports are exported first and the paper space
                                            // viewport at position 0 comes last. For 3 viewports
                                            // the order is 1, 2, 0. With no viewports the loop
                                            // does not run.
                                            for (int index = 1; index <= viewports.Count; index++)
                                            {
                                                // the paperspace viewport is the last one
                                                ObjectId viewportId = viewports[index % viewports.Count];


                                                // the paperspace viewport exports the paperspace objects untrimmed
                                                if (index == viewports.Count)
                                                    ExportOneViewport(viewportId, paperspaceObjects, false);
                                                else
                                                    ExportOneViewport(viewportId, modelSpaceObjects, true);

                                                // keep track of the draw order
                                                //
                                                CollectDrawOrder(targetObjects);

                                                // Track the progress.
                                                if (useProgressBar) pm.MeterProgress();
                                            }

                                            // Applies the accumulated order once, after all
                                            // viewports are exported.
                                            SetDrawOrder(targetObjects);
                                        }
                                    }

                                    // Erase the target viewport extent polyline
                                    EraseViewportExtentPolyline(viewports);
                                }

                                // Completes the target setup using the paper space viewport.
                                setupDb.FinalizeNewDb(_sourceDb, _targetDb, _paperspaceViewportId);
                                setupDb.ResetDimStyleText(_targetDb);

                                setupDb.UpdateAllDimensions(_targetDb);

                                // Reset the annotation scale in from the viewport.
                                AnnoObjectHandler.ResetAnnoDB(_targetDb);

                                // Make *ALL* xrefs non-annotative
                                AnnotativeBlockHandler.MakeAllBlockTableRecordsNonAnnotative(_targetDb);

                                // Hatches scale must be done last because those are post ResetAnnoScaleDependent 
                                // and AnnoObjectHandler.MakeNonAnnotative which attempts to set the hatch
                                // scale to the viewport annotation scale.
                                HatchScale hs = new HatchScale();
                                // Applies the scales recorded during CloneAndTrim. The two lists
                                // are parallel, so each hatch gets the annotation scale of the
                                // viewport it came from.
                                hs.UpdateHatchBoundaries(_hatchObjIds, _hatchScales);

                                // Makes model space the active space in the exported drawing.
                                _targetDb.TileMode = true;
                            
                                // Raised only when the export succeeds. Handlers get the converted
                                // source copy, which is disposed when this method returns.
                                FireExportLayoutEnded(_sourceDb, _targetDb);
                            }
                            catch (Autodesk.AutoCAD.Runtime.Exception es)
                            {
                                // Only AutoCAD runtime exceptions are caught here; any other
                                // exception still passes through the finally blocks.
                                string s = "ExportLayout.Engine caught unhandled exception " + es.Message;
                                Debug.WriteLine(s);

                                // The half-built target is disposed and cleared, so the finally
                                // hands back null and the exception reaches the caller.
                                _targetDb.Dispose();
                                _targetDb = null;

                                throw (es);
                            }

                        finally
                            {
                                if (useProgressBar) pm.Stop();

                                // Rolls back every change the export made to the converted source
                                // within this transaction, whether it succeeded or failed.
                                tr.Abort(); // make extra sure to rollback any changes to this database.

                                // The target must be taken before Reset clears _targetDb.
                                rtnDb = _targetDb;

                                // Clears the per-export state and disposes the cached viewport
                                // data. It also clears the progress description, so the next
                                // export runs without a meter unless the description is set again.
                                Reset();
                            }
                        }
                }
                finally
                {
                    // Runs even when an exception escapes, so the caller's database is always the
                    // working database again.
                    HostApplicationServices.WorkingDatabase = srcLayoutId.Database; //Restore working db.
                }
                
                // Null if the export threw or was declined; otherwise the new target database.
                return rtnDb;
            }
        }

#region Multiple Viewport Layout Export Functionality
        // Initialize all the variable for this instance.
        private Engine()
        {
            _viewportDataDictionary = null;

            _sourceDb = null;
            _targetDb = null;
            _layoutId = ObjectId.Null;

            _paperspaceViewportId = ObjectId.Null;

            _progressBarDesc = null;
            _engineStatus = ErrorStatus.Succeeded;


            _hatchObjIds = null;
            _hatchScales = null;
        }

        /// <summary>
        /// Must be called before any other export step. It binds the engine to the layout's
        /// database and creates the empty target and the empty hatch lists.
        /// </summary>
        private void Initialize(ObjectId layoutId)
        {
            _engineStatus = ErrorStatus.Succeeded;
            _layoutId = layoutId;
            _sourceDb = layoutId.Database;
            // The arguments build default content without associating the database with a
            // document, so the target starts as a blank drawing.
            _targetDb = new Database(true, true);

            _paperspaceViewportId = ObjectId.Null;

            // Cache viewport view properties
            _viewportDataDictionary = null;

            _hatchObjIds = new ObjectIdCollection();
            _hatchScales = new DoubleCollection();

        }

        /// <summary>
        /// Disposes each cached ExportedViewportData before dropping the dictionary. The null
        /// checks let it run safely even if Initialize or caching did not finish.
        /// </summary>
        private void Reset()
        {
            _progressBarDesc = null;
            _layoutId = ObjectId.Null;
            _sourceDb = null;
            _targetDb = null;
            _paperspaceViewportId = ObjectId.Null;

            if (_viewportDataDictionary != null)
            {
                foreach (KeyValuePair<ObjectId, ExportedViewportData> keyval in _viewportDataDictionary)
                {
                    keyval.Value.Dispose();
                }

                _viewportDataDictionary.Clear();
                _viewportDataDictionary = null;
            }

            if (_hatchObjIds != null)
            {
                _hatchObjIds.Clear();
                _hatchObjIds = null;
            }

            if (_hatchScales != null)
            {
                _hatchScales.Clear();
                _hatchScales = null;
            }
        }
#endregion

#region Generic Export Routines
#endregion

#region Viewport Handling
#region Public Methods
#endregion

#region Private Methods
        #region Properties
        private Dictionary<ObjectId, ExportedViewportData> ViewportData
        {
            get { return _viewportDataDictionary; }
        }
        #endregion

        /// <summary>
        /// Returns true as written, which lets the export continue.
        /// </summary>
        bool PreProcessDatabase()
        {
            return true;
        }

        // Cache the data of every viewport; the first one is the paperspace viewport.
        private void CacheAllViewportData(ObjectIdCollection viewports)
        {
            // The viewport at position 0 is flagged as paper space. GatherObjectsForExport puts
            // the database's paper space viewport there when it has one; otherwise the first
            // viewport found in the layout takes that role.
            _viewportDataDictionary = new Dictionary<ObjectId, ExportedViewportData>(viewports.Count);

            for (int index = 0; index < viewports.Count; index++)
            {
                ObjectId viewportId = viewports[index];

                // identify the paperspace viewport for special case handling later.
                if (index == 0)
                    _paperspaceViewportId = viewportId;

                // The entry has to exist before CacheViewportViewProperties writes through
                // ViewportData[viewportId], because that lookup throws on a missing key. A
                // duplicate id would replace the earlier entry.
                ViewportData[viewportId] = new ExportedViewportData(index == 0);

                CacheViewportViewProperties(viewportId);
            }
        }

        // Create the boundaries of the model space viewports in the target database.
        // A non-rectangular clip entity is cloned; otherwise a polyline is created
        // from the viewport outline.
        private void CreateViewportBoundaries(ObjectIdCollection viewports)
        {
            // With fewer than two entries there is only the paper space viewport, so there is
            // nothing to trim against.
            if (viewports.Count < 2)
                return;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
            {
                using (Autodesk.AutoCAD.DatabaseServices.Transaction sourceTrans = _sourceDb.TransactionManager.StartTransaction())
                {
                    ObjectId targetSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(_targetDb);
                    var targetBlockTableRecord = targetTrans.GetObject(targetSpaceId, OpenMode.ForRead, false) as BlockTableRecord;
                    if (!DebugUtil.Verify(targetBlockTableRecord != null))
                        return;

                    // We need this to compare to create viewport invisibility state.
                    var viewportZero = sourceTrans.GetObject(viewports[0], OpenMode.ForRead, false, true) as Viewport;
                    if (viewportZero == null)
                        return;

                    // Starts at 1 to skip the paper space viewport.
                    for (int index = 1; index < viewports.Count; index++)
                    {
                        ObjectId viewportId = viewports[index];

                        if (!DebugUtil.Verify(ViewportData.ContainsKey(viewportId)))
                            continue;

                        Entity boundaryEnt = null;

                        // We are explicitly using the source viewport here b/c we are
                        // gathering source related viewport, non-rect boundary.
                        //
                        var viewport = sourceTrans.GetObject(viewportId, OpenMode.ForRead) as Viewport;

                        // Check if Non rectanglular clip bounadaries exist
                        if (viewport.NonRectClipOn)
                        {
                            // check the existing viewport boundary / entity for clipping
                            ObjectId clipObjId = ObjectId.Null;

                            // The clip entity lives in the source paper space; it is checked for
                            // validity before cloning.
                            clipObjId = viewport.NonRectClipEntityId;

                            // If the NonRectClipEntity is erased sometimes EntityID.IsNull is false
                            // so we must add in this extra check.
                            if (clipObjId.IsValid && !clipObjId.IsErased)
                            {
                                // Wblock the clip entity so that its dependencies come along.
                                using (IdMapping idMap = new IdMapping())
                                {
                                    using (var objsToClone = new ObjectIdCollection())
                                    {
                                        objsToClone.Add(clipObjId);

                                        // We are pulling in all the layers, etc.
                                        _targetDb.WblockCloneObjects(objsToClone, targetSpaceId, idMap,
                                            DuplicateRecordCloning.Replace, false);

                                        if (!idMap.Contains(clipObjId))
                                            continue;

                                        IdPair map = idMap.Lookup(clipObjId);
                                        if (map.Value.IsNull || map.Value.IsErased)
                                            continue;

                                        boundaryEnt = targetTrans.GetObject(map.Value, OpenMode.ForRead, false, true) as Entity;
                                        // Stored so EraseViewportExtentPolyline can remove the
                                        // clone when the boundary turns out to be invisible.
                                        ViewportData[viewportId].ClonedVpNonRectClipObjId = map.Value;
                                    }
                                }
                            }
                        }

                        // if the boundaryEnt is valid, then there was a non-rectangular viewport
                        // if not generate a polyline from the rectangular viewport
                        if (viewport.Visible || !viewport.NonRectClipOn)
                        {
                            // Trimming needs a planar curve that is already in the database. A
                            // missing clone, a non-curve or a non-planar clip entity all fall back
                            // to the viewport outline.
                            if (boundaryEnt == null || boundaryEnt.ObjectId.IsNull || !(boundaryEnt is Curve) || !boundaryEnt.IsPlanar)
                            {
                                boundaryEnt = CreatePlineFromVp.CreatePolylineFromViewport(viewport);
                                // True only when the polyline replaces a non-rectangular clip,
                                // which marks it for erasure after export.
                                ViewportData[viewportId].TargetVpBoundaryIsTemporary = viewport.NonRectClipOn;

                                // The record is opened for write just long enough to append the
                                // boundary, and then downgraded again.
                                targetBlockTableRecord.UpgradeOpen();
                                targetBlockTableRecord.AppendEntity(boundaryEnt);
                                targetTrans.AddNewlyCreatedDBObject(boundaryEnt, true);
                                targetBlockTableRecord.DowngradeOpen();

                                CreatePlineFromVp.SetPolylineProps(boundaryEnt as Polyline, viewport);
                            }
                        }

                        // Check the visibility -
                        if (!viewport.NonRectClipOn)
                        {
                            // A rectangular boundary is hidden if the viewport is on a layer that
                            // is not visible from the paper space viewport, or if the viewport
                            // itself is not visible.
                            if (!LayerVisible.IsEntityOnVisibleLayer(viewport, viewportZero))
                                ViewportData[viewportId].IsBoundaryInvisible = true;

                            if (!viewport.Visible)
                                ViewportData[viewportId].IsBoundaryInvisible = true;
                        }
                        else // nonRect === true
                        {
                            // Check if the boundary is on a visible layer.
                            Entity boundaryEntInSourceDb = sourceTrans.GetObject(viewport.NonRectClipEntityId, OpenMode.ForRead, 
                                                                false, true) as Entity;
                            if (boundaryEntInSourceDb != null)
                            {
                                if (!LayerVisible.IsEntityOnVisibleLayer(boundaryEntInSourceDb, viewportZero))
                                    ViewportData[viewportId].IsBoundaryInvisible = true;
                            }
                        }

                        if (boundaryEnt != null)
                        {
                            ViewportData[viewportId].TargetVpBoundaryId = boundaryEnt.ObjectId;

                            // Applies the paper space viewport's per-viewport layer overrides,
                            // because the boundary stands in for a paper space object.
                            PerVpLayerProps.SimpleEntityPerVpProps(boundaryEnt, _paperspaceViewportId);

                            // Only the polyline outline of a rectangular viewport is forced to the
                            // continuous linetype; a cloned clip entity keeps its own.
                            if (!viewport.NonRectClipOn)
                                boundaryEnt.LinetypeId = _targetDb.ContinuousLinetype;
                        }
                    }
                }

                targetTrans.Commit();
            }
        }

        // CreateViewportBoundaries first creates polylines (boundaries)
        // then the main body trims (clips), then EraseViewportExtentPolyline() here, 
        // erase the polylines (boundaries) to end the process.
        private void EraseViewportExtentPolyline(ObjectIdCollection viewports)
        {
            // ignore first viewport as it is the paperspace viewport.
            for (int index = 1; index < viewports.Count; index++)
            {
                // Boundaries that are neither temporary nor invisible stay in the target as the
                // visible viewport frames.
                bool eraseBoundary = false;
                ObjectId viewportId = viewports[index];

                // temporary boundaries are always erased.
                if (ViewportData[viewportId].TargetVpBoundaryIsTemporary)
                {
                    eraseBoundary = true;
                }
                // invisible boundaries are erased as well.
                else if (ViewportData[viewportId].IsBoundaryInvisible)
                {
                    eraseBoundary = true;
                }

                if (eraseBoundary)
                {
                    if (!ViewportData[viewportId].TargetVpBoundaryId.IsNull)
                    {
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
                        {
                            // The flags on the final two arguments open the object even if it is
                            // already erased or on a locked layer.
                            var obj = targetTrans.GetObject(ViewportData[viewportId].TargetVpBoundaryId, OpenMode.ForWrite, false, true);
                            if (obj != null)
                                obj.Erase();

                            // Erase the cloned boundary object
                            // so that the boundary never gets exported.
                            if (ViewportData[viewportId].IsBoundaryInvisible)
                            {
                                // For an invisible non-rectangular viewport, both the outline
                                // polyline and the cloned clip entity are removed, so no frame is
                                // left behind.
                                if (ViewportData[viewportId].ClonedVpNonRectClipObjId.IsValid)
                                {
                                    var cloneObj = targetTrans.GetObject(ViewportData[viewportId].ClonedVpNonRectClipObjId, OpenMode.ForWrite, false, true);
                                    if (cloneObj != null)
                                        cloneObj.Erase();
                                }
                            }

                            targetTrans.Commit();
                        }
                    }
                }
            }
        }

        // Export the objects seen through one viewport into the target database.
        private void ExportOneViewport(ObjectId viewportId, ObjectIdCollection candidateObjects, bool doTrimming)
        {
            // Bail if the viewport is unknown.
            //
            if (!ViewportData.ContainsKey(viewportId))
                return;

            // Skip viewports that are missing or turned off.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction sourceTrans = _sourceDb.TransactionManager.StartTransaction())
            {
                // Opens with erased objects allowed; a null result means the id is not a viewport,
                // and that viewport is skipped.
                Viewport viewport = sourceTrans.GetObject(viewportId, OpenMode.ForRead, false, true) as Viewport;
                if (viewport == null)
                    return;

                // Viewports that are turned off export nothing.
                if (viewport.On == false)
                    return;
            }

            // Disposing the AnnotativeScaleSetter at the end of the block bounds the filtering,
            // scale setting and cloning that happen inside it.
            using (new AnnotativeScaleSetter(viewportId))
            {
                // Select out the objects that will need to be cloned.
                if (!FilterObjectSet(viewportId, candidateObjects))
                    return;

                // Set the annotation scale of the viewport on the target database.
                AnnoObjectHandler.SetCurrentAnnotationScale(viewportId, _targetDb, true);

                // Process for objects that are to be "relocated" (ui-term is clone).
                CloneAndTrim(viewportId, doTrimming);

                ExplodeAndTrim(viewportId, doTrimming);
            }
        }

        /// <summary>
        /// Copies the viewport's clonable objects into the target's model space. It then maps them
        /// from viewport to sheet space, rescales them, trims them to the boundary, applies scaling
        /// to block references, binds draw-order data and detaches hatch reactors. All later stages
        /// use the IdMapping from the clone to go from source ids to target ids.
        /// </summary>
        private void CloneAndTrim(ObjectId viewportId, bool doTrimming)
        {
            using (IdMapping idMap = new IdMapping())
            {
                // 1. Clone
                using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
                {
                    // Duplicate records such as layers and styles that already exist in the target
                    // are replaced by the incoming versions.
                    _targetDb.WblockCloneObjects(ViewportData[viewportId].SourceObjectIdsForClone,
                        SymbolUtilityServices.GetBlockModelSpaceId(_targetDb),
                        idMap, DuplicateRecordCloning.Replace, false);

                    targetTrans.Commit();
                }

                // 2. Fixup Dimension
                DimensionScale dimScale = new DimensionScale();
                // The dimension, hatch and field fixups run on the clones before any of them is
                // transformed.
                dimScale.DimensionScaleObjects(viewportId, idMap, ViewportData[viewportId].SourceObjectIdsForClone);

                // 2a. Fixup Hatches
                HatchScale hs = new HatchScale();
                hs.HatchScaleObjects(viewportId, idMap, ViewportData[viewportId].SourceObjectIdsForClone);

                // 3. Fixup fields in new cloned objects.
                FieldAjustment.AdjustFieldText(_sourceDb, _targetDb, idMap, 
                                ViewportData[viewportId].SourceObjectIdsForClone);

                // 4. Cache the viewport data for the trim routine.
                ViewportDataCache vpCache = new ViewportDataCache(viewportId);
                ObjectId vpbefore = _targetDb.CurrentViewportTableRecordId;
                // The trimmer receives the cache built from the target's current viewport table
                // record.
                ViewportDataCache vpCachebefore = new ViewportDataCache(vpbefore);

                // 5. Adjust and trim the cloned objects
                ObjectIdCollection blockRefIds = new ObjectIdCollection();
                using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
                {
                    ObjectId targetSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(_targetDb);
                    var targetBlockTableRecord = targetTrans.GetObject(targetSpaceId, OpenMode.ForRead, false) as BlockTableRecord;
                    // If model space cannot be opened, everything after this point for the
                    // viewport is skipped, including the block-reference scaling and the reactor
                    // cleanup.
                    if (targetBlockTableRecord == null)
                        return;

                    // if we are doing trimming we need to get our boundary out of the block
                    // table and now pass that into the trimming functions
                    Entity vpEnt = null;
                    if (doTrimming)
                    {
                        // When trimming is requested but the viewport has no boundary, vpEnt stays
                        // null and the objects are exported untrimmed.
                        if (!ViewportData[viewportId].TargetVpBoundaryId.IsNull)
                            vpEnt = targetTrans.GetObject(ViewportData[viewportId].TargetVpBoundaryId, 
                                OpenMode.ForRead, false, true) as Entity;
                    }

                    // Move the leaders to the end so that they are trimmed last.
                    PreTrimProcessForLeader(targetTrans, idMap, ViewportData[viewportId]);

                    // Iterates in the reordered sequence, so leaders come last. Objects that were
                    // not cloned, whose clone is erased, or whose clone opened into another
                    // database are skipped.
                    foreach (ObjectId sourceObjId in ViewportData[viewportId].SourceObjectIdsForClone)
                    {
                        if (!idMap.Contains(sourceObjId))
                            continue;

                        IdPair map = idMap[sourceObjId];
                        if (map.Value.IsNull || map.Value.IsErased)
                            continue;


                        Entity newEntity = targetTrans.GetObject(map.Value, OpenMode.ForWrite, false, true) as Entity;
                        if (newEntity == null || newEntity.Database != _targetDb)
                            continue;

                        try
                        {
                            // Reset the annotation scale dependent properties and make the entity non-annotative.
                            AnnoObjectHandler.ResetAnnoScaleDependentProps(newEntity);
                            // Annotation behaviour is fixed at the viewport's custom scale before
                            // the geometry is moved.
                            AnnoObjectHandler.MakeNonAnnotative(newEntity, 
                                ViewportData[viewportId].SourceViewportCustomScale);

                            // Paper space objects are already at sheet scale; only model space
                            // clones are moved through the view-to-sheet transform.
                            if (!ViewportData[viewportId].IsPaperspace)
                            {
                                BlockReference br = null;
                                if (DatabaseUtilities.IsTrueBlockReference(newEntity))
                                    br = newEntity as BlockReference;

                                // Records whether a block reference was uniformly scaled and
                                // orthogonal before the transform. If the transform breaks that,
                                // the check below restores it.
                                bool blockRefNormalizeScale = (br != null && br.BlockTransform.IsUniscaledOrtho());
                                newEntity.TransformBy(ViewportData[viewportId].ViewportTransform);
                                if (blockRefNormalizeScale)
                                {
                                    // restore uniform scaling of block references that lost it
                                    // in the transformation.
                                    if (!br.BlockTransform.IsUniscaledOrtho())
                                        br.ScaleFactors = new Scale3d(br.ScaleFactors.Z);
                                }
                            }

                            // Check for special cased entity types
                            if (newEntity is Autodesk.AutoCAD.DatabaseServices.Hatch)
                            {
                                _hatchObjIds.Add(newEntity.ObjectId);
                                // The hatch's scale is not applied here. It is stored under the
                                // same index as the hatch and applied in ExportLayout after all
                                // annotation handling is done.
                                _hatchScales.Add(ViewportData[viewportId].SourceViewportAnnotationScale);
                            }

                            // Adjust the dimension height to the viewport scale.
                            if (newEntity is Autodesk.AutoCAD.DatabaseServices.Dimension)
                            {
                                Autodesk.AutoCAD.DatabaseServices.Dimension dimension = newEntity as 
                                    Autodesk.AutoCAD.DatabaseServices.Dimension;
                                // The source id is passed so the height can be derived from the
                                // original dimension at the viewport's custom scale. The block is
                                // then rebuilt to match.
                                SetupDatabase.AdjustDimensionHeight(sourceObjId, dimension, targetTrans, 
                                    ViewportData[viewportId].SourceViewportCustomScale);
                                dimension.RecomputeDimensionBlock(true);
                            }

                            // For out of bound leader object - AcDbLeader::evaluateLeader
                            if (newEntity is Leader)
                            {
                                Leader leaderEntity = newEntity as Leader;
                                    try
                                    {
                                    leaderEntity.EvaluateLeader();
                                }
                                catch (Autodesk.AutoCAD.Runtime.Exception es)
                                {
                                    // NotApplicable and InvalidInput from evaluating a leader are
                                    // ignored; any other status is rethrown to the catch below.
                                    if (es.ErrorStatus != ErrorStatus.NotApplicable &&
                                        es.ErrorStatus != ErrorStatus.InvalidInput)
                                    {
                                        throw (es);
                                    }
                                }
                            }

                            if (newEntity is Autodesk.AutoCAD.DatabaseServices.Table)
                            {
                                Autodesk.AutoCAD.DatabaseServices.Table tableEntity =
                                    newEntity as Autodesk.AutoCAD.DatabaseServices.Table;
                                // Rebuilds the table's block so it matches the transformed
                                // geometry.
                                tableEntity.RecomputeTableBlock(false);
                            }

                            // Move the viewport layer properties to the entity itself.
                            PerVpLayerProps.SimpleEntityPerVpProps(newEntity, viewportId);

                            // deal with nested LVP's in block references
                            if (DatabaseUtilities.IsTrueBlockReference(newEntity))
                            {
                                BlockReference br = newEntity as BlockReference;

                                //  The problem is LVP in nested blocks....
                                PerLayerVpPropertiesForBlockRef lvpBr = new PerLayerVpPropertiesForBlockRef();
                                // The CreatedAnonymousBlock flag is passed on so the nested
                                // annotative handling knows the reference now points to an
                                // anonymous block.
                                lvpBr.ApplyLVPToBlockReference(br, viewportId);
                                bool isAnonymous = lvpBr.CreatedAnonymousBlock;

                                // Deal with further nesting -- deal with inner block references
                                AnnotativeObjectsInBlockRef blkAnno = new AnnotativeObjectsInBlockRef();
                                blkAnno.MakeBlockContentsNonAnnotative(br,
                                    ViewportData[viewportId].SourceViewportCustomScale, viewportId, isAnonymous);
                            }

                            if (!ViewportData[viewportId].IsPaperspace)
                            {
                                // Scale the linetype
                                if (!_sourceDb.Psltscale)
                                    newEntity.LinetypeScale *= ViewportData[viewportId].SourceViewportCustomScale;
                            }
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception es)
                        {
                            // A NotApplicable status ends the adjustments for this entity only; it
                            // is still trimmed and collected below. Any other status is rethrown
                            // out of the export.
                            if (es.ErrorStatus != ErrorStatus.NotApplicable)
                                throw (es);
                        }

                        // Trim off the stuff that lies outside the viewport boundary.
                        if (doTrimming && vpEnt != null)
                        {

                            GeometryTrimmer trimmer = new GeometryTrimmer();
                            // Trimming runs after the transform, so the entity and the boundary
                            // are both in sheet coordinates.
                            trimmer.RecursiveTrim(newEntity,
                                vpEnt, vpCachebefore, targetTrans, targetBlockTableRecord,
                                ViewportData[viewportId].SourceViewportCustomScale, true);

                        }

                        // Dimension Break fix up (do after possible Trim).
                        dimScale.UpdateDimBreak(newEntity);

                        // Collect the block references for annotative scaling later.
                        if (!newEntity.IsErased && DatabaseUtilities.IsTrueBlockReference(newEntity))
                            blockRefIds.Add(newEntity.Id);
                    }

                    targetTrans.Commit();
                }

                // Scale the annotative block references to the viewport annotation scale.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = _targetDb.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId objId in blockRefIds)
                    {
                        Entity e = tr.GetObject(objId, OpenMode.ForWrite, false, true) as Entity;
                        if (e == null || e.Database != _targetDb)
                            continue;

                        AnnotativeBlockHandler animHandler = new AnnotativeBlockHandler();
                        // Done in a separate transaction after the trim transaction commits, using
                        // the viewport's annotation scale rather than its custom scale.
                        animHandler.ScaleAnnotativeBlockRefs(e, ViewportData[viewportId].SourceViewportAnnotationScale);
                    }

                    tr.Commit();
                }
                blockRefIds.Dispose();

                // 8. Bind the sort entities dictionary and uproot the hatch reactors
                using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
                {
                    ObjectId targetSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(_targetDb);

                    var targetBlockTableRecord = targetTrans.GetObject(targetSpaceId, OpenMode.ForWrite, false) as BlockTableRecord;
                    if (DebugUtil.Verify(targetBlockTableRecord != null))
                    {
                        ObjectId srcSpaceId;
                        // The sort-entities data is bound from whichever source space the clones
                        // came from: paper space for the paper space pass, model space for the
                        // others.
                        if (ViewportData[viewportId].IsPaperspace)
                            srcSpaceId = SymbolUtilityServices.GetBlockPaperSpaceId(_sourceDb);
                        else
                            srcSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(_sourceDb);
        
                        AcInternalSvc.bindSortEntsDict(targetBlockTableRecord, srcSpaceId, idMap);
                    }
                    RXClass hatch_class = RXObject.GetClass(typeof(Hatch));
                    foreach (IdPair pair in idMap)
                    {
                        if (pair.Value.IsNull || pair.Value.IsErased)
                            continue;

                        // Reactors are removed from both the source hatch and its clone, for every
                        // pair whose clone is still live.
                        if (pair.Value.ObjectClass.IsDerivedFrom(hatch_class))
                        {
                            AcInternalSvc.uprootHatchReactor(pair.Key);
                            AcInternalSvc.uprootHatchReactor(pair.Value);
                        }
                    }

                    targetTrans.Commit();
                }
            }
        }

        private void ExplodeAndTrim(ObjectId viewportId, bool doTrimming)
        {
        }
#endregion
#endregion
#region Object Filtering

#region Public Methods
#endregion

#region Private Methods
        
        /// <summary>
        /// Fills the three lists that the caller owns. Erased objects are skipped in both spaces.
        /// </summary>
        private void GatherObjectsForExport(ObjectIdCollection viewports,
            ObjectIdCollection paperspaceObjects, ObjectIdCollection modelSpaceObjects)
        {
            using (Autodesk.AutoCAD.DatabaseServices.Transaction sourceTrans = _sourceDb.TransactionManager.StartTransaction())
            {
                var sourceBlockTableRecord = sourceTrans.GetObject(
                            SymbolUtilityServices.GetBlockModelSpaceId(_sourceDb), OpenMode.ForRead, false) as BlockTableRecord;

                foreach (ObjectId objId in sourceBlockTableRecord)
                {
                    if (objId.IsErased || objId.IsEffectivelyErased)
                        continue;

                    modelSpaceObjects.Add(objId);
                }

                // Reads the layout's own block table record, which holds its paper space entities
                // and viewports.
                Layout paperspaceLayout = sourceTrans.GetObject(_layoutId, OpenMode.ForRead, false) as Layout;
                var sourcePaperspaceBlockTableRecord = sourceTrans.GetObject(paperspaceLayout.BlockTableRecordId, OpenMode.ForRead) as BlockTableRecord;

                RXClass viewportClass = RXObject.GetClass(typeof(Viewport));
                ObjectId paperspaceVpId = _sourceDb.PaperSpaceVportId;
                // The database's paper space viewport is added first, because both the caching and
                // the export loop treat position 0 as paper space.
                if (!paperspaceVpId.IsNull)
                    viewports.Add(paperspaceVpId);

                foreach(ObjectId objId in sourcePaperspaceBlockTableRecord)
                {
                    if (objId.IsErased || objId.IsEffectivelyErased)
                        continue;
                    
                    // Skip the paperspace viewport, which was already added first.
                    if (objId == paperspaceVpId)
                        continue;

                    // Every other viewport goes to the viewport list; every non-viewport entity is
                    // exported later untrimmed in the paper space pass.
                    if (objId.ObjectClass.IsDerivedFrom(viewportClass))
                        viewports.Add(objId);
                    else
                        paperspaceObjects.Add(objId);
                }

                sourceTrans.Commit();
            }
        }

        // This is the main method to filter the objects to export for a viewport.
        private bool FilterObjectSet(ObjectId viewportId, ObjectIdCollection candidateObjects)
        {
            ObjectIdCollection interimObjects = null;
            if (!ViewportData.ContainsKey(viewportId))
                return false;

            try
            {
                // This is the caller's collection itself, so the removals below change the
                // caller's list.
                interimObjects = candidateObjects;

                // In the paper space pass, every cached viewport's non-rectangular clip entity is
                // removed, so clip outlines are not exported as ordinary paper space objects.
                if (ViewportData[viewportId].IsPaperspace)
                {
                    // Filter out the clip boundaries on paperspace (first pass)
                    foreach (KeyValuePair<ObjectId, ExportedViewportData> keyval in _viewportDataDictionary)
                    {
                        ExportedViewportData value = keyval.Value;

                        if (value == null)
                            continue;

                        if (!value.SourceVpClipObjectId.IsNull)
                        {
                            if (interimObjects.Contains(value.SourceVpClipObjectId))
                            {
                                interimObjects.Remove(value.SourceVpClipObjectId);
                            }
                        }
                    }
                }
                // Model space objects are kept only if they pass the visibility check with the
                // viewport's cached transform.
                if (!ViewportData[viewportId].IsPaperspace)
                {
                    // Keep only the objects visible through the viewport.
                    interimObjects = VisibilityChecker.GetVisibleObjects(interimObjects, viewportId, 
                        ViewportData[viewportId].ViewportTransform);
                }

                // Now take into account the nuance of whether the layer is off in the viewport
                interimObjects = LayerVisible.EntitiesOnVisibleLayer(interimObjects, viewportId);

                interimObjects = AnnotativeObjectVisibility.FilterOutAnnoObjectsNotVisible(interimObjects, viewportId); 

                // Skip if we end up with no visible objects.
                if (interimObjects.Count == 0)
                    return false;

                // Divide the entities into the classifier's sets.

                CloneClassifier classifier = new CloneClassifier();
                classifier.Classify(interimObjects);

                // If we don't have any objects remaining, skip.
                if (classifier.ClonableObjects.Count == 0 && classifier.DrawableObjects.Count == 0 && classifier.ExlodableObjects.Count == 0)
                    return false;

                // Only the clonable and drawable sets are stored; CloneAndTrim reads the clonable
                // set.
                ViewportData[viewportId].SourceObjectIdsForClone = classifier.ClonableObjects;
                ViewportData[viewportId].SourceObjectIdsForDraw = classifier.DrawableObjects;
                ViewportData[viewportId].SourceViewportId = viewportId;
            }
            finally
            {
                // Runs after the early returns as well as after success.
                if (interimObjects != null)
                    interimObjects.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Appends each object in the target model space's current draw order that is not yet in
        /// the list. Earlier entries keep their place, so objects from earlier viewports stay
        /// ahead. For example, [A, B] plus a current order of [A, B, C, D] gives [A, B, C, D].
        /// Nothing is changed, so the transaction is not committed.
        /// </summary>
        private void CollectDrawOrder(ObjectIdCollection objects)
        {
            using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
            {
                ObjectId targetSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(_targetDb);
                var targetBlockTableRecord = targetTrans.GetObject(targetSpaceId, OpenMode.ForRead, false) as BlockTableRecord;
                if (targetBlockTableRecord == null)
                    return;

                var drawOrder = targetTrans.GetObject(
                                        targetBlockTableRecord.DrawOrderTableId, 
                                        OpenMode.ForRead)
                                    as DrawOrderTable;
                if (drawOrder == null)
                    return;

                // The argument 0 is passed to GetFullDrawOrder as a byte.
                ObjectIdCollection drawObjIds = drawOrder.GetFullDrawOrder((byte)0);
                foreach (ObjectId objId in drawObjIds)
                {
                    if (!objects.Contains(objId))
                        objects.Add(objId);
                }
            }
        }

        private void SetDrawOrder(ObjectIdCollection objects)
        {
            using (Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans = _targetDb.TransactionManager.StartTransaction())
            {
                ObjectId targetSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(_targetDb);
                var targetBlockTableRecord = targetTrans.GetObject(targetSpaceId, OpenMode.ForRead, false) as BlockTableRecord;
                if (targetBlockTableRecord == null)
                    return;

                var drawOrder = targetTrans.GetObject(targetBlockTableRecord.DrawOrderTableId, OpenMode.ForWrite) as DrawOrderTable;
                if (drawOrder == null)
                    return;

                // Applies the list collected across all viewports as one relative order.
                drawOrder.SetRelativeDrawOrder(objects);

                targetTrans.Commit();
            }
        }
#endregion
#endregion

#region VP Properties
#region Public Methods
#endregion

#region Private Methods
        // Cache the viewport view properties and its view to world transformation.
        private void CacheViewportViewProperties(ObjectId viewportId)
        {
            using (Autodesk.AutoCAD.DatabaseServices.Transaction sourceTrans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport vp = sourceTrans.GetObject(viewportId, OpenMode.ForRead) as Viewport;

                //
                // Create the View to World transformation matrix.
                //
                Matrix3d viewToWorld = Matrix3d.WorldToPlane(
                    new Plane(vp.ViewTarget, vp.ViewDirection));

                // Adjust for the twist angle.
                viewToWorld = Matrix3d.Rotation(vp.TwistAngle,
                    new Vector3d(0.0, 0.0, 1.0), new Point3d(0.0, 0.0, 0.0)) * viewToWorld;

                // Scale around the view center.
                Point3d origin = new Point3d(vp.ViewCenter.X, vp.ViewCenter.Y, 0.0);
                // Scales about the view center. A point 10 units right of the view center ends up
                // 5 units right of it at a custom scale of 0.5.
                viewToWorld = Matrix3d.Scaling(vp.CustomScale, origin) * viewToWorld;

                // DCS to WCS
                Vector3d diff = new Vector3d(
                                    vp.CenterPoint.X - vp.ViewCenter.X,
                                    vp.CenterPoint.Y - vp.ViewCenter.Y, 0.0);

                // Moves the view center onto the viewport's paper space center. With view center
                // (100, 100), center point (5, 5) and scale 0.5, the point (110, 100) scales to
                // (105, 100) and then moves to (10, 5).
                viewToWorld = Matrix3d.Displacement(diff) * viewToWorld;

                ViewportData[viewportId].ViewportTransform = viewToWorld;
                ViewportData[viewportId].SourceViewportCustomScale = vp.CustomScale;
                ViewportData[viewportId].SourceViewportAnnotationScale = vp.AnnotationScale.Scale;
                ViewportData[viewportId].SourceViewDirection = vp.ViewDirection;
                ViewportData[viewportId].SourceViewTwistAngle = vp.TwistAngle;

                // The clip entity id is recorded so the paper space pass can leave clip outlines
                // out of its export.
                if (vp.NonRectClipOn)
                    ViewportData[viewportId].SourceVpClipObjectId = vp.NonRectClipEntityId;
                else
                    ViewportData[viewportId].SourceVpClipObjectId = ObjectId.Null;
            }
        }
#endregion
#endregion

// Move the leaders to the end of the clone list so that they are processed last.
void PreTrimProcessForLeader(Autodesk.AutoCAD.DatabaseServices.Transaction targetTrans, 
                               IdMapping idMap, ExportedViewportData exportedViewportData)
{
    // Only entries whose live clone is a leader are moved. Their relative order is kept, so [L1,
    // A, L2, B] becomes [A, B, L1, L2]. The cached collection is changed in place, so the loop in
    // CloneAndTrim sees the new order.
    var leaderIds = new ObjectIdCollection();
    RXClass leaderClass = RXObject.GetClass(typeof(Leader));
    foreach (ObjectId sourceObjId in exportedViewportData.SourceObjectIdsForClone)
    {
        if (!idMap.Contains(sourceObjId))
            continue;

        IdPair map = idMap[sourceObjId];
        ObjectId newEntityId = map.Value;
        if (newEntityId.IsNull || newEntityId.IsErased)
            continue;

        if (newEntityId.ObjectClass.IsDerivedFrom(leaderClass))
            leaderIds.Add(sourceObjId); //sourceObjId == key
    }

    // Remove leaders from their current position.
    foreach (ObjectId leaderObjId in leaderIds)
        exportedViewportData.SourceObjectIdsForClone.Remove(leaderObjId);

    // Add leaders back at the end.
    foreach (ObjectId leaderObjId in leaderIds)
        exportedViewportData.SourceObjectIdsForClone.Add(leaderObjId);
}

/// <summary>
/// Raises ExportLayoutEnded when it has subscribers.
/// </summary>
private void FireExportLayoutEnded(Database sourceDb, Database targetDb)
{
    if (ExportLayoutEnded != null)
        ExportLayoutEnded(this, new ExportLayoutEventArgs(sourceDb, targetDb));
}

/// <summary>
/// Raised after a successful export with the converted source copy and the new target database.
/// </summary>
public event ExportLayoutEventHandler ExportLayoutEnded;

}
}
