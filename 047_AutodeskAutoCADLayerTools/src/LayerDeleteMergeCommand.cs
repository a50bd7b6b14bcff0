/*
 * Runs an interactive command that either deletes the chosen layers (LAYDEL) or merges them into
 * one target layer (LAYMRG). DoCommand loops over picks and typed or dialog names. Each pass opens
 * a transaction nested in the one before and pushes it on m_transStack, with a parallel list of
 * that pass's layers on m_layerStack. doWork then finds the entities on the new layers, both in
 * the drawing and inside block definitions and attributes, and erases or highlights them in that
 * pass's transaction. Undo disposes the top transactions to roll a pass back, and cancel aborts
 * them all. On success the stack is committed innermost-first, and a separate transaction erases
 * the layer records.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Collections;
using System.Collections.Specialized;
using Autodesk.AutoCAD.Internal;
using AcApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// Holds the state of one run of the delete or merge command; the selections, entity lists and
    /// transaction stacks all build up across the passes of DoCommand.
    /// </summary>
    public class LayerDeleteMergeCommand
    {
        /// <summary>
        /// Chooses between the delete and merge behaviour in every method that differs: prompts,
        /// erase versus highlight, and messages.
        /// </summary>
        private LayerCommand m_command;
        /// <summary>
        /// Viewport count passed by reference to getBlockDef_ViewportList through delViewportRef;
        /// DoCommand shows the viewport warning and asks again only when it is above zero.
        /// </summary>
        private int m_vpToBeChanged;
        /// <summary>
        /// Every entity found on the selected layers by passes not undone, with duplicates skipped;
        /// the merge step later moves each of them to m_mergeLayer.
        /// </summary>
        private ArrayList m_changeEntIds;
        /// <summary>
        /// Scratch list of layer ids handed to RegenLayers after the merge, cleared right after
        /// use.
        /// </summary>
        private ArrayList m_modifiedLayers;
        /// <summary>
        /// Entities found by the latest doWork call only, as opposed to the running total in
        /// m_changeEntIds.
        /// </summary>
        private ArrayList m_lastAffectedEntities;
        /// <summary>
        /// m_layersSelected holds each chosen layer name once, in pick order; m_blkToBeRedefined
        /// holds the names of block definitions that contain entities on those layers.
        /// </summary>
        private StringCollection m_layersSelected, m_blkToBeRedefined;
        /// <summary>
        /// Target layer of a merge; stays empty for LAYDEL, and the merge step at the end runs only
        /// when it is non-empty.
        /// </summary>
        private string m_mergeLayer;
        private LayerToolsUtils m_layerUtil;
        private Editor m_ed;
        /// <summary>
        /// Set after a dialog selection; it ends the picking loop and skips the text confirmation
        /// listing.
        /// </summary>
        private bool m_bUsePicker;
        private Database m_db;
        private TransactionManager m_tm;
        /// <summary>
        /// Parallel stacks: each pass pushes one transaction and one StringCollection of the layers
        /// it added, so Undo and the dispose paths must pop both together to keep them aligned.
        /// </summary>
        private Stack m_transStack, m_layerStack;

        /// <summary>
        /// Binds the instance to the editor and database of the document active at construction, so
        /// it must be built while that document is current.
        /// </summary>
        public LayerDeleteMergeCommand(LayerCommand command)
        {
            m_command = command;
            m_ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            m_layerUtil = new LayerToolsUtils(command);
            m_bUsePicker = false;
            m_transStack = new Stack();
            m_layerStack = new Stack();
            m_db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            m_tm = m_db.TransactionManager;
            m_blkToBeRedefined = new StringCollection();
            m_vpToBeChanged = 0;
            m_layersSelected = new StringCollection();
            m_changeEntIds = new ArrayList();
            m_lastAffectedEntities = new ArrayList();
            m_modifiedLayers = new ArrayList();
            m_mergeLayer = "";
        }

        /// <summary>
        /// Returns true only when the layers were erased. Every cancel, refusal, empty result or
        /// exception first aborts all stacked transactions through abortCurrentTansactions and
        /// returns false. bDialogVersion picks the dialog over the typed-name prompt for the Name
        /// keyword and for the merge target.
        /// </summary>
        public bool DoCommand(bool bDialogVersion)
        {
            // The message is empty here because SetMessageAndKeywords sets it on each pass.
            // AllowNone lets Enter come back as PromptStatus.None, and locked-layer picks are
            // allowed so addLayer can report them rather than the prompt rejecting them.
            PromptEntityOptions peoDel = new PromptEntityOptions("");
            peoDel.AllowObjectOnLockedLayer = true;
            peoDel.AllowNone = true;

            try
            {
                // Controls the keyword set: Undo is offered only after a pass exists to undo, and
                // an Undo that empties the stack sets this again.
                bool bFirstTime = true;

                while (true)
                {
                    if (m_command == LayerCommand.LAYDEL)
                    {
                        if (bFirstTime)
                        {
                            peoDel.SetMessageAndKeywords("\n" + LocalResources.GetString("IDS_DEL_FULL_PROMPT1"), "Type-it Name");
                            bFirstTime = false;
                        }
                        else
                            peoDel.SetMessageAndKeywords("\n" + LocalResources.GetString("IDS_DEL_FULL_PROMPT"), "Name Type-it Undo");
                    }
                    else if (m_command == LayerCommand.LAYMRG)
                    {
                        if (bFirstTime)
                        {
                            peoDel.SetMessageAndKeywords("\n" + LocalResources.GetString("IDS_MRG_FULL_PROMPT1"), "Type-it Name");
                            bFirstTime = false;
                        }
                        else
                            peoDel.SetMessageAndKeywords("\n" + LocalResources.GetString("IDS_MRG_FULL_PROMPT"), "Name Type-it Undo");
                    }
                    IEnumerator kenum = peoDel.Keywords.GetEnumerator();
                    // hidePrompt is given the keyword enumerator and the "Type-it" keyword; the
                    // keyword stays in the set and is handled the same as "Name" below.
                    m_layerUtil.hidePrompt(kenum, "Type-it");

                    // Reset each pass so only a dialog pick made in this pass ends the loop at the
                    // bottom.
                    m_bUsePicker = false;
                    PromptEntityResult perDel = m_ed.GetEntity(peoDel);

                    // Opened before the result is examined, even for Undo, so every pass owns
                    // exactly one transaction. It nests inside the previous pass's transaction, so
                    // later passes see earlier erasures.
                    Transaction activeTrans = m_tm.StartTransaction();
                    m_transStack.Push(activeTrans);
                    StringCollection layersInCurrentTrans = new StringCollection();
                    m_layerStack.Push(layersInCurrentTrans);
                    
                    if (perDel.Status == PromptStatus.Keyword)
                    {
                        bool bLayerNameFetched = false;
                        StringCollection layerSelSet = null;
                        string keyword = perDel.StringResult;
                        switch (keyword)
                        {
                            case "Name":
                            case "Type-it":
                                {
                                    bLayerNameFetched = false;
                                    layerSelSet = null;
                                    
                                    // Dialog path: the whole selection arrives at once, and each
                                    // name is added without its own echo so that a single combined
                                    // prompt follows.
                                    if (bDialogVersion)
                                    {
                                        if (anyValidLayersToList())
                                        {
                                            // The dialog receives the active transaction and
                                            // returns the chosen names.
                                            layerSelSet = m_layerUtil.mch_delDialog(activeTrans);

                                            foreach (string strLayer in layerSelSet)
                                            {
                                                if (addLayer(strLayer, false, activeTrans))
                                                    bLayerNameFetched = true;
                                            }
                                            displaySelectedLayersPrompt();
                                            // For LAYDEL a dialog pick is final, so the loop ends
                                            // after this pass and the confirmation listing is
                                            // skipped; for LAYMRG the loop keeps prompting.
                                            if (m_command == LayerCommand.LAYDEL)
                                                m_bUsePicker = true;
                                        }
                                        else
                                        {
                                            // Shown when anyValidLayersToList finds no layer that
                                            // is unlocked, not "0", not current and not
                                            // xref-dependent.
                                            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(LocalResources.GetString("IDS_DEL_NO_LAYERS_FOUND"));
                                            abortCurrentTansactions();
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        string s = "";
                                        PromptStatus ps = this.GetLayer_cl(ref s);
                                        // Cancel at the typed prompt cancels the whole command,
                                        // not just this pass.
                                        if (ps == PromptStatus.Cancel)
                                        {
                                            abortCurrentTansactions();
                                            return false;
                                        }
                                        else if (ps == PromptStatus.None)
                                        {
                                            // An empty name leaves only the switch, so this pass's
                                            // transaction and its empty layer list stay on the
                                            // stacks and the loop prompts again.
                                            break;
                                        }
                                        else
                                        {
                                            // An invalid or rejected layer (locked, current, "0",
                                            // refedit, hidden, already chosen) loops back to the
                                            // prompt, and this pass's transaction is popped below,
                                            // as a refused pick's is.
                                            bLayerNameFetched = addLayer(s, true, activeTrans);
                                            layerSelSet = new StringCollection();
                                            layerSelSet.Add(s);
                                        }
                                    }
                                    // Records this pass's layers for Undo only when at least one
                                    // was newly accepted; a layer with no entities still counts,
                                    // and only the graphics flush is skipped when doWork finds
                                    // nothing.
                                    if (bLayerNameFetched && layerSelSet != null)
                                    {
                                        foreach (string strLayer in layerSelSet)
                                        {
                                            layersInCurrentTrans.Add(strLayer);
                                        }
                                        if (doWork(layerSelSet, activeTrans))
                                            m_tm.QueueForGraphicsFlush();
                                    }
                                    else
                                    {
                                        // A refused pass leaves nothing behind: its transaction is
                                        // disposed uncommitted and both stacks drop their top
                                        // entry before the next prompt.
                                        activeTrans.Dispose();
                                        m_transStack.Pop();
                                        m_layerStack.Pop();
                                        continue;
                                    }
                                }
                                break;
                            // With two or more transactions stacked, Undo disposes both the one
                            // just opened for this keyword and the previous pass's. Disposing an
                            // uncommitted transaction rolls back its erasures or highlights.
                            case "Undo":
                                // undo the last layer selection
                                if (m_transStack.Count >= 2)
                                {
                                    for (int i = 0; i < 2; i++)
                                    {
                                        Transaction layerDel = (m_transStack.Pop() as Transaction);
                                        layerDel.Dispose();
                                    }
                                    // This must be done to regenerate the current layout
                                    m_tm.QueueForGraphicsFlush();
                                    // The first pop drops the empty list of the pass that carried
                                    // the "Undo" keyword. The second pop gives the layers of the
                                    // selection being undone, and those come out of
                                    // m_layersSelected, their entities out of m_changeEntIds.
                                    m_layerStack.Pop();
                                    // Layers are removed by name, so m_layersSelected again holds
                                    // only the layers of the passes still on the stack.
                                    layersInCurrentTrans = (m_layerStack.Pop() as StringCollection);
                                    foreach (string layer in layersInCurrentTrans)
                                    {
                                        m_layersSelected.Remove(layer);
                                    }
                                    StringCollection undoneBlks;
                                    ArrayList undoneEntIds;
                                    // Runs after the rollback, so the undone pass's entities are
                                    // visible again and are found again, then removed from
                                    // m_changeEntIds one id at a time.
                                    getEntitiesOnLayers(layersInCurrentTrans, out undoneBlks, out undoneEntIds);
                                    foreach (ObjectId id in undoneEntIds)
                                    {
                                        m_changeEntIds.Remove(id);
                                    }
                                    displaySelectedLayersPrompt();
                                }
                                if (m_transStack.Count == 0)
                                {
                                    // Once every pass is undone, the next prompt goes back to the
                                    // first-pass keyword set without Undo.
                                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_OFF_SETTINGS_ALL_UNDONE"));
                                    bFirstTime = true;
                                }
                                break;
                        }
                    }
                    else if (perDel.Status == PromptStatus.OK)
                    {
                        // addEntityLayer appends the picked entity's layer to the end of
                        // m_layersSelected when it is accepted, so the last element is the layer
                        // from this pick.
                        if (addEntityLayer(perDel.ObjectId, activeTrans))
                        {
                            StringCollection newLayer = new StringCollection();
                            newLayer.Add(m_layersSelected[m_layersSelected.Count - 1]);
                            layersInCurrentTrans.Add(m_layersSelected[m_layersSelected.Count - 1]);
                            doWork(newLayer, activeTrans);
                            m_tm.QueueForGraphicsFlush();
                        }
                        else
                        {
                            // A pick on a refused or already chosen layer is rolled back the same
                            // way as a refused typed name.
                            activeTrans.Dispose();
                            m_transStack.Pop();
                            m_layerStack.Pop();
                            continue;
                        }
                    }
                    else if (perDel.Status == PromptStatus.Cancel)
                    {
                        abortCurrentTansactions();
                        return false;
                    }
                    else if (perDel.Status == PromptStatus.None)
                    {
                        // Enter ends the loop. The transaction opened for this pass stays on the
                        // stack and is committed with the others.
                        if (m_transStack.Count == 0)
                        {
                            abortCurrentTansactions();
                            return false;
                        }
                        else
                            break;
                    }
                    else
                    {
                        abortCurrentTansactions();
                        return false;
                    }

                    if (m_bUsePicker)
                        break;
                } // end of while(true)

                // From here on the selection is final; nothing is committed until both
                // confirmations pass.
                if (m_transStack.Count > 0)
                {
                    // The merge target is asked for only after at least one source layer is
                    // chosen, and the question repeats while the target is itself one of the
                    // sources.
                    if (m_command == LayerCommand.LAYMRG && m_layersSelected.Count > 0)
                    {
                        bool bMergeLayerSelected = false;
                        while (bMergeLayerSelected == false)
                        {
                            // Any result other than OK, including Enter, a failed dialog or an
                            // empty name, cancels the whole command.
                            PromptStatus psGetLayer = this.GetLayer(ref m_mergeLayer, bDialogVersion);
                            // Let's get the layer to merge the selected layer(s) to.
                            if (psGetLayer != PromptStatus.OK)
                            {
                                abortCurrentTansactions();
                                return false;
                            }
                            // Merging a layer into itself is refused. For example, with sources A
                            // and B, answering B prints the message and prompts again.
                            if (m_layersSelected.Contains(m_mergeLayer))
                            {
                                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_CANOT_ITSELF") + "\n", m_mergeLayer);
                            }
                            else
                                bMergeLayerSelected = true;
                        }
                    }
                    else if (m_layersSelected.Count == 0)
                    {
                        abortCurrentTansactions();
                        return false;
                    }

                    // The innermost pass's transaction receives the merge edits; it is committed
                    // first in the loop below, before the transactions that enclose it.
                    Transaction activeTrans = (Transaction)m_transStack.Peek();

                    if (m_command == LayerCommand.LAYMRG && m_layersSelected.Count != 0 && m_mergeLayer.CompareTo("") != 0)
                    {
                        // m_changeEntIds builds up across the passes not undone, duplicates removed, and
                        // includes entities inside block definitions and attributes.
                        foreach (ObjectId id in m_changeEntIds)
                        {
                            // Opened for write even on locked layers. ent.LayerId is read after
                            // the assignment, so m_modifiedLayers gathers the target layer's id.
                            Entity ent = (Entity)activeTrans.GetObject(id, OpenMode.ForWrite);
                            ent.Unhighlight();
                            ent.Layer = m_mergeLayer;
                            if (!m_modifiedLayers.Contains(ent.LayerId))
                                m_modifiedLayers.Add(ent.LayerId);
                        }
                        CoreLayerUtilities.RegenLayers(((ObjectId[])m_modifiedLayers.ToArray(typeof(ObjectId))), CoreLayerUtilities.RegenPending, 1);
                        m_modifiedLayers.Clear();

                        // Each direct block reference gets its layer reassigned to its own value.
                        // This marks the reference as modified so its display picks up the merged
                        // contents of its definition.
                        ArrayList blockList = m_layerUtil.getBlockDefs(activeTrans);
                        foreach (BlockTableRecord btr in blockList)
                        {
                            foreach (ObjectId id in btr.GetBlockReferenceIds(true, false))
                            {
                                // Arguments are openErased false and forceOpenOnLockedLayer true,
                                // so references on locked layers can still be written.
                                Entity ent = (Entity)activeTrans.GetObject(id, OpenMode.ForWrite, false, true);
                                ent.LayerId = ent.LayerId;
                            }
                        }
                    }

                    // Show the list of selected layers and related warnings.
                    if (!m_bUsePicker)
                    {
                        m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_WARNING"));

                        bool infoShown = false;
                        // The text screen opened by TextScr is switched back by GraphScr on both
                        // the refusal path and the accept path, guarded by infoShown.
                        if (m_blkToBeRedefined.Count > 0)
                        {
                            CoreUtils.TextScr();
                            infoShown = true;
                            if (m_command == LayerCommand.LAYDEL)
                                m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_DEL_DELETE_BLOCK_SINGLE"), m_blkToBeRedefined.Count);
                            else
                                m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_MRG_DELETE_BLOCK_SINGLE"), m_blkToBeRedefined.Count, m_mergeLayer);
                        }

                        // One source layer is named; for several, LAYDEL lists each name on its
                        // own line while LAYMRG prints only their count and the target.
                        if (m_layersSelected.Count == 1)
                        {
                            if (m_command == LayerCommand.LAYDEL)
                                m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_DEL_DELETING_MESSAGE1"), m_layersSelected[0]);
                            else
                                m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_MRG_DELETING_MESSAGE1"), m_layersSelected[0], m_mergeLayer);
                        }
                        else
                        {
                            if (m_command == LayerCommand.LAYDEL)
                            {
                                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_DELETING_MESSAGE2"));
                                foreach (string l in m_layersSelected)
                                {
                                    m_ed.WriteMessage("\n" + l);
                                }
                            }
                            else
                                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_DELETING_MESSAGE2"), m_layersSelected.Count, m_mergeLayer);
                        }

                        // Refusing here rolls back every pass, so no entity is erased and no layer
                        // is removed.
                        if (m_layerUtil.getUserResponse("\n" + LocalResources.GetString("IDS_DEL_USER_CONF"), 0) == false)
                        {
                            abortCurrentTansactions();
                            m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_OPERATION_ABORTED"));
                            if (infoShown)
                                CoreUtils.GraphScr();
                            return false;
                        }
                        if (infoShown)
                            CoreUtils.GraphScr();
                    }
                    
                    // Only viewports whose own layer is among the selected layers come back,
                    // together with the count in m_vpToBeChanged.
                    ArrayList vpIdArray = delViewportRef(m_layersSelected, ref m_vpToBeChanged);
                    if (m_vpToBeChanged > 0)
                    {
                        foreach (ObjectId vpid in vpIdArray)
                        {
                            // Viewports erased by an earlier step are skipped; LAYDEL erases the
                            // rest, while LAYMRG only highlights them so that the warning refers
                            // to something visible.
                            if (!vpid.IsErased)
                            {
                                Viewport vp = (Viewport)activeTrans.GetObject(vpid, OpenMode.ForWrite, true);
                                ObjectId layerId = vp.LayerId;
                                LayerTableRecord ltr = (LayerTableRecord)activeTrans.GetObject(layerId, OpenMode.ForRead);
                                if (m_layersSelected.Contains(ltr.Name))
                                {
                                    if (m_command == LayerCommand.LAYDEL)
                                    {
                                        vp.Erase();
                                        vp.RecordGraphicsModified(true);
                                    }
                                    else if (m_command == LayerCommand.LAYMRG)
                                    {
                                        vp.Highlight();
                                    }
                                }
                            }
                        }
                        if (m_command == LayerCommand.LAYDEL)
                            m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_DEL_WARNING_LAYOUT"), m_vpToBeChanged);
                        else
                            m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_MRG_WARNING_LAYOUT"), m_vpToBeChanged);
                        // LAYDEL prints a second notice about the layout viewports it will remove;
                        // LAYMRG shows only the warning.
                        if (m_command == LayerCommand.LAYDEL)
                            m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_DEL_DELETE_LAYOUT"), m_vpToBeChanged);

                        // A second confirmation; refusing rolls back all passes even after the
                        // first confirmation was accepted.
                        if (m_layerUtil.getUserResponse("\n" + LocalResources.GetString("IDS_DEL_USER_CONF"), 0) == false)
                        {
                            abortCurrentTansactions();
                            m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_OPERATION_ABORTED"));
                            return false;
                        }
                    }

                    // Finally commit the transactions for the selected layers
                    while (m_transStack.Count > 0)
                    {
                        Transaction layoutDelT = (Transaction)m_transStack.Pop();
                        layoutDelT.Commit();
                        layoutDelT.Dispose();
                    }

                    // So now we delete the selected layers and commit the transaction
                    using (Transaction transLay = m_db.TransactionManager.StartTransaction())
                    {
                        // A fresh transaction opened after the stack is empty, so it sees the
                        // committed erasures and merges before removing the layer records.
                        LayerTable lt = (LayerTable)transLay.GetObject(m_db.LayerTableId, OpenMode.ForRead, false);
                        foreach (ObjectId id in lt)
                        {
                            // Erased ids are skipped because they are opened with openErased false
                            // below.
                            if (!id.IsErased)
                            {
                                LayerTableRecord ltr = (LayerTableRecord)transLay.GetObject(id, OpenMode.ForRead, false);
                                if (m_layersSelected.Contains(ltr.Name))
                                {
                                    ltr.UpgradeOpen();
                                    ltr.Erase(true);
                                }
                            }
                        }
                        transLay.Commit();
                    }

                    // Reports each block definition that held entities on the chosen layers, once
                    // per name.
                    foreach (string blk in m_blkToBeRedefined)
                    {
                        m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_BLOCK_DEREF"), blk);
                    }
                    foreach (string layer in m_layersSelected)
                    {
                        m_ed.WriteMessage("\n\n" + LocalResources.GetString("IDS_DEL_DELETING"), layer);
                    }
                    // The count chooses the singular or plural summary message.
                    if (m_layersSelected.Count == 1)
                    {
                        m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_DELETED_ONE"), m_layersSelected.Count);
                    }
                    else
                        m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_DELETED"), m_layersSelected.Count);
                }
                else
                {
                    abortCurrentTansactions();
                    return false;
                }
            }
            catch
            {
                // Any exception while prompting or editing rolls back every open pass and reports
                // failure.
                abortCurrentTansactions();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gathers the entities on the given layers and adds them, and their block names, to the
        /// running totals without duplicates. It returns false when nothing is found, and even then
        /// the totals are still updated. Otherwise it erases or highlights the entities in
        /// activeTrans and marks references to the affected blocks for redraw.
        /// </summary>
        private bool doWork(StringCollection layers, Transaction activeTrans)
        {
            StringCollection bsr = new StringCollection();
            m_lastAffectedEntities.Clear();

            // The out parameters replace both lists, so the Clear above only empties the previous
            // list object.
            bool bOK = getEntitiesOnLayers(layers, out bsr, out m_lastAffectedEntities);

            // Save the blocks to be redefined from this pass to the common area
            foreach (string blr in bsr)
            {
                if (!m_blkToBeRedefined.Contains(blr))
                    m_blkToBeRedefined.Add(blr);
            }

            foreach (ObjectId id in m_lastAffectedEntities)
            {
                if (!m_changeEntIds.Contains(id))
                    m_changeEntIds.Add(id);
            }

            if (bOK == false || m_lastAffectedEntities.Count == 0)
                return false;

            // Only this call's entities are touched, so entities handled by earlier passes are not
            // erased or highlighted twice.
            delOrHighlightEnt(m_lastAffectedEntities, layers, activeTrans);

            ArrayList blkTableRecordList = m_layerUtil.getBlockDefs(activeTrans);
            foreach (BlockTableRecord btr in blkTableRecordList)
            {
                // Only blocks whose definitions hold entities on these layers are redrawn.
                // GetBlockReferenceIds(false, true) also includes nested references.
                if (bsr.Contains(btr.Name))
                {
                    foreach (ObjectId blkId in btr.GetBlockReferenceIds(false, true))
                    {
                        // Opened with openErased and forceOpenOnLockedLayer set, so erased
                        // references and references on locked layers still get their graphics
                        // marked.
                        Entity enttty = (Entity)activeTrans.GetObject(blkId, OpenMode.ForWrite, true, true);
                        enttty.RecordGraphicsModified(true);
                    }
                }
            }
            m_tm.QueueForGraphicsFlush();

            return true;
        }

        /// <summary>
        /// A function which returns the name of the layer-merge 
        /// destination selected in the Dialog
        /// </summary>
        public static Func<StringCollection, string> DialogCallback { get; set; }

        /// <summary>
        /// Returns the name from the dialog, or an empty string when no callback is set. GetLayer
        /// treats the empty string as a failure, which cancels the merge.
        /// </summary>
        private string GetLayer_dlg()
        {
            if (DialogCallback == null)
                return "";

            return DialogCallback(m_layersSelected);
        }

        /// <summary>
        /// Prompts until a typed name matches a layer. "?" lists the layers and asks again, an
        /// empty answer returns None, and a non-OK prompt status is passed back. An exception is
        /// reported as Cancel.
        /// </summary>
        private PromptStatus GetLayer_cl(ref string layers)
        {
            try
            {
                PromptStringOptions psoDel = new PromptStringOptions("\n" + LocalResources.GetString("IDS_DEL_COMMAND_PROMPT"));
                psoDel.AllowSpaces = true;
                PromptResult prsDel;

                while (true)
                {   
                    prsDel = m_ed.GetString(psoDel);
                    if (prsDel.Status != PromptStatus.OK)
                        break;

                    if (prsDel.StringResult.CompareTo("?") == 0)
                    {
                        LayerToolsUtils.ListLayersToTextScreen();
                    }
                    else
                    {
                        if (prsDel.StringResult.CompareTo("") == 0) 
                        {
                            return PromptStatus.None;
                        }

                        // Loop to get the available layers as input might be the invalid layer etc.
                        using (Transaction transLay = m_tm.StartTransaction())
                        {
                            LayerTable lt = (LayerTable)transLay.GetObject(m_db.LayerTableId, OpenMode.ForRead);
                            foreach (ObjectId id in lt)
                            {
                                SymbolTableRecord symTabRec = (SymbolTableRecord)transLay.GetObject(id, OpenMode.ForRead);
                                // The comparison ignores case and the table's spelling is
                                // returned; for example, typing "walls" returns "Walls". Names
                                // containing '|', the form AutoCAD gives xref-dependent layers,
                                // are never matched.
                                if (String.Compare(prsDel.StringResult, symTabRec.Name, true) == 0 &&
                                    (symTabRec.Name.IndexOf('|') == (-1)))
                                {
                                    layers = symTabRec.Name;
                                    return PromptStatus.OK;
                                }
                            }
                        }

                        // An unmatched name prints a message and the loop asks again instead of
                        // returning.
                        m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_INVALID_LAYER_NAME"));
                    }
                }
                return prsDel.Status;
            }
            catch
            {
                return PromptStatus.Cancel;
            }
        }

        /// <summary>
        /// Gets the merge target. An entity pick returns OK with that entity's layer name. Name or
        /// Type-it uses the typed prompt or the dialog and returns OK only for a non-empty name,
        /// otherwise Error. Enter and cancel come back with their own status, and DoCommand treats
        /// any non-OK result as a cancel.
        /// </summary>
        private PromptStatus GetLayer(ref string mergeLayer, bool bDialogVersion)
        {
            LayerTableRecord ltrMrg = new LayerTableRecord();

            PromptEntityOptions peoMrg = new PromptEntityOptions("");
            peoMrg.AllowObjectOnLockedLayer = true;
            peoMrg.AllowNone = true;

            try
            {
                peoMrg.SetMessageAndKeywords("\n" + LocalResources.GetString("IDS_MRG_2ND_PROMPT"), "Type-it Name");
                IEnumerator kenum = peoMrg.Keywords.GetEnumerator();
                m_layerUtil.hidePrompt(kenum, "Type-it");
                PromptEntityResult perMrg = m_ed.GetEntity(peoMrg);

                if (perMrg.Status == PromptStatus.Keyword)
                {
                    if (perMrg.StringResult.CompareTo("Name") == 0 || perMrg.StringResult.CompareTo("Type-it") == 0)
                    {
                        if (!bDialogVersion)
                        {
                            PromptStatus psGetLayer = this.GetLayer_cl(ref mergeLayer);
                            if (psGetLayer != PromptStatus.OK)
                                return PromptStatus.Error;
                        }
                        else
                        {
                            mergeLayer = this.GetLayer_dlg();
                            // Marks the run as dialog-driven so DoCommand skips the confirmation
                            // listing.
                            m_bUsePicker = true;
                        }
                        
                        if (mergeLayer.CompareTo("") != 0)
                            return PromptStatus.OK;
                        
                        return PromptStatus.Error;
                    }
                }
                else if (perMrg.Status == PromptStatus.OK)
                {
                    // A short transaction of its own, used only to read the picked entity's layer
                    // name.
                    using (Transaction transLay = m_tm.StartTransaction())
                    {
                        Entity ent = (Entity)transLay.GetObject(perMrg.ObjectId, OpenMode.ForRead);
                        LayerTableRecord ltr = (LayerTableRecord)transLay.GetObject(ent.LayerId, OpenMode.ForRead);
                        mergeLayer = ltr.Name;
                    }
                }
                return perMrg.Status;
            }
            catch
            {
                return PromptStatus.Error;
            }
        }

        // checks if the charcter passed is an autocad
        // wild card character
        private bool IsAutoCADWildCardCharacter(char ch)
        {
            // Characters that AutoCAD wildcard matching treats specially; the backquote is
            // included so that an existing backquote is itself escaped.
            System.Collections.Generic.List<char> wildCardChars
                = new System.Collections.Generic.List<char>()
                { '#', '@', '.', '*', '%', '?', '~', '[', ']', '-', '`', ',' };

            for (int i = 0; i < wildCardChars.Count; i++)
            {
                if (wildCardChars[i] == ch)
                    return true;
            }

            return false;
        }

        // checks if the given string contains
        // autocad wildcard characters.
        private bool HasAutoCADWildcardCharacters(string str)
        {
            // Stops at the first wildcard character, so "A-B" is detected at the '-'.
            bool bValue = false;
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                bValue = IsAutoCADWildCardCharacter(ch);
                if (bValue)
                    break;
            }
            return bValue;
        }

        // escape the autocad wildcard characters. 
        // Refer documentation "Wildcard Matching".
        private bool EscapeAutoCADWildcardCharacters(ref string str)
        {
            // Prefixes every special character with a backquote; for example, "A-B" becomes "A`-B"
            // and "X*" becomes "X`*". An empty input leaves str unchanged and returns false.
            string escapedStr = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (IsAutoCADWildCardCharacter(str[i]))
                    escapedStr += "`";

                escapedStr += str[i].ToString();
            }

            if (escapedStr.Length > 0)
                str = escapedStr;

            return escapedStr.Length > 0;
        }

        // This function gets all entities on selected layers in 
        // the drawing and in non-xref'ed block definitions and the
        // attributes of their block references.
        private bool getEntitiesOnLayers(StringCollection layersSelected, out StringCollection blkToBeRedefined, out ArrayList changeEntIds)
        {
            blkToBeRedefined = new StringCollection();
            changeEntIds = new ArrayList();

            // Two extra slots bracket the names with "<or" and "or>"; for layers A and B the
            // filter is [<or, A, B, or>].
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] typedValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[layersSelected.Count + 2];
            typedValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)DxfCode.Operator, "<or");
            int i = 1;
            foreach (string l in layersSelected)
            {
                string layer = l;

                // Names are escaped so that a layer such as "A*" matches only itself in the
                // filter, not every layer starting with A.
                if(HasAutoCADWildcardCharacters(layer))
                    EscapeAutoCADWildcardCharacters(ref layer);

                typedValues[i] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)DxfCode.LayerName, layer);
                ++i;
            }
            typedValues[i] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)DxfCode.Operator, "or>");

            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValues);
            PromptSelectionResult selRes = m_ed.SelectAll(filter);

            // When SelectAll finds nothing, only the entities from the block search are returned.
            // The method returns true in every case.
            if (selRes.Status == PromptStatus.OK)
            {
                Autodesk.AutoCAD.DatabaseServices.ObjectId[] entIds = selRes.Value.GetObjectIds();
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in entIds)
                {
                    changeEntIds.Add(id);
                }
            }

            // Adds block contents and attributes to the same id list and returns the names of the
            // blocks whose definitions contain a match.
            StringCollection blkToBeRedefined2 = this.getEntitiesInBlocks(layersSelected, ref changeEntIds);
            foreach (string blk in blkToBeRedefined2)
                blkToBeRedefined.Add(blk);

            return true;
        }

        // A helper function which gets all entities on selected layers in non-xref'ed block def. and 
        // block refs. in model space.
        private StringCollection getEntitiesInBlocks(StringCollection layersSelected, ref ArrayList changeEntIds)
        {
            // Runs in its own transaction, nested in the caller's open pass, so it sees entities
            // already erased by earlier delete passes.
            using (Transaction activeTrans = m_tm.StartTransaction())
            {
                ArrayList blkTableRecordList = m_layerUtil.getBlockDefs(activeTrans);

                StringCollection tempColl = new StringCollection();
                if (blkTableRecordList.Count > 0)
                {
                    foreach (BlockTableRecord btr in blkTableRecordList)
                    {
                        foreach ( ObjectId id in btr )
                        {
                            // Opened with openErased true because an entity in a definition may
                            // already be erased by an earlier pass that is still open.
                            Entity ent = (Entity)activeTrans.GetObject(id, OpenMode.ForRead, true);
                            LayerTableRecord ltr = (LayerTableRecord)activeTrans.GetObject(ent.LayerId, OpenMode.ForRead, false);
                            // Each matching entity is recorded, and its block name is recorded
                            // once, even when many entities in that definition match.
                            if ( layersSelected.Contains(ltr.Name) )
                            {
                                changeEntIds.Add(id);
                                if ( !tempColl.Contains(btr.Name))
                                    tempColl.Add(btr.Name); 
                            }
                        }
                        // GetBlockReferenceIds(true, false) returns only direct references; their
                        // attributes can sit on a selected layer even when the reference does not.
                        foreach( ObjectId id in btr.GetBlockReferenceIds(true, false))
                        {
                            Entity ent = (Entity)activeTrans.GetObject(id, OpenMode.ForWrite, true, true);
                            
                            // Need to check the layer of block references as well
                            BlockReference blkRef = (BlockReference)ent;
                            AttributeCollection attColl = blkRef.AttributeCollection;
                            foreach ( ObjectId attId in attColl )
                            {
                                // Erased attributes are skipped before opening, since they have
                                // nothing left to move or erase.
                                if ( attId.IsErased == false )
                                {
                                    Entity attEnt = (Entity)activeTrans.GetObject(attId, OpenMode.ForRead, true);
                                    LayerTableRecord attLTR = (LayerTableRecord)activeTrans.GetObject(attEnt.LayerId, OpenMode.ForRead, false);
                                    if ( layersSelected.Contains(attLTR.Name) )
                                    {
                                        changeEntIds.Add(attId);
                                        ent.LayerId = ent.LayerId;
                                    }
                                }
                            }
                        }
                    } // end of foreach
                }
                return tempColl;
            }
        }

        // A helper function which returns the viewports which have selected layers set as current
        private ArrayList delViewportRef(StringCollection layersSelected, ref int vpToBeChanged)
        {
            using (Transaction activeTrans = m_tm.StartTransaction())
            {
                // Element [1] of the returned list holds the viewport ids; m_vpToBeChanged is
                // passed along by reference.
                ArrayList vpIdArray = ((ArrayList)m_layerUtil.getBlockDef_ViewportList(activeTrans, layersSelected, ref vpToBeChanged)[1]);
                
                int count = 0;
                ArrayList finalVpIdArray = new ArrayList();
                if (vpIdArray.Count > 0)
                {
                    foreach (ObjectId id in vpIdArray)
                    {
                        Viewport vp = (Viewport)activeTrans.GetObject(id, OpenMode.ForRead, true);
                        ObjectId layerId = vp.LayerId;
                        LayerTableRecord ltr = (LayerTableRecord)activeTrans.GetObject(layerId, OpenMode.ForRead, false);
                        // Keeps a viewport only when its own layer is one of the selected names.
                        if (layersSelected.Contains(ltr.Name))
                        {
                            ++count;
                            finalVpIdArray.Add(id);
                        }
                    }
                }
                return finalVpIdArray;
            }
        }

        // A helper function which deletes entities or highlights them 
        // depending on the m_command - LAYDEL or LAYMRG
        private void delOrHighlightEnt(ArrayList changeEntIds, StringCollection layersSelected, Transaction t)
        {
            // Ids already erased are skipped. An entity whose layer is no longer among
            // layersSelected is left alone, which covers ids gathered in one list for several
            // passes.
            foreach (ObjectId id in changeEntIds)
            {
                if (!id.IsErased)
                {
                    Entity ent = (Entity)t.GetObject(id, OpenMode.ForWrite, true);
                    LayerTableRecord ltr = (LayerTableRecord)t.GetObject(ent.LayerId, OpenMode.ForRead, false);

                    if (layersSelected.Contains(ltr.Name))
                    {
                        if (m_command == LayerCommand.LAYDEL)
                        {
                            // The erasure lives in the pass's transaction and is undone if that
                            // transaction is disposed or aborted.
                            ent.Erase();
                            ent.RecordGraphicsModified(true);
                        }
                        else if (m_command == LayerCommand.LAYMRG)
                        {
                            //Set the flag to set the layer, redraw the entity, and highlight the entity
                            ent.LayerId = ent.LayerId;
                            ent = null;
                            m_tm.QueueForGraphicsFlush();

                            // The entity is fetched again from the transaction after the graphics
                            // flush is queued, then highlighted so the picked layer's contents
                            // stand out until the merge.
                            ent = (Entity)t.GetObject(id, OpenMode.ForWrite, true);
                            ent.Highlight();
                        }
                    }
                }
            }
            // After LAYDEL erasures, the selected layers' ids are gathered by name and passed to
            // RegenLayers with RegenPending.
            if (m_command == LayerCommand.LAYDEL)
            {
                LayerTable lt = (LayerTable)t.GetObject(m_db.LayerTableId, OpenMode.ForRead);
                ObjectId[] layerIds = new ObjectId[layersSelected.Count];
                for (int j = 0; j < layersSelected.Count; j++)
                {
                    layerIds[j] = lt[layersSelected[j]];
                }
                CoreLayerUtilities.RegenLayers(layerIds, CoreLayerUtilities.RegenPending, 1);
            }
        }

        /// <summary>
        /// Aborts innermost-first, so each nested transaction ends before the one enclosing it;
        /// afterwards both the transaction stack and the selection list are set to null.
        /// </summary>
        private void abortCurrentTansactions()
        {
            // No command acceptable - Quit the command
            // time to undo all transactions
            while (m_transStack.Count > 0)
            {
                Transaction t = (Transaction)m_transStack.Pop();
                t.Abort();
                t.Dispose();
            }
            m_transStack = null;
            m_layersSelected = null;
        }
        
        /// <summary>
        /// Resolves the name through the layer table and applies the same acceptance checks as a
        /// pick; a null name is refused.
        /// </summary>
        private bool addLayer( string layerName, bool displaySlectedLayersPrompt, Transaction t )
        {
            if ( layerName == null )
                return false;

            bool added = false;
            LayerTable lt = t.GetObject(m_db.LayerTableId, OpenMode.ForRead) as LayerTable;
            added = this.addLayer(lt[layerName], displaySlectedLayersPrompt, t);

            return added;
        }

        /// <summary>
        /// Uses the picked entity's layer; a null id, such as from an empty pick, is refused.
        /// </summary>
        private bool addEntityLayer(ObjectId entId, Transaction t)
        {
            if (entId == ObjectId.Null)
                return false;

            bool added = false;
            Entity ent = (Entity)t.GetObject(entId, OpenMode.ForRead);
            added = this.addLayer(ent.LayerId, true, t);
            return added;
        }

        /// <summary>
        /// Checks run in order: locked, current (CLAYER), "0", "0-RefEdit0", hidden; the first hit
        /// prints its message and the layer is refused. Otherwise the name is appended only when
        /// not already chosen, so a repeat returns false silently. For example, picking twice on
        /// layer A adds it once and rolls back the second pass.
        /// </summary>
        private bool addLayer(ObjectId layerId, bool displaySlectedLayersPrompt, Transaction t)
        {
            if ( layerId == ObjectId.Null )
                return false;

            bool added = false;
            LayerTableRecord ltr = (LayerTableRecord)t.GetObject(layerId, OpenMode.ForRead, true);
            bool locked = ltr.IsLocked;
            string name = ltr.Name;
            
            if (locked)
            {
                if(m_command == LayerCommand.LAYDEL)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_LOCKED"), name);
                else if (m_command == LayerCommand.LAYMRG)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_LOCKED"), name);
            }
            // Current layer should not be deleted
            else if (((string)AcApplication.GetSystemVariable("CLAYER")).CompareTo(name) == 0)
            {
                if (m_command == LayerCommand.LAYDEL)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_CANOT_CURRENT"));
                else if (m_command == LayerCommand.LAYMRG)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_CANOT_CURRENT"));
            }
            // Layer 0 should not be deleted
            else if (name.CompareTo("0") == 0)
            {
                if (m_command == LayerCommand.LAYDEL)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_CANOT_0"));
                else if (m_command == LayerCommand.LAYMRG)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_CANOT_0"));
            }
            else if (name.CompareTo("0-RefEdit0") == 0)
            {
                if (m_command == LayerCommand.LAYDEL)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_CANOT_REFEDIT"));
                else if (m_command == LayerCommand.LAYMRG)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_CANOT_REFEDIT"));
            }
            // A hidden layer should not be deleted
            else if (ltr.IsHidden)
            {
                if (m_command == LayerCommand.LAYDEL)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_CANOT_HIDDEN"));
                else if (m_command == LayerCommand.LAYMRG)
                    m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_MRG_CANOT_HIDDEN"));
            }
            else if (m_layersSelected.Count == 0)
            {
                m_layersSelected.Add(name);
                added = true;
            }
            else if (!m_layersSelected.Contains(name))
            {
                m_layersSelected.Add(name);
                added = true;
            }

            // The prompt shows the whole selection even when this layer was refused.
            if (displaySlectedLayersPrompt)
                this.displaySelectedLayersPrompt();

            return added;
        }

        /// <summary>
        /// Prints nothing for an empty selection, the single name for one layer, and a comma-joined
        /// list otherwise; for example, A, B and C print "A,B,C".
        /// </summary>
        private void displaySelectedLayersPrompt()
        {
            if (m_layersSelected.Count == 0)
                return;

            if (m_layersSelected.Count == 1)
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_LAYER_SELECTED"), m_layersSelected[0]);
            }
            else
            {
                string strLayers = "";
                foreach (string layer in m_layersSelected)
                {
                    if (strLayers.CompareTo("") == 0)
                        strLayers += layer;
                    else
                        strLayers += "," + layer;
                }
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_DEL_LAYER_SELECTED"), strLayers);
            }
        }

        /// <summary>
        /// Returns true as soon as one layer is found that has no '|' in its name, is not "0", is
        /// not the current layer and is not locked; this gates the dialog.
        /// </summary>
        private bool anyValidLayersToList()
        {
            using (Transaction activeTrans = m_tm.StartTransaction())
            {
                LayerTable lt = activeTrans.GetObject(m_db.LayerTableId, OpenMode.ForRead) as LayerTable;
                foreach (ObjectId ltId in lt)
                {
                    LayerTableRecord ltr = activeTrans.GetObject(ltId, OpenMode.ForRead) as LayerTableRecord;
                    if (ltr.Name.IndexOf('|') == (-1))
                    {
                        // CLAYER is read again for each candidate record.
                        string currLayer = ((string)AcApplication.GetSystemVariable("CLAYER"));
                        if (ltr.Name.CompareTo("0") != 0 &&
                            ltr.Name.CompareTo(currLayer) != 0 &&
                            ltr.IsLocked == false)
                            return true;
                    }
                }
                return false;
            }
        }
    } // end of class LayerDeleteMergeCommand
}
