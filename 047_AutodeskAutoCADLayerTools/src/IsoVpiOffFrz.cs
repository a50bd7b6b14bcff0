/*
 * Runs the interactive part of four layer commands: it isolates the layers of a selection, turns
 * off or freezes the layer of one picked object, or freezes that layer in other layout viewports.
 * Prompt methods collect a selection set or one picked object into m_sset or m_ObjId.
 * createLayerList turns that into layer table record ids in m_arrLayerOffList. An apply method
 * then changes those layers in a transaction and clears the list in a finally block. Settings live
 * in static fields of LayerToolsUtils, reloaded from and written back to the registry around each
 * prompt. Every off, freeze or viewport-freeze that changes a layer pushes an UndoObject onto
 * m_arrOldObjIdList, and the in-prompt Undo keyword pops the most recent one.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// One instance serves one command, fixed by the LayerCommand passed in. Its lists carry state
    /// between prompt rounds, so a single instance has to be reused for the whole command for Undo
    /// to reach earlier picks.
    /// </summary>
    public class IsoVpiOffFrz
    {
        /// <summary>
        /// Selection from ISOSelecEntity, read by createLayerList only for LAYISO and reset to null
        /// after every apply or failed prompt.
        /// </summary>
        private SelectionSet m_sset;
        /// <summary>
        /// Object picked in the off/freeze/VPI prompts, replaced by its enclosing block reference
        /// when Block nesting is active; createLayerList reads its layer.
        /// </summary>
        private ObjectId m_ObjId;
        private Editor m_ed;
        /// <summary>
        /// Regen value read from CoreLayerUtilities once at construction and passed unchanged to
        /// every RegenLayers call.
        /// </summary>
        private int m_regenPending;
        /// <summary>
        /// Always 1; passed as the third argument of every RegenLayers call.
        /// </summary>
        private int m_regenRequired;
        private LayerCommand m_command;
        /// <summary>
        /// Fixed layer state name; SaveLayerState overwrites any state already stored under it.
        /// </summary>
        public const string ISOLayerStateName = "_LAYISO_STATE";
        /// <summary>
        /// Registered application name used to tag the xdata that SaveLayerState writes on the
        /// layer states dictionary.
        /// </summary>
        public const string RegAppName = "AcLayerTools";
        private LayerToolsUtils util;
        /// <summary>
        /// Layer ids the next apply step acts on. For LAYISO it holds every layer not used by the
        /// selection. For the other commands it holds the picked object's layer. It is appended to
        /// by createLayerList and emptied by the callers' finally blocks.
        /// </summary>
        private ArrayList m_arrLayerOffList = new ArrayList();
        /// <summary>
        /// Undo history used as a stack: entries are appended after each change and the last one is
        /// removed by the Undo keyword.
        /// </summary>
        public ArrayList m_arrOldObjIdList = new ArrayList();
        /// <summary>
        /// Scratch list handed to CoreLayerUtilities.RegenLayers as an ObjectId array and cleared
        /// right after each call.
        /// </summary>
        private ArrayList m_modifiedLayers = new ArrayList();

        /// <summary>
        /// The editor of the document active at construction is cached in m_ed and used for all
        /// prompts. The database is looked up again from the active document in each method.
        /// </summary>
        public IsoVpiOffFrz(LayerCommand command)
        {
            m_command = command;
            m_ed = Application.DocumentManager.MdiActiveDocument.Editor;
            m_regenPending = CoreLayerUtilities.RegenPending;
            m_regenRequired = 1;
            util = new LayerToolsUtils(command);
        }

        /// <summary>
        /// Prompts the user for the objects whose layers are to be isolated.
        /// </summary>
        /// <returns>True if a selection was made.</returns>
        public bool ISOSelecEntity()
        {
            // Reloads the static settings first so the settings line printed below reflects the
            // stored values, not a previous command's leftovers.
            util.readDefaultFromRegistry();
            // The ISO mode drives the message: 2 reports the lock setting with the current
            // LAYLOCKFADECTL value, 1 reports viewport freeze, and any other value reports off.
            if (LayerToolsUtils.m_nISOVpState == 2)
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_ISO_SETTINGS_PREVIOUS") + "\n",
                    LocalResources.GetString("IDS_ISO_LOCK_BEHAVIOR"),
                    LocalResources.GetString("IDS_ISO_FADE_KEYWORD"),
                    Application.GetSystemVariable("LAYLOCKFADECTL"));
            else if (LayerToolsUtils.m_nISOVpState == 1)
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_ISO_SETTINGS_PREVIOUS") + "\n",
                    LocalResources.GetString("IDS_ISO_HIDE_BEHAVIOR"),
                    LocalResources.GetString("IDS_ISO_VIEWPORTS_KEYWORD"),
                    LocalResources.GetString("IDS_LAYERTOOLS_VPFREEZE_KEYWORD_LOCAL"));
            else
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_ISO_SETTINGS_PREVIOUS") + "\n",
                    LocalResources.GetString("IDS_ISO_HIDE_BEHAVIOR"),
                    LocalResources.GetString("IDS_ISO_VIEWPORTS_KEYWORD"),
                    LocalResources.GetString("IDS_LAYERTOOLS_OFF_KEYWORD_LOCAL"));

            // Selection prompt with the localized keyword string plus the global keywords Settings
            // and Options, so keyword input can be recognised while objects are being selected.
            var psoOpts = new PromptSelectionOptions();
            psoOpts.MessageForAdding = LocalResources.GetString("IDS_ISO_MAIN_PROMPT");
            psoOpts.SetKeywords(LocalResources.GetString("IDS_ISO_MAIN_KEYWORD_LOCAL"), "Settings Options");
            IEnumerator itr = psoOpts.Keywords.GetEnumerator();
            util.hidePrompt(itr, "Options");
            // A keyword typed during selection raises isoKeywordInput, which runs the behaviour
            // sub-prompts nested inside the still-open selection prompt. Mode changes made there
            // take effect for the isolate step that follows.
            psoOpts.KeywordInput += isoKeywordInput;
            psoOpts.UnknownInput += isoUnknownInput;

            PromptSelectionResult prSelection = null;
            try
            {
                // GetSelection returns only when the user finishes or cancels the selection; a
                // thrown exception is reported as nothing selected.
                prSelection = m_ed.GetSelection(psoOpts);
            }
            catch
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_NOTHING_SELECTED"));
            }

            // Only an OK result keeps the selection; createLayerList later reads it from m_sset.
            if (prSelection.Status == PromptStatus.OK)
            {
                m_sset = prSelection.Value;
                return true;
            }

            // Cancel additionally empties the pending layer list so no earlier ids remain for a
            // later apply.
            if (prSelection.Status == PromptStatus.Cancel)
            {
                m_sset = null;
                m_arrLayerOffList.Clear();
                return false;
            }

            // Any other status, such as Error or None, drops the selection but leaves
            // m_arrLayerOffList as it is.
            m_sset = null;
            return false;
        }

        /// <summary>
        /// Prompts the user for the object whose layer is to be turned off or frozen.
        /// </summary>
        /// <param name="bOFFiniPrompt">True to show the current settings first.</param>
        /// <returns>True if the prompt was handled.</returns>
        public bool OFF_FRZSelecEntity(bool bOFFiniPrompt)
        {
            // Settings are reread on every round because this method calls itself after each pick.
            util.readDefaultFromRegistry();
            int nestingType;
            // Only LAYOFF uses the OFF nesting setting; every other command routed here uses the
            // FRZ one.
            if (m_command == LayerCommand.LAYOFF)
                nestingType = LayerToolsUtils.m_nOFFBlockNesting;
            else
                nestingType = LayerToolsUtils.m_nFRZBlockNesting;

            // Only the first call passes true; the recursive call below passes false, so the
            // settings line is printed once per command run.
            if (bOFFiniPrompt)
            {
                string vpMode, nestingMode;
                if (m_command == LayerCommand.LAYOFF)
                {
                    // Example: m_nOFFVpFreeze 1 with m_nOFFBlockNesting 2 prints the Vpfreeze
                    // keyword and the Entity keyword. Nesting 0 or any unknown value prints None.
                    if (LayerToolsUtils.m_nOFFVpFreeze == 1)
                        vpMode = LocalResources.GetString("IDS_LAYERTOOLS_VPFREEZE_KEYWORD_LOCAL");
                    else
                        vpMode = LocalResources.GetString("IDS_LAYERTOOLS_OFF_KEYWORD_LOCAL");

                    if (LayerToolsUtils.m_nOFFBlockNesting == 1)
                        nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_BLOCK_KEYWORD_LOCAL");
                    else if (LayerToolsUtils.m_nOFFBlockNesting == 2)
                        nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_ENTITY_KEYWORD_LOCAL");
                    else
                        nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_NONE_KEYWORD_LOCAL");
                }
                else
                {
                    if (LayerToolsUtils.m_nFRZVpFreeze == 1)
                        vpMode = LocalResources.GetString("IDS_LAYERTOOLS_VPFREEZE_KEYWORD_LOCAL");
                    else
                        vpMode = LocalResources.GetString("IDS_LAYERTOOLS_OFF_KEYWORD_LOCAL");

                    if (LayerToolsUtils.m_nFRZBlockNesting == 1)
                        nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_BLOCK_KEYWORD_LOCAL");
                    else if (LayerToolsUtils.m_nFRZBlockNesting == 2)
                        nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_ENTITY_KEYWORD_LOCAL");
                    else
                        nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_NONE_KEYWORD_LOCAL");
                }

                // Both values fill the placeholders of the localized settings template.
                m_ed.WriteMessage(string.Format("\n" + LocalResources.GetString("IDS_OFF_SETTINGS_PREVIOUS"),
                    vpMode, nestingMode));
            }

            // The prompt text differs between LAYOFF and all other commands.
            string message;
            if (m_command == LayerCommand.LAYOFF)
                message = "\n" + string.Format(LocalResources.GetString("IDS_OFF_MAIN_PROMPT"));
            else
                message = "\n" + string.Format(LocalResources.GetString("IDS_FRZ_MAIN_PROMPT"));

            PromptEntityResult prEntity;
            // Nesting 1 (Block) and 2 (Entity) need GetNestedEntity so objects inside block
            // references can be picked. Nesting 0 uses a plain GetEntity, which returns the
            // top-level object.
            if (nestingType == 2 || nestingType == 1)
            {
                // Settings, Options and Undo are offered as keywords; a keyword reply comes back
                // with PromptStatus.Keyword and is dispatched in offVpiSubPromptMain.
                var pneOpts = new PromptNestedEntityOptions(message, "Settings Options Undo");
                IEnumerator itr = pneOpts.Keywords.GetEnumerator();
                util.hidePrompt(itr, "Options");
                try
                {
                    prEntity = m_ed.GetNestedEntity(pneOpts);
                }
                catch
                {
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_NOTHING_SELECTED"));
                    return false;
                }
            }
            else
            {
                // The plain prompt accepts objects on locked layers, so their layer can still be
                // turned off or frozen.
                var peOpts = new PromptEntityOptions(message, "Settings Options Undo");
                peOpts.AllowObjectOnLockedLayer = true;
                IEnumerator itr = peOpts.Keywords.GetEnumerator();
                util.hidePrompt(itr, "Options");
                try
                {
                    prEntity = m_ed.GetEntity(peOpts);
                }
                catch
                {
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_NOTHING_SELECTED"));
                    return false;
                }
            }

            // offVpiSubPromptMain either applies the change to the picked layer or runs the chosen
            // keyword.
            var status = offVpiSubPromptMain(prEntity, nestingType);
            // OK, None and Keyword all start another round by recursion, so the command keeps
            // prompting until a sub-prompt is cancelled or the pick ends in Error or Cancel. The
            // recursive call's result is ignored and this level reports true.
            if (status == PromptStatus.OK || status == PromptStatus.None || status == PromptStatus.Keyword)
            {
                OFF_FRZSelecEntity(false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prompts the user for the object whose layer is to be frozen in all other viewports.
        /// </summary>
        /// <param name="bVPIiniPrompt">True to show the current settings first.</param>
        /// <returns>True if the prompt was handled.</returns>
        public bool VPI_SelectEntity(bool bVPIiniPrompt)
        {
            // Settings are reread on each round, the same as the off/freeze prompt.
            util.readDefaultFromRegistry();
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            // TileMode true means the Model tab is active; freezing in other viewports needs a
            // layout, so the command ends here.
            if (db.TileMode)
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_VPI_TILEMODE_NOT_0"));
                return false;
            }

            var TM = db.TransactionManager;
            using (var myT = TM.StartTransaction())
            {
                var blockNames = new StringCollection();
                var nCount = 1;
                // Element 1 of the array returned by getBlockDef_ViewportList is taken as the
                // viewport list; nCount is passed by reference and not read afterwards.
                var arrViewports = (ArrayList) util.getBlockDef_ViewportList(myT, blockNames, ref nCount)[1];
                // Fewer than three entries in that list stops the command with a message; for
                // example two entries returns false.
                if (arrViewports.Count < 3)
                {
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_VPI_VIEWPORT_LESS2"));
                    return false;
                }

                // Viewport number 1 is the layout's paper-space viewport. When it is current, the
                // editor switches into a floating viewport so that CurrentViewportObjectId names a
                // model-space viewport. If no switch is possible, the AutoCAD exception ends the
                // command.
                var activeViewport = myT.GetObject(m_ed.CurrentViewportObjectId, OpenMode.ForRead) as Viewport;
                if (activeViewport.Number == 1)
                {
                    try
                    {
                        m_ed.SwitchToModelSpace();
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception)
                    {
                        return false;
                    }
                }

                // The transaction only read objects; committing ends it.
                myT.Commit();
            }

            // As in OFF_FRZSelecEntity, only the first call prints the current layout and nesting
            // settings.
            if (bVPIiniPrompt)
            {
                string layoutMode, nestingMode;
                // m_nVPILayout 1 means the current layout only; any other value is reported as
                // All.
                if (LayerToolsUtils.m_nVPILayout == 1)
                    layoutMode = LocalResources.GetString("IDS_VPI_CURRENT_KEYWORD_LOCAL");
                else
                    layoutMode = LocalResources.GetString("IDS_VPI_ALL_KEYWORD_LOCAL");

                if (LayerToolsUtils.m_nVPIBlockNesting == 1)
                    nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_BLOCK_KEYWORD_LOCAL");
                else if (LayerToolsUtils.m_nVPIBlockNesting == 2)
                    nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_ENTITY_KEYWORD_LOCAL");
                else
                    nestingMode = LocalResources.GetString("IDS_LAYERTOOLS_NONE_KEYWORD_LOCAL");

                m_ed.WriteMessage("\n" + string.Format(LocalResources.GetString("IDS_VPI_SETTINGS_PREVIOUS"),
                    layoutMode, nestingMode));
            }

            PromptEntityResult prEntity;
            // Same nested-versus-plain pick rule as the off/freeze prompt, driven by
            // m_nVPIBlockNesting. Here the options are built inside the try as well, and the plain
            // prompt does not allow objects on locked layers.
            if (LayerToolsUtils.m_nVPIBlockNesting == 2 || LayerToolsUtils.m_nVPIBlockNesting == 1)
            {
                try
                {
                    var pneOpts = new PromptNestedEntityOptions(
                        "\n" + LocalResources.GetString("IDS_VPI_MAIN_PROMPT"), "Settings Options Undo");
                    IEnumerator itr = pneOpts.Keywords.GetEnumerator();
                    util.hidePrompt(itr, "Options");
                    prEntity = m_ed.GetNestedEntity(pneOpts);
                }
                catch
                {
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_NOTHING_SELECTED"));
                    return false;
                }
            }
            else
            {
                try
                {
                    var peOpts = new PromptEntityOptions(
                        "\n" + LocalResources.GetString("IDS_VPI_MAIN_PROMPT"), "Settings Options Undo");
                    IEnumerator itr = peOpts.Keywords.GetEnumerator();
                    util.hidePrompt(itr, "Options");
                    prEntity = m_ed.GetEntity(peOpts);
                }
                catch
                {
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_NOTHING_SELECTED"));
                    return false;
                }
            }

            // Picked objects are handled by vpiLayer because m_command is LAYVPI. The same
            // statuses loop by recursion.
            var status = offVpiSubPromptMain(prEntity, LayerToolsUtils.m_nVPIBlockNesting);
            if (status == PromptStatus.OK || status == PromptStatus.None || status == PromptStatus.Keyword)
            {
                VPI_SelectEntity(false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// This static property provides what need's to be run when changing the
        /// ISO Layers Lock Fade Value. It needs to be set externally.
        /// </summary>
        public static Func<int> TaskDialogCallback { get; set; }

        /// <summary>
        /// Private method to handle AutoCAD's ISO keyword call.
        /// </summary>
        /// <param name="sender">The object that fired this call.</param>
        /// <param name="e">Event arguments sent by the object that fired this event.</param>
        private void isoKeywordInput(object sender, SelectionTextInputEventArgs e)
        {
            // Opened for any keyword typed during the ISO selection; the event arguments are not
            // read. It asks for Off or Lock, defaulting to Lock when the stored mode is 2.
            PromptKeywordOptions pkoKey = new PromptKeywordOptions("");
            var iso = "\n" + LocalResources.GetString("IDS_ISO_BEHAVIOR_PROMPT");
            pkoKey.SetMessageAndKeywords(iso, "Off Lock");
            if (LayerToolsUtils.m_nISOVpState == 2)
                pkoKey.Keywords.Default = "Lock";
            else
                pkoKey.Keywords.Default = "Off";
            PromptResult prResult = m_ed.GetKeywords(pkoKey);
            if (prResult.Status == PromptStatus.OK)
            {
                // The first else belongs to the inner condition and the second else to the Lock
                // test. Lock with a 3D visual style, command version above 1 and a callback set
                // invokes the callback. Lock in any other case goes straight to the fade prompt.
                // Off goes to the viewport prompt.
                if (prResult.StringResult.CompareTo("Lock") == 0)
                    if (EditorVisualStyle.IsVS3dType && m_ed.GetCommandVersion() > 1 && TaskDialogCallback != null)
                    {
                        // A result of 1001 switches the current viewport's visual style and then
                        // asks for the fade value. A result of 1002 only sets the ISO mode to 2,
                        // without persisting it. Any other result changes nothing.
                        var iCallbackResult = TaskDialogCallback.Invoke();

                        //vpLockFadePrompt
                        if (iCallbackResult == 1001)
                        {
                            // The visual style is changed before the fade prompt, so it stays
                            // changed even if that prompt is cancelled.
                            EditorVisualStyle.setCvpVS2d();
                            vpLockFadePrompt();
                            return;
                        }

                        //Vpfreeze/Off
                        if (iCallbackResult == 1002)
                            LayerToolsUtils.m_nISOVpState = 2;
                    }
                    else
                    {
                        // Without the 3D-style condition the fade prompt alone decides whether
                        // lock mode is chosen.
                        vpLockFadePrompt();
                        return;
                    }
                else if (prResult.StringResult.CompareTo("Off") == 0)
                    vpFreezeOffPrompt();
            }
        }

        /// <summary>
        /// Private method to prompt the user for the lock fade value and verify lock and fade mode.
        /// </summary>
        /// <returns>PromptStatus corresponding to the selection accepted.</returns>
        private PromptStatus vpLockFadePrompt()
        {
            // Allowed fade values are 0 to 90 inclusive, with the current LAYLOCKFADECTL value as
            // default.
            var maxtest = 90;
            var mintest = 0;
            // The system variable comes back boxed as a short; unboxing must use that exact type
            // before widening to int.
            int nLastLockFade = (short) Application.GetSystemVariable("LAYLOCKFADECTL");

            var piLockFade = new PromptIntegerOptions("");
            // The localized message receives the lower and upper limit as its two placeholders.
            piLockFade.Message = string.Format(LocalResources.GetString("IDS_ISO_FADE_PROMPT"), mintest, maxtest);
            piLockFade.AllowNegative = false;
            piLockFade.UpperLimit = maxtest;
            piLockFade.LowerLimit = mintest;
            piLockFade.DefaultValue = nLastLockFade;
            var prLockFade = m_ed.GetInteger(piLockFade);
            // Only an accepted value changes anything. For example, 50 sets LAYLOCKFADECTL to 50,
            // switches the ISO mode to 2 (lock) and persists the settings. Cancel leaves both the
            // variable and the mode unchanged.
            if (prLockFade.Status == PromptStatus.OK)
            {
                nLastLockFade = prLockFade.Value;
                // The value is written back as a short, matching the type read above.
                Application.SetSystemVariable("LAYLOCKFADECTL", (short) nLastLockFade);
                LayerToolsUtils.m_nISOVpState = 2;
                util.writeDefaultToRegistry();
            }

            return prLockFade.Status;
        }

        /// <summary>
        /// Private method to handle End user AutoCAD's ISO keyword call.
        /// </summary>
        /// <param name="sender">The object that fired this call.</param>
        /// <param name="e">Event arguments sent by the object that fired this event.</param>
        private void isoUnknownInput(object sender, SelectionTextInputEventArgs e)
        {
            e.SetErrorMessage("");
        }

        /// <summary>
        /// Method to Save current layer state before issuing command to Restore layer settings.
        /// </summary>
        public void SaveLayerState()
        {
            // Works in two transactions: the first stores the layer state, the second tags the
            // layer states dictionary with xdata naming the layout and viewport it belongs to.
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            var TM = db.TransactionManager;
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            using (var myT = TM.StartTransaction())
            {
                // The existing state of the same name is deleted first, so each save replaces the
                // previous snapshot.
                if (db.LayerStateManager.HasLayerState(ISOLayerStateName))
                    db.LayerStateManager.DeleteLayerState(ISOLayerStateName);

                // The snapshot covers on/off, frozen, locked, and the new-viewport and
                // current-viewport freeze flags, taken for the current viewport.
                const LayerStateMasks m = LayerStateMasks.On |
                                          LayerStateMasks.Frozen |
                                          LayerStateMasks.Locked |
                                          LayerStateMasks.NewViewport |
                                          LayerStateMasks.CurrentViewport;
                db.LayerStateManager.SaveLayerState(ISOLayerStateName, m, ed.CurrentViewportObjectId);
                myT.Commit();
            }

            //Applications are encouraged to add their registered applications name to the LayerStatesDictionary xrecord
            //using the following xdata (this is how layer state manager reacts to its own process_xdata method being called)
            using (var myT = TM.StartTransaction())
            {
                //check to see if we're saving the layer states in paperspace
                string strV = "0";
                // strV stays "0" when there is no current viewport; otherwise it becomes the
                // current viewport's handle string.
                if (ed.CurrentViewportObjectId != ObjectId.Null)
                {
                    var dbObjV = myT.GetObject(ed.CurrentViewportObjectId, OpenMode.ForRead);
                    strV = dbObjV.Handle.ToString();
                }

                // The current layout's handle is written into the xdata below.
                var LayoutID = LayoutManager.Current.GetLayoutId(LayoutManager.Current.CurrentLayout);
                var dbObj = myT.GetObject(LayoutID, OpenMode.ForRead);

                // Xdata can only use a registered application name, so the name is added to the
                // RegApp table when it is missing.
                var pReg = myT.GetObject(db.RegAppTableId, OpenMode.ForWrite) as RegAppTable;
                if (!pReg.Has(RegAppName))
                {
                    // Register the application names for Xdata
                    var pRegAppTableRecord = new RegAppTableRecord
                    {
                        Name = RegAppName
                    };
                    pReg.Add(pRegAppTableRecord);
                    myT.AddNewlyCreatedDBObject(pRegAppTableRecord, true);
                }

                //Then write Xdata to the layerstates dictionary
                var dictID = db.LayerStateManager.LayerStatesDictionaryId(false);
                // The dictionary is opened for write; it exists at this point because the first
                // transaction saved a layer state into it.
                var dict = myT.GetObject(dictID, OpenMode.ForWrite) as DBDictionary;
                // Xdata layout: the application name, then the layout handle, then the viewport
                // handle or "0".
                dict.XData = new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, RegAppName),
                    new TypedValue((int)DxfCode.ExtendedDataAsciiString, dbObj.Handle.ToString()),
                    new TypedValue((int)DxfCode.ExtendedDataAsciiString, strV));
                myT.Commit();
            }
        }

        /// <summary>
        /// Method to Isolate a specific layer we need to Off all layers except that layer in the objIdArr.
        /// </summary>
        public void IsolateLayer()
        {
            // One transaction covers the chosen isolate mode; settings are persisted only after a
            // successful commit.
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            var TM = db.TransactionManager;
            using (var myT = TM.StartTransaction())
            {
                try
                {
                    var CVPORT = (short) Application.GetSystemVariable("CVPORT");
                    // Viewport freeze (mode 1) applies only on a layout with a floating viewport
                    // current, since CVPORT 1 is paper space. Mode 2 locks in any space. Every
                    // other case, including mode 1 in model or paper space, turns layers off.
                    if (db.TileMode == false && CVPORT != 1 && LayerToolsUtils.m_nISOVpState == 1)
                        IsolateLayersByFre(myT);
                    else if (LayerToolsUtils.m_nISOVpState == 2)
                        IsolateLayersByLck(myT);
                    else
                        IsolateLayesByOff(myT);
                    myT.Commit();
                    util.writeDefaultToRegistry();
                }
                catch
                {
                    // On any exception the transaction is disposed without a commit, which rolls
                    // back every layer change made so far.
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_ERROR_IN_COMMAND"));
                    myT.Dispose();
                    return;
                }
                finally
                {
                    // Runs on success and failure, so the next isolate starts with an empty layer
                    // list and no selection.
                    m_arrLayerOffList.Clear();
                    m_sset = null;
                }
            }
        }

        /// <summary>
        /// Private method to isolate the layers chosen in ISOSelecEntity by turning all other layers off.
        /// </summary>
        /// <param name="myT">Transation from IsolateLayer().</param>
        private void IsolateLayesByOff(Transaction myT)
        {
            // createLayerList uses its own transaction. It returns the distinct layer names of the
            // selection and fills m_arrLayerOffList with every other layer.
            var arrEntityLayers = createLayerList();
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            var currentLayer = Application.GetSystemVariable("CLAYER") as string;
            foreach (ObjectId objId in m_arrLayerOffList)
            {
                var objLayerToModify = (LayerTableRecord) myT.GetObject(objId,
                    OpenMode.ForWrite, false);

                // Every non-selected layer is turned off, including the current layer if it is not
                // among the selected ones.
                objLayerToModify.IsOff = true;

                // If the current layer was just turned off, the first selected layer name is found
                // case-insensitively and made current. Example: current layer "0" with selected
                // layers "A" and "B" turns "0" off and makes "A" current.
                if (db.Clayer == objId)
                {
                    var pLayT = (LayerTable) myT.GetObject(db.LayerTableId, OpenMode.ForRead, false);
                    foreach (ObjectId id in pLayT)
                    {
                        var ltr = myT.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                        if (string.Compare(ltr.Name, arrEntityLayers[0] as string, true) == 0)
                        {
                            currentLayer = ltr.Name;
                            db.Clayer = id;
                            break;
                        }
                    }
                }
            }

            string message;
            // More than one selected layer reports the count and the current layer name; otherwise
            // the single layer name is reported.
            if (arrEntityLayers.Count > 1)
                message = string.Format(
                    LocalResources.GetString("IDS_ISO_FINAL_STRING_PLURAL"),
                    arrEntityLayers.Count, currentLayer);
            else
                message = string.Format(LocalResources.GetString("IDS_ISO_FINAL_STRING_SINGLE"),
                    arrEntityLayers[0] as string);
            m_ed.WriteMessage("\n" + message);
        }

        /// <summary>
        /// Private method to isolate the chosen layers by locking all other layers.
        /// </summary>
        /// <param name="myT">Transation from IsolateLayer().</param>
        private void IsolateLayersByLck(Transaction myT)
        {
            // Same flow as the off variant, but layers are locked and then regenerated.
            var arrEntityLayers = createLayerList();
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            var currentLayer = Application.GetSystemVariable("CLAYER") as string;
            foreach (ObjectId objId in m_arrLayerOffList)
            {
                // Each locked layer is recorded so that all of them can be regenerated in one
                // RegenLayers call after the loop.
                m_modifiedLayers.Add(objId);

                var objLayerToModify = (LayerTableRecord) myT.GetObject(objId,
                    OpenMode.ForWrite, false);

                objLayerToModify.IsLocked = true;

                // As in the off variant, a locked current layer is replaced by the first selected
                // layer found by case-insensitive name.
                if (db.Clayer == objId)
                {
                    var pLayT = (LayerTable) myT.GetObject(db.LayerTableId, OpenMode.ForRead, false);
                    foreach (ObjectId id in pLayT)
                    {
                        var ltr = myT.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                        if (string.Compare(ltr.Name, arrEntityLayers[0] as string, true) == 0)
                        {
                            currentLayer = ltr.Name;
                            db.Clayer = id;
                            break;
                        }
                    }
                }
            }

            // The regen runs only when some layer was locked; the scratch list is emptied
            // afterwards for the next user.
            if (m_modifiedLayers.Count > 0)
            {
                CoreLayerUtilities.RegenLayers(
                    (ObjectId[]) m_modifiedLayers.ToArray(typeof(ObjectId)),
                    m_regenPending, m_regenRequired);
                m_modifiedLayers.Clear();
            }

            string message;
            if (arrEntityLayers.Count > 1)
                message = string.Format(
                    LocalResources.GetString("IDS_ISO_FINAL_STRING_PLURAL"),
                    arrEntityLayers.Count, currentLayer);
            else
                message = string.Format(LocalResources.GetString("IDS_ISO_FINAL_STRING_SINGLE"),
                    arrEntityLayers[0] as string);
            m_ed.WriteMessage("\n" + message);
        }

        /// <summary>
        /// Private method to isolate the chosen layers by freezing all other layers in the current viewport.
        /// </summary>
        /// <param name="myT">Transation from IsolateLayer().</param>
        private void IsolateLayersByFre(Transaction myT)
        {
            // Freezes the non-selected layers only in the current floating viewport; the layers'
            // global state and the current layer are left unchanged.
            var arrEntityLayers = createLayerList();
            // The last argument forces the viewport open even when it sits on a locked layer.
            var activeViewport = (Viewport) myT.GetObject(Application.DocumentManager.MdiActiveDocument.Editor
                    .CurrentViewportObjectId, OpenMode.ForWrite,
                false, true);
            activeViewport.FreezeLayersInViewport(m_arrLayerOffList.GetEnumerator());

            string msg;
            // Unlike the other isolate variants, the plural message gives only the count, with no
            // current layer name.
            if (arrEntityLayers.Count > 1)
                msg = string.Format(
                    LocalResources.GetString("IDS_ISO_VP_FINAL_STRING_PLURAL"),
                    arrEntityLayers.Count);
            else
                msg = string.Format(
                    LocalResources.GetString("IDS_ISO_VP_FINAL_STRING_SINGLE"),
                    arrEntityLayers[0] as string);
            m_ed.WriteMessage("\n" + msg);
        }

        /// <summary>
        /// Asks how viewports are treated and stores the answer in the setting of the running
        /// command. LAYOFF and LAYISO choose between Vpfreeze and Off; LAYFRZ chooses between
        /// Freeze and Vpfreeze. The default is the stored mode. For LAYVPI no branch matches, so no
        /// keywords are set.
        /// </summary>
        private PromptStatus vpFreezeOffPrompt()
        {
            PromptKeywordOptions pkoKey = new PromptKeywordOptions("");
            string message = "\n";
            if (m_command == LayerCommand.LAYOFF)
            {
                message += LocalResources.GetString("IDS_ISO_VIEWPORT_PROMPT");
                pkoKey.SetMessageAndKeywords(message, "Vpfreeze Off");

                if (LayerToolsUtils.m_nOFFVpFreeze == 1)
                    pkoKey.Keywords.Default = "Vpfreeze";
                else
                    pkoKey.Keywords.Default = "Off";
            }
            else if (m_command == LayerCommand.LAYFRZ)
            {
                message += LocalResources.GetString("IDS_LAYFRZ_VIEWPORT_PROMPT");
                pkoKey.SetMessageAndKeywords(message, "Freeze Vpfreeze");

                if (LayerToolsUtils.m_nFRZVpFreeze == 1)
                    pkoKey.Keywords.Default = "Vpfreeze";
                else
                    pkoKey.Keywords.Default = "Freeze";
            }
            else if (m_command == LayerCommand.LAYISO)
            {
                message += LocalResources.GetString("IDS_ISO_VIEWPORT_PROMPT");
                pkoKey.SetMessageAndKeywords(message, "Vpfreeze Off");

                if (LayerToolsUtils.m_nISOVpState == 1)
                    pkoKey.Keywords.Default = "Vpfreeze";
                else
                    pkoKey.Keywords.Default = "Off";
            }

            PromptResult prResult = m_ed.GetKeywords(pkoKey);
            if (prResult.Status == PromptStatus.OK)
            {
                // Freeze is only meaningful for LAYFRZ and sets its mode to 0. Off sets mode 0 for
                // LAYOFF or LAYISO. Vpfreeze sets mode 1 for the running command.
                if (m_command == LayerCommand.LAYFRZ && (prResult.StringResult.CompareTo("Freeze") == 0))
                    LayerToolsUtils.m_nFRZVpFreeze = 0;
                else if (prResult.StringResult.CompareTo("Off") == 0)
                {
                    if (m_command == LayerCommand.LAYOFF)
                        LayerToolsUtils.m_nOFFVpFreeze = 0;
                    else if (m_command == LayerCommand.LAYISO)
                        LayerToolsUtils.m_nISOVpState = 0;
                }
                else if (prResult.StringResult.CompareTo("Vpfreeze") == 0)
                    if (m_command == LayerCommand.LAYOFF)
                        LayerToolsUtils.m_nOFFVpFreeze = 1;
                    else if (m_command == LayerCommand.LAYFRZ)
                        LayerToolsUtils.m_nFRZVpFreeze = 1;
                    else if (m_command == LayerCommand.LAYISO)
                        LayerToolsUtils.m_nISOVpState = 1;
                // Any accepted answer is persisted, even one that matched no branch above.
                util.writeDefaultToRegistry();
            }

            return prResult.Status;
        }

        /// <summary>
        /// Private method to freeze the layer of the entity in the current viewport.
        /// </summary>
        /// <param name="myT">Transation from offLayer().</param>
        /// <param name="ltr">LayerTableRecord to be frozen.</param>
        private void makeLayerVpfreeze(Transaction myT, LayerTableRecord ltr)
        {
            // Freezes every id in m_arrLayerOffList in the current viewport only; for the
            // off/freeze commands that list holds just the picked layer.
            var oVport = (Viewport) myT.GetObject(m_ed.CurrentViewportObjectId, OpenMode.ForWrite,
                false, true);
            oVport.FreezeLayersInViewport(m_arrLayerOffList.GetEnumerator());
            var idList = new ArrayList();
            idList.Add(0);
            // The undo entry keeps only the first layer id and a one-element list holding the
            // integer 0. Undoing it thaws the layer in whichever viewport is current at undo time.
            var uo = new UndoObject((ObjectId) m_arrLayerOffList[0], UndoObject.UndoType.VPFREEZE, idList);
            m_arrOldObjIdList.Add(uo);

            // The confirmation names the layer only for LAYOFF and LAYFRZ.
            if (m_command == LayerCommand.LAYOFF || m_command == LayerCommand.LAYFRZ)
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_FRZ_CURRENT_TURNED_VPFREEZE") + "\n",
                    ltr.Name);
            }
        }

        /// <summary>
        /// Private method to make the ObjectIyd off.
        /// </summary>
        /// <param name="myT">Transation from offLayer().</param>
        private void makeLayerOff(Transaction myT)
        {
            // Acts on the first id in m_arrLayerOffList, which createLayerList fills with the
            // picked object's layer.
            var ltr = (LayerTableRecord) myT.GetObject((ObjectId) m_arrLayerOffList[0],
                OpenMode.ForWrite, false);
            // The current layer is detected by comparing the CLAYER name with the record's name.
            if (Application.GetSystemVariable("CLAYER").ToString().CompareTo(ltr.Name) == 0)
            {
                //Cant freeze the current layer.
                if (m_command == LayerCommand.LAYFRZ)
                {
                    m_ed.WriteMessage("\n" + string.Format(
                        LocalResources.GetString("IDS_FRZ_CURRENT_LAYER"), ltr.Name));
                    return;
                }

                string warnings;
                if (m_command == LayerCommand.LAYOFF)
                    warnings = "\n" + string.Format(
                        LocalResources.GetString("IDS_OFF_CURRENT_RES_OFF"), ltr.Name);
                else
                    warnings = "\n" + string.Format(
                        LocalResources.GetString("IDS_FRZ_CURRENT_RES_OFF"), ltr.Name);

                // For the current layer the user must confirm, with 0 passed as the default
                // response; declining changes nothing and records no undo entry.
                var bTurnOff = util.getUserResponse(warnings, 0);
                if (bTurnOff)
                {
                    // LAYOFF turns the layer off; any other command freezes it.
                    if (m_command == LayerCommand.LAYOFF)
                    {
                        m_ed.WriteMessage("\n" + string.Format(
                            LocalResources.GetString("IDS_OFF_CURRENT_TURNED_OFF"), ltr.Name));
                        ltr.IsOff = true;
                    }
                    else
                    {
                        m_ed.WriteMessage("\n" + string.Format(
                            LocalResources.GetString("IDS_FRZ_CURRENT_TURNED_OFF"), ltr.Name));
                        ltr.IsFrozen = true;
                    }

                    var idList = new ArrayList();
                    idList.Add(0);
                    // Both off and freeze are recorded as type OFF. offSubPromptUndo tells them
                    // apart by m_command: LAYFRZ thaws, anything else turns the layer on.
                    var uo = new UndoObject((ObjectId) m_arrLayerOffList[0], UndoObject.UndoType.OFF, idList);
                    m_arrOldObjIdList.Add(uo);
                }
            }
            else
            {
                // A non-current layer is changed without confirmation.
                if (m_command == LayerCommand.LAYOFF)
                {
                    m_ed.WriteMessage("\n" + string.Format(
                        LocalResources.GetString("IDS_OFF_CURRENT_TURNED_OFF"), ltr.Name));
                    ltr.IsOff = true;
                }
                else
                {
                    m_ed.WriteMessage("\n" + string.Format(
                        LocalResources.GetString("IDS_FRZ_CURRENT_TURNED_OFF"), ltr.Name));
                    ltr.IsFrozen = true;
                }

                var idList = new ArrayList();
                idList.Add(0);
                var uo = new UndoObject((ObjectId) m_arrLayerOffList[0], UndoObject.UndoType.OFF, idList);
                m_arrOldObjIdList.Add(uo);
            }
        }

        /// <summary>
        /// Private method to create and populate the layers array that will be changed.
        /// </summary>
        /// <returns>ArrayList containing all layers to be changed.</returns>
        private ArrayList createLayerList()
        {
            // Uses its own transaction, separate from any transaction the caller holds open. It
            // returns the layer names of the picked objects and appends the matching layer ids to
            // m_arrLayerOffList. The list is never cleared here, so callers clear it afterwards.
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            var TM = db.TransactionManager;
            var arrEntityLayers = new ArrayList();
            using (var myT = TM.StartTransaction())
            {
                try
                {
                    if (m_command == LayerCommand.LAYISO)
                    {
                        // LAYISO reads every object in the stored selection; objects are opened
                        // even if erased.
                        var arrObjId = m_sset.GetObjectIds();
                        foreach (var objId in arrObjId)
                        {
                            var ent = (Entity) myT.GetObject(objId, OpenMode.ForRead, true);
                            // Each layer name is kept once, in the order it is first met in the
                            // selection.
                            if (!arrEntityLayers.Contains(ent.Layer))
                                arrEntityLayers.Add(ent.Layer);
                        }
                    }
                    else if (m_command == LayerCommand.LAYOFF || m_command == LayerCommand.LAYFRZ ||
                             m_command == LayerCommand.LAYVPI)
                    {
                        // The off, freeze and VPI commands read only the one stored object id.
                        var ent = (Entity) myT.GetObject(m_ObjId, OpenMode.ForRead, true);
                        var ltr = myT.GetObject(ent.LayerId, OpenMode.ForRead) as LayerTableRecord;
                        // A hidden layer is not added and only a message is printed. The id list
                        // then stays empty, so offLayer skips the change.
                        if (ltr.IsHidden == false)
                            arrEntityLayers.Add(ent.Layer);
                        else
                            m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_HIDDEN_LAYER"));
                    }

                    var pLayT = (LayerTable) myT.GetObject(db.LayerTableId, OpenMode.ForRead, false);
                    // The whole layer table is scanned once for each command type.
                    foreach (ObjectId id in pLayT)
                        if (m_command == LayerCommand.LAYISO)
                        {
                            var pLayER = (LayerTableRecord) myT.GetObject(id,
                                OpenMode.ForRead, false);
                            var name = pLayER.Name;
                            // LAYISO collects the complement: every layer whose name is not in the
                            // selection's layers.
                            if (!util.findLayerInArray(arrEntityLayers, name))
                                m_arrLayerOffList.Add(id);
                        }
                        else if (m_command == LayerCommand.LAYOFF || m_command == LayerCommand.LAYFRZ ||
                                 m_command == LayerCommand.LAYVPI)
                        {
                            var pLayER = (LayerTableRecord) myT.GetObject(id,
                                OpenMode.ForRead, false);
                            var name = pLayER.Name;
                            // The other commands collect the layers whose names match, normally
                            // just the picked layer.
                            if (util.findLayerInArray(arrEntityLayers, name))
                                m_arrLayerOffList.Add(id);
                        }

                    myT.Commit();
                }
                catch
                {
                    // Any exception prints a generic error; whatever was gathered before the
                    // failure is still returned and left in m_arrLayerOffList.
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_ERROR_IN_COMMAND"));
                }
            }

            return arrEntityLayers;
        }

        /// <summary>
        /// Private method to prompt the user for entity or block selection.
        /// </summary>
        /// <param name="ss">PromptEntityResult from OFF_FRZ selection mode.</param>
        /// <param name="nestingType">Block nesting setting.</param>
        /// <returns>PromptStatus corresponding to the selection accepted.</returns>
        private PromptStatus offVpiSubPromptMain(PromptEntityResult ss, int nestingType)
        {
            // Handles one prompt result. A pick applies the change, a keyword runs a sub-prompt,
            // and other statuses reset state. The returned status decides whether the caller
            // prompts again.
            if (ss.Status == PromptStatus.OK)
            {
                m_ObjId = ss.ObjectId;
                // Block nesting (1) replaces the picked entity by the first container returned for
                // the nested pick. The replacement is skipped when that container's block
                // definition comes from an external or overlay reference, or when there is no
                // container.
                if (nestingType == 1 && ss is PromptNestedEntityResult)
                {
                    var prNestedRes = ss as PromptNestedEntityResult;
                    var parents = prNestedRes.GetContainers();
                    if (parents.Length > 0)
                    {
                        var objBlockRef = parents[0];
                        var db = Application.DocumentManager.MdiActiveDocument.Database;
                        var myTM = db.TransactionManager;
                        using (var myT = myTM.StartTransaction())
                        {
                            var objBR =
                                myT.GetObject(objBlockRef, OpenMode.ForRead, false) as BlockReference;
                            if (objBR != null)
                            {
                                var btr =
                                    myT.GetObject(objBR.BlockTableRecord, OpenMode.ForRead, false) as
                                        BlockTableRecord;
                                if (btr != null && !btr.IsFromExternalReference && !btr.IsFromOverlayReference)
                                    m_ObjId = objBlockRef;
                            }
                        }
                    }
                }

                // LAYVPI freezes in other viewports; every other command uses the off/freeze path.
                // OK is returned whatever the outcome.
                if (m_command == LayerCommand.LAYVPI)
                    vpiLayer();
                else
                    offLayer();

                return PromptStatus.OK;
            }

            if (ss.Status == PromptStatus.Keyword)
            {
                // A sub-prompt's Cancel is passed up, which ends the prompt loop; any other
                // outcome falls through and returns Keyword, so the loop continues.
                if (ss.StringResult.CompareTo("Settings") == 0)
                {
                    if (offSubPromptSetting() == PromptStatus.Cancel)
                        return PromptStatus.Cancel;
                }
                else if (ss.StringResult.CompareTo("Options") == 0)
                {
                    // For LAYVPI, Options opens the same settings menu as Settings; for the others
                    // it opens the block nesting choice directly.
                    if (m_command == LayerCommand.LAYVPI)
                    {
                        if (offSubPromptSetting() == PromptStatus.Cancel)
                            return PromptStatus.Cancel;
                    }
                    else
                    {
                        if (offSubPromptOptions() == PromptStatus.Cancel)
                            return PromptStatus.Cancel;
                    }
                }
                else if (ss.StringResult.CompareTo("Undo") == 0)
                {
                    // Undo reverses the most recent history entry using the routine for the
                    // command type.
                    if (m_command == LayerCommand.LAYVPI)
                        vpiSubPromptUndo();
                    else
                        offSubPromptUndo();
                }
            }
            else if (ss.Status == PromptStatus.Error)
            {
                // A null string result on Error is reported as nothing selected.
                if (ss.StringResult == null)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_NOTHING_SELECTED"));
                m_sset = null;
            }
            else
            {
                // Any other status, including None and Cancel, also clears the pending layer list.
                m_sset = null;
                m_arrLayerOffList.Clear();
            }

            return ss.Status;
        }

        /// <summary>
        /// Private method to prompt the user for keyword settings selection
        /// </summary>
        /// <returns>PromptStatus corresponding to the selection accepted.</returns>
        private PromptStatus offSubPromptSetting()
        {
            // AllowNone lets the user press Enter. That returns None, which the caller treats as a
            // reason to prompt again.
            var pKeyOpts = new PromptKeywordOptions("");
            pKeyOpts.AllowNone = true;
            string message;
            PromptResult prSub;
            // LAYVPI offers Layouts, Selection and Block, with Selection passed to hidePrompt; the
            // other commands offer Viewports and Block.
            if (m_command == LayerCommand.LAYVPI)
            {
                message = "\n" + LocalResources.GetString("IDS_VPI_SETTINGS_TYPE");
                pKeyOpts.SetMessageAndKeywords(message, "Layouts Selection Block");

                var itr = pKeyOpts.Keywords.GetEnumerator();
                util.hidePrompt(itr, "Selection");
            }
            else
            {
                message = "\n" + LocalResources.GetString("IDS_LAYERTOOLS_SETTINGS_TYPE");
                pKeyOpts.SetMessageAndKeywords(message, "Viewports Block");
            }

            prSub = m_ed.GetKeywords(pKeyOpts);
            if (prSub.Status == PromptStatus.OK)
            {
                // Viewports goes to the viewport mode prompt, Block or Selection to the nesting
                // prompt, and Layouts to the layout scope prompt; each returns its own status.
                if (prSub.StringResult.CompareTo("Viewports") == 0)
                    return vpFreezeOffPrompt();
                if (prSub.StringResult.CompareTo("Block") == 0 || prSub.StringResult.CompareTo("Selection") == 0)
                    return offSubPromptOptions();
                if (prSub.StringResult.CompareTo("Layouts") == 0)
                    return offSubPromptLayouts();
            }

            return prSub.Status;
        }

        /// <summary>
        /// Private method to prompt the user for keyword options within setting menu.
        /// </summary>
        /// <returns>PromptStatus corresponding to the selection accepted.</returns>
        private PromptStatus offSubPromptOptions()
        {
            // Sets the block nesting mode of the running command: Block is 1, Entity is 2, and
            // None or anything else is 0. The default shown is the current mode.
            var pKeyOpts = new PromptKeywordOptions("");
            var message = "\n" + LocalResources.GetString("IDS_OFF_SETTINGS_BLOCK_NESTING");
            pKeyOpts.SetMessageAndKeywords(message, "Block Entity None");

            if (m_command == LayerCommand.LAYOFF)
            {
                if (LayerToolsUtils.m_nOFFBlockNesting == 1)
                    pKeyOpts.Keywords.Default = "Block";
                else if (LayerToolsUtils.m_nOFFBlockNesting == 2)
                    pKeyOpts.Keywords.Default = "Entity";
                else
                    pKeyOpts.Keywords.Default = "None";
            }
            else if (m_command == LayerCommand.LAYFRZ)
            {
                if (LayerToolsUtils.m_nFRZBlockNesting == 1)
                    pKeyOpts.Keywords.Default = "Block";
                else if (LayerToolsUtils.m_nFRZBlockNesting == 2)
                    pKeyOpts.Keywords.Default = "Entity";
                else
                    pKeyOpts.Keywords.Default = "None";
            }
            else
            {
                if (LayerToolsUtils.m_nVPIBlockNesting == 1)
                    pKeyOpts.Keywords.Default = "Block";
                else if (LayerToolsUtils.m_nVPIBlockNesting == 2)
                    pKeyOpts.Keywords.Default = "Entity";
                else
                    pKeyOpts.Keywords.Default = "None";
            }

            PromptResult prSub = m_ed.GetKeywords(pKeyOpts);
            if (prSub.Status == PromptStatus.OK)
            {
                // Example: LAYFRZ answering Entity sets m_nFRZBlockNesting to 2. The next pick
                // then uses GetNestedEntity without replacing the object by its block reference.
                if (m_command == LayerCommand.LAYOFF)
                {
                    if (prSub.StringResult.CompareTo("Block") == 0)
                        LayerToolsUtils.m_nOFFBlockNesting = 1;
                    else if (prSub.StringResult.CompareTo("Entity") == 0)
                        LayerToolsUtils.m_nOFFBlockNesting = 2;
                    else
                        LayerToolsUtils.m_nOFFBlockNesting = 0;
                }
                else if (m_command == LayerCommand.LAYFRZ)
                {
                    if (prSub.StringResult.CompareTo("Block") == 0)
                        LayerToolsUtils.m_nFRZBlockNesting = 1;
                    else if (prSub.StringResult.CompareTo("Entity") == 0)
                        LayerToolsUtils.m_nFRZBlockNesting = 2;
                    else
                        LayerToolsUtils.m_nFRZBlockNesting = 0;
                }
                else if (m_command == LayerCommand.LAYVPI)
                {
                    if (prSub.StringResult.CompareTo("Block") == 0)
                        LayerToolsUtils.m_nVPIBlockNesting = 1;
                    else if (prSub.StringResult.CompareTo("Entity") == 0)
                        LayerToolsUtils.m_nVPIBlockNesting = 2;
                    else
                        LayerToolsUtils.m_nVPIBlockNesting = 0;
                }
                // Every accepted answer is persisted immediately.
                util.writeDefaultToRegistry();
            }

            return prSub.Status;
        }

        /// <summary>
        /// Private method to undo off/frz calls within the command's prompt.
        /// </summary>
        private void offSubPromptUndo()
        {
            //Cant undo if array is empty.
            if (m_arrOldObjIdList.Count > 0)
            {
                // Only LAYOFF and LAYFRZ are handled; for other commands a non-empty history is
                // left untouched and no message is printed.
                if (m_command == LayerCommand.LAYOFF || m_command == LayerCommand.LAYFRZ)
                {
                    var db = Application.DocumentManager.MdiActiveDocument.Database;
                    var TM = db.TransactionManager;
                    var iSize = m_arrOldObjIdList.Count - 1;
                    using (var myT = TM.StartTransaction())
                    {
                        try
                        {
                            // Only the newest entry is reversed, one per Undo keyword.
                            var uoOld = (UndoObject) m_arrOldObjIdList[iSize];
                            var ent = (LayerTableRecord) myT.GetObject(uoOld.objId,
                                OpenMode.ForWrite, false);
                            switch (uoOld.uType)
                            {
                                case UndoObject.UndoType.OFF:
                                    // Type OFF covers both commands. For LAYFRZ the layer is
                                    // thawed and regenerated; for LAYOFF it is turned back on
                                    // without a regen.
                                    if (m_command == LayerCommand.LAYFRZ)
                                    {
                                        ent.IsFrozen = false;
                                        m_modifiedLayers.Add(uoOld.objId);
                                        CoreLayerUtilities.RegenLayers(
                                            (ObjectId[]) m_modifiedLayers.ToArray(typeof(ObjectId)),
                                            m_regenPending, m_regenRequired);
                                        m_modifiedLayers.Clear();
                                    }
                                    else
                                    {
                                        ent.IsOff = false;
                                    }

                                    break;
                                // A VPFREEZE entry is thawed in the viewport current now, not in a
                                // stored viewport.
                                case UndoObject.UndoType.VPFREEZE:
                                    var vp = (Viewport) myT.GetObject(m_ed.CurrentViewportObjectId,
                                        OpenMode.ForWrite, false, true);
                                    var arrLayer = new ArrayList();
                                    arrLayer.Add(uoOld.objId);
                                    vp.ThawLayersInViewport(arrLayer.GetEnumerator());
                                    m_modifiedLayers.Add(uoOld.objId);
                                    CoreLayerUtilities.RegenLayers(
                                        (ObjectId[]) m_modifiedLayers.ToArray(typeof(ObjectId)),
                                        m_regenPending, m_regenRequired);
                                    m_modifiedLayers.Clear();
                                    break;
                            }

                            // The entry is removed only after the change succeeded. An exception
                            // leaves it in the history and rolls back the transaction, without any
                            // message.
                            m_arrOldObjIdList.RemoveAt(iSize);
                            myT.Commit();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                // An empty history prints that everything has been undone.
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_OFF_SETTINGS_ALL_UNDONE"));
            }
        }

        /// <summary>
        /// Private method to undo vpfreeze calls within the command's prompt.
        /// </summary>
        private void vpiSubPromptUndo()
        {
            //Cant undo if array is empty.
            if (m_arrOldObjIdList.Count > 0)
            {
                // Reverses the newest VPI entry by thawing its layer in every viewport it
                // recorded.
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                var TM = db.TransactionManager;
                var iSize = m_arrOldObjIdList.Count - 1;
                using (var myT = TM.StartTransaction())
                {
                    try
                    {
                        var uoOld = (UndoObject) m_arrOldObjIdList[iSize];
                        var ent = (LayerTableRecord) myT.GetObject(uoOld.objId,
                            OpenMode.ForWrite, false);
                        // viewportIds lists the viewports vpiLayer actually froze, so viewports it
                        // skipped are not touched.
                        foreach (ObjectId vpId in uoOld.viewportIds)
                        {
                            var vp = (Viewport) myT.GetObject(vpId,
                                OpenMode.ForWrite, false, true);
                            var arrLayer = new ArrayList();
                            arrLayer.Add(uoOld.objId);
                            vp.ThawLayersInViewport(arrLayer.GetEnumerator());
                        }

                        // The layer is regenerated once after all thaws, then the entry is
                        // removed; a failure keeps the entry and is silent.
                        m_modifiedLayers.Add(uoOld.objId);
                        CoreLayerUtilities.RegenLayers((ObjectId[]) m_modifiedLayers.ToArray(typeof(ObjectId)),
                            m_regenPending, m_regenRequired);
                        m_modifiedLayers.Clear();
                        m_arrOldObjIdList.RemoveAt(iSize);
                        myT.Commit();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_OFF_SETTINGS_ALL_UNDONE"));
            }
        }

        /// <summary>
        /// Private method to prompt the user for keyword options within setting menu.
        /// </summary>
        /// <returns>PromptStatus corresponding to the selection accepted.</returns>
        private PromptStatus offSubPromptLayouts()
        {
            // Sets the VPI layout scope: Current stores 1 and All (or any other answer) stores 0,
            // then persists.
            var pKeyOpts = new PromptKeywordOptions("");
            var message = "\n" + LocalResources.GetString("IDS_VPI_LAYOUT_PROMPT");
            pKeyOpts.SetMessageAndKeywords(message, "All Current");
            if (LayerToolsUtils.m_nVPILayout == 1)
                pKeyOpts.Keywords.Default = "Current";
            else
                pKeyOpts.Keywords.Default = "All";

            PromptResult prSub = m_ed.GetKeywords(pKeyOpts);
            if (prSub.Status == PromptStatus.OK)
            {
                if (prSub.StringResult.CompareTo("Current") == 0)
                    LayerToolsUtils.m_nVPILayout = 1;
                else
                    LayerToolsUtils.m_nVPILayout = 0;
                util.writeDefaultToRegistry();
            }

            return prSub.Status;
        }

        /// <summary>
        /// Private method to make the layer of the ObjectId off/freeze/vpfreeze.
        /// </summary>
        private void offLayer()
        {
            // Builds the layer list for the picked object; an empty list (hidden layer or failed
            // lookup) means nothing happens.
            createLayerList();
            if (m_arrLayerOffList.Count > 0)
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                var TM = db.TransactionManager;
                using (var myT = TM.StartTransaction())
                {
                    try
                    {
                        var CVPORT = (short) Application.GetSystemVariable("CVPORT");
                        // The viewport freeze choice comes from the OFF setting unless the command
                        // is LAYFRZ, which uses its own.
                        var bFreeze = LayerToolsUtils.m_nOFFVpFreeze == 1;
                        if (m_command == LayerCommand.LAYFRZ)
                            bFreeze = LayerToolsUtils.m_nFRZVpFreeze == 1;
                        // Viewport freeze needs a layout with a floating viewport current (CVPORT
                        // other than 1). Otherwise the layer is turned off or frozen globally.
                        if (db.TileMode == false && CVPORT != 1 && bFreeze)
                        {
                            var ltr = new LayerTableRecord();
                            ltr = (LayerTableRecord) myT.GetObject((ObjectId) m_arrLayerOffList[0],
                                OpenMode.ForWrite, false);

                            // Freezing the current layer in the viewport needs confirmation, with
                            // 0 as the default response. Declining changes nothing and records no
                            // undo entry.
                            if (Application.GetSystemVariable("CLAYER").ToString().CompareTo(ltr.Name) == 0)
                            {
                                var warnings = "\n" + string.Format(
                                    LocalResources.GetString("IDS_OFF_CURRENT_RES_VPFREEZE"), ltr.Name);
                                var bTurnOff = util.getUserResponse(warnings, 0);
                                if (bTurnOff) makeLayerVpfreeze(myT, ltr);
                            }
                            else
                            {
                                makeLayerVpfreeze(myT, ltr);
                            }
                        }
                        else
                        {
                            makeLayerOff(myT);
                        }

                        // The commit keeps the changes made by makeLayerVpfreeze or makeLayerOff;
                        // an exception skips it and rolls them back.
                        myT.Commit();
                    }
                    catch
                    {
                        m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_ERROR_IN_COMMAND"));
                    }
                    finally
                    {
                        // The list and selection are cleared whatever happened, so each pick
                        // starts from an empty list.
                        m_arrLayerOffList.Clear();
                        m_sset = null;
                    }
                }
            }
        }

        /// <summary>
        /// Private method to freeze the layer of the ObjectId in the other viewports.
        /// </summary>
        private void vpiLayer()
        {
            // The returned names supply the layer name for the final message; the ids go into
            // m_arrLayerOffList.
            var arrEntityLayer = createLayerList();

            var db = Application.DocumentManager.MdiActiveDocument.Database;
            var TM = db.TransactionManager;
            using (var myT = TM.StartTransaction())
            {
                try
                {
                    var arrVpId = new ArrayList();
                    ObjectIdCollection objIdColl;

                    //Get a collection of viewports either from the active layout or from all layouts.
                    if (LayerToolsUtils.m_nVPILayout == 1)
                    {
                        var LayoutID = LayoutManager.Current.GetLayoutId(LayoutManager.Current.CurrentLayout);
                        var pLayout = (Layout) myT.GetObject(LayoutID, OpenMode.ForRead);
                        objIdColl = pLayout.GetViewports();
                    }
                    else
                    {
                        objIdColl = db.GetViewports(false);
                    }

                    //Iterate that collection and freeze the layers in the viewports.
                    foreach (ObjectId vpId in objIdColl)
                    {
                        var pViewport = (Viewport) myT.GetObject(vpId, OpenMode.ForWrite, false, true);
                        var pLayTR = (LayerTableRecord) myT.GetObject(pViewport.LayerId, OpenMode.ForRead, false);

                        //Freeze Layer if Layer is not Locked or the Active viewport since you can't Freeze those Layers.
                        if (pLayTR.IsLocked == false && pViewport.Number != 1 &&
                            vpId != m_ed.CurrentViewportObjectId)
                        {
                            pViewport.FreezeLayersInViewport(m_arrLayerOffList.GetEnumerator());
                            // Only viewports that were changed are recorded, so undo thaws exactly
                            // these.
                            arrVpId.Add(vpId);
                        }
                    }

                    //Update History List
                    var uoOld = new UndoObject((ObjectId) m_arrLayerOffList[0],
                        UndoObject.UndoType.VPFREEZE, arrVpId);
                    m_arrOldObjIdList.Add(uoOld);

                    // When LAYOUTREGENCTL is 2 it is set to 0 and back to 2; any other value is
                    // left alone.
                    int regenCtl = (short) Application.GetSystemVariable("LAYOUTREGENCTL");
                    if (regenCtl == 2)
                    {
                        Application.SetSystemVariable("LAYOUTREGENCTL", 0);
                        Application.SetSystemVariable("LAYOUTREGENCTL", regenCtl);
                    }

                    myT.Commit();
                    // The message is written after the commit and names the first layer from
                    // createLayerList.
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_VPI_HAS_BEEN_FROZEN"),
                        arrEntityLayer[0] as string);
                }
                catch
                {
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_ERROR_IN_COMMAND"));
                }
                finally
                {
                    // Cleared on every path, so a failed VPI pick does not leak ids into the next
                    // one.
                    m_arrLayerOffList.Clear();
                    m_sset = null;
                }
            }
        }

        /// <summary>
        /// One entry of the command's undo history.
        /// </summary>
        public struct UndoObject
        {
            /// <summary>
            /// Layer table record id whose change the entry reverses.
            /// </summary>
            public ObjectId objId;
            /// <summary>
            /// Selects how the undo routines reverse the entry.
            /// </summary>
            public UndoType uType;
            /// <summary>
            /// Holds the viewport ids for entries made by vpiLayer; entries made by the off/freeze
            /// path hold a single integer 0 instead.
            /// </summary>
            public ArrayList viewportIds;

            public UndoObject(ObjectId id, UndoType ut, ArrayList vportIds)
            {
                objId = id;
                uType = ut;
                viewportIds = vportIds;
            }

            /// <summary>
            /// OFF marks both global off and global freeze; VPFREEZE marks freezing in viewports.
            /// </summary>
            public enum UndoType
            {
                OFF = 1,
                VPFREEZE = 2
            }
        }
    }
}
