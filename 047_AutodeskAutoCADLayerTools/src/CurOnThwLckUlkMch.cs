using System;
using System.Collections;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using TransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// Runs one LayerCommand per instance; the constructor binds the editor of the document active
    /// at creation, while the methods fetch the database afresh each time.
    /// </summary>
    public class CurOnThwLckUlkMch
    {
        private SelectionSet m_sset;
        private Editor m_ed;

        // is regen pending in the current viewport
        private int m_regenPending;

        // is a regen required because the layer has changed for visible entities
        private int m_regenRequired;

        private LayerCommand m_command;   // Layer command being executed

        /// <summary>
        /// Holds ObjectIds, not names, of the layers changed in the current pass; it is emptied
        /// after each regen so one instance can run again.
        /// </summary>
        private ArrayList m_modifiedLayers = new ArrayList();	//to store layer name while being turned off
        private ArrayList m_arrLayerOffList = new ArrayList();  //used to store a list of off layers for the dialog version
        private ObjectId m_ObjId;

        private LayerToolsUtils util;
        
        public CurOnThwLckUlkMch(  LayerCommand command  )
        {
            m_command = command;
            m_ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
            // The pending and required regen flags are captured once per instance and passed to
            // every RegenLayers call this instance makes.
            m_regenPending = CoreLayerUtilities.RegenPending;
            m_regenRequired = 1;
            util = new LayerToolsUtils( command );
        }

        /// <summary>
        ///     CUR (Current): changes the layer of the selected objects to 
        ///     the current layer. The layer need not be visible to do the current conversion.
        /// </summary>
        /// <returns></returns>
        public bool CURSelecEntity()
        {
            PromptSelectionOptions so = new PromptSelectionOptions();
            so.MessageForAdding = "\n" + LocalResources.GetString( "IDS_CUR_MAIN_PROMPT" );
            so.RejectObjectsFromNonCurrentSpace = true;
            so.RejectObjectsOnLockedLayers = true;
            so.RejectPaperspaceViewport = true;

            PromptSelectionResult psr = null;
            try
            {
                psr = m_ed.GetSelection( so );
            }
            catch
            {
                m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_NOTHING_SELECTED" ) );
            }

            // If GetSelection threw, psr is still null here and this line throws in turn.
            if ( psr.Status == PromptStatus.OK )
            {
                m_sset = psr.Value;
                //get the drawing's current layer name
                string currLayer = AcadApp.GetSystemVariable( "CLAYER" ).ToString();

                // Loop through the selected set of entities, changing
                // the objects' layers to the drawing's current
                ObjectId[] arrObj = m_sset.GetObjectIds();
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                TransactionManager tm = db.TransactionManager;
                using ( Transaction tr = tm.StartTransaction() )
                {
                    try
                    {
                        int hiddenSelected = 0;
                        foreach ( ObjectId id in arrObj )
                        {
                            // Opened with openErased true, so an erased id in the set is still
                            // returned rather than failing the cast.
                            Entity entity = (Entity)tm.GetObject( id, OpenMode.ForRead, true );
                            // The layer record is opened for write even when nothing on it
                            // changes; only entities on non-hidden layers are moved, and hidden
                            // ones are counted instead.
                            LayerTableRecord modifiedLaytable = (LayerTableRecord)tr.GetObject( entity.LayerId, OpenMode.ForWrite, false );
                            //make sure that the entity does not belong to a hidden layer.
                            if ( !modifiedLaytable.IsHidden )
                            {
                                // Upgrading here keeps entities on hidden layers open only for
                                // read, so they are never modified.
                                entity.UpgradeOpen();
                                entity.Layer = currLayer;
                            }//if it does then add it to the hidden layer count.
                            else
                                hiddenSelected++;
                        }
                        // Commit comes before the messages, so the counts reported are of changes
                        // already applied; an exception after this point still prints the generic
                        // error.
                        tr.Commit();
                        if ( hiddenSelected > 0 )
                            m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_CUR_HIDDEN_REMOVED" ), hiddenSelected );
                        // Count minus hidden gives the moved objects, e.g. 5 selected with 2 on
                        // hidden layers reports 3; zero moved prints no result line.
                        if ( m_sset.Count - hiddenSelected > 1 )
                            m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_CUR_LAST_PROMPT1" ), m_sset.Count - hiddenSelected, currLayer );
                        else if ( m_sset.Count - hiddenSelected == 1 )
                            m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_CUR_LAST_PROMPT2" ), currLayer );
                    }
                    catch
                    {
                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_ERROR_IN_COMMAND" ) );
                    }
                }
                return true;
            }
            else if ( psr.Status == PromptStatus.Error )
            {
                m_sset = null;
                return false;
            }
            else if ( psr.Status == PromptStatus.Cancel )
            {
                m_sset = null;
                return false;
            }
            else if ( psr.Status == PromptStatus.Keyword )
            {
                // A keyword result leaves m_sset as it was, unlike the other non-OK statuses which
                // clear it.
                return false;
            }
            else if ( psr.Status == PromptStatus.None )
            {
                m_sset = null;
                return false;
            }
            else
                return false;
        }

        /// <summary>
        ///    LAYON and LAYTHW:
        ///    LAYON: Turns on all layers 
        ///    LAYTHW: Releases the selected layer from the Hide command. 
        ///    COMMAND : LAYON
        ///    Prompt:
        ///      Turns on all layers in the current Document..
        /// 
        ///    COMMAND : LAYTHW
        ///    Prompt:
        ///     Releases the selected layer(s) from the Hide command.
        /// 
        /// </summary>
        /// <returns></returns>
        public bool ON_THWEntity()
        {
            Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
            Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
            TransactionManager tm = db.TransactionManager;

            using ( Transaction tr = tm.StartTransaction() )
            {
                try
                {
                    LayerTable layTab = (LayerTable)tr.GetObject( db.LayerTableId, OpenMode.ForRead, false );
                    //LAYON command        
                    if ( m_command == LayerCommand.LAYON )
                    {
                        //loop thru all layers and turn them all on.
                        foreach ( ObjectId id in layTab )
                        {
                            LayerTableRecord ltr = (LayerTableRecord)tr.GetObject( id, OpenMode.ForWrite, false );
                            if ( ltr.IsOff )
                            {
                                m_modifiedLayers.Add( id );
                            }
                            // IsOff is cleared on every layer, but only layers that were off are
                            // queued for regen, e.g. 10 layers with 3 off queues 3 ids.
                            ltr.IsOff = false;
                            //currently frozen(stays frozen after the command LayOn is issued
                            if ( ltr.IsFrozen )
                            {
                                m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_OFF_WILLNOTDISPLAY" ), ltr.Name );
                            }
                        }
                        ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_ON_ALL_TURNED_ON" ) );
                    }
                    //LAYTHAW
                    else if ( m_command == LayerCommand.LAYTHW )
                    {
                        // LAYTHW
                        foreach ( ObjectId id in layTab )
                        {
                            LayerTableRecord ltr = (LayerTableRecord)tr.GetObject( id, OpenMode.ForWrite, false );
                            // The current layer is skipped when thawing, and CLAYER is read again
                            // for each layer; the comparison is ordinal and case-sensitive.
                            if ( AcadApp.GetSystemVariable( "CLAYER" ).ToString().CompareTo( ltr.Name ) != 0 )
                            {
                                if ( ltr.IsFrozen )
                                    m_modifiedLayers.Add( id );
                                ltr.IsFrozen = false;
                            }//end if
                        }//end foreach
                        ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_THW_ALL_THAWED" ) );
                    }//end if
                    if ( m_modifiedLayers.Count > 0 )
                    {
                        // Regen runs inside the open transaction, before Commit, and only when at
                        // least one layer changed state.
                        CoreLayerUtilities.RegenLayers( ( ObjectId[] )m_modifiedLayers.ToArray( typeof( ObjectId ) ), m_regenPending, m_regenRequired );                       
                    }//end if
                    // Cleared on both the LAYON and LAYTHW paths so a later call on this instance
                    // starts empty.
                    m_modifiedLayers.Clear();
                    tr.Commit();
                    return true;
                }
                catch
                {
                    ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_ERROR_IN_COMMAND" ) );
                    return false;
                }
            } //end transaction
        }//end method

        /// <summary>
        ///    LCK and ULK:
        ///    LCK: Locks the selected layer. This prevents objects on the selected layer from being edited.
        ///    ULK: Unlocks the selected layer.
        ///
        ///    LAYER LOCK
        ///    Prompt: Select an object on the layer that you want to lock
        ///
        ///    LAYER UNLOCK
        ///    Prompt: Select an object on the layer that you want to unlock
        /// </summary>
        /// <returns></returns>
        public bool LCK_ULKEntity()
        {
            PromptEntityResult per = null;
            string message;
            //set both the LCK and ULK prompts
            if ( m_command == LayerCommand.LAYLCK )
                message = "\n" + LocalResources.GetString( "IDS_LCK_PROMPT" );
            else
                message = "\n" + LocalResources.GetString( "IDS_ULK_PROMPT" );

            //define the getentity options
            PromptEntityOptions peo = new PromptEntityOptions( message );
            // Locked-layer objects must be pickable, otherwise ULK could never select an object on
            // the layer it should unlock.
            peo.AllowObjectOnLockedLayer = true;
            // With AllowNone, pressing Enter returns None, which reprompts instead of ending the
            // loop.
            peo.AllowNone = true;

            //do the select entity 
            while ( true )
            {
                try
                {
                    per = m_ed.GetEntity( peo );
                }
                catch
                {
                    m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_NOTHING_SELECTED" ) );
                    // A throw from GetEntity reprompts; this loop only ends on a pick or on a
                    // status other than OK or None.
                    continue;
                }
                if ( per.Status == PromptStatus.OK )
                {
                    m_ObjId = per.ObjectId;
                    Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                    TransactionManager tm = db.TransactionManager;
                    using ( Transaction tr = tm.StartTransaction() )
                    {
                        // Opened through the manager with openErased true, as in CUR; the layer
                        // table record is then found by matching names across all layers.
                        Entity ent = (Entity)tm.GetObject( m_ObjId, OpenMode.ForRead, true );
                        LayerTable layTab = (LayerTable)tr.GetObject( db.LayerTableId, OpenMode.ForRead, false );
                        foreach ( ObjectId id in layTab )
                        {
                            LayerTableRecord ltr = (LayerTableRecord)tr.GetObject( id, OpenMode.ForWrite, false );
                            // Ordinal, case-sensitive match of the entity's layer name against
                            // each record; at most one record is expected to match.
                            if ( ent.Layer.CompareTo( ltr.Name ) == 0 )
                            {
                                if ( m_command == LayerCommand.LAYLCK )
                                {
                                    if ( ltr.IsLocked )
                                    {
                                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LCK_ALREADY_LOCKED" ), ltr.Name );
                                    }
                                    else
                                    {
                                        // Only a real state change is queued, so an already locked
                                        // or unlocked layer triggers no regen.
                                        m_modifiedLayers.Add( id );
                                        ltr.IsLocked = true;
                                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LCK_RETURN_PROMPT" ), ltr.Name );
                                    }
                                }//end if LCK command
                                else if ( m_command == LayerCommand.LAYULK )
                                {
                                    if ( !ltr.IsLocked )
                                    {
                                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_ULK_ALREADY_UNLOCKED" ), ltr.Name );
                                    }
                                    else
                                    {
                                        m_modifiedLayers.Add( id );
                                        ltr.IsLocked = false;
                                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_ULK_RETURN_PROMPT" ), ltr.Name );
                                    }// end if ULK command
                                }//end inner if
                            }//end outer if 
                        }//end foreach

                        if ( m_modifiedLayers.Count > 0 )
                        {
                            CoreLayerUtilities.RegenLayers( ( ObjectId[] )m_modifiedLayers.ToArray( typeof( ObjectId ) ), m_regenPending, m_regenRequired );
                            m_modifiedLayers.Clear();
                        }//end if
                        tr.Commit();
                    }//end transaction block
                    return true;
                }//end if
                else if ( per.Status == PromptStatus.None )
                {
                    m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_NOTHING_SELECTED" ) );
                }
                else
                {
                    break;
                }
            }//end while

            return false;
        }//end method

        /// <summary>
        ///  Method that allows the user to select one or more objects to
        ///  change the selected objects layer to another 
        ///  COMMAND : MCH
        ///  Prompt:
        ///    Select one or more objects... the match properties command is 
        ///    executed(User selects objects)
        ///    Select the destination layer (or type N to specify a new layer name)
        ///    The layer of the selected objects will be changed...
        //     Selection wasn't made because it's nothing selectted
        //      Select the destination layer (or type N to specify a new layer name)
        /// Run match properties with a number of entities on the drawing
        ///Message:
        /// Select destination layer (or type N to specify a new layer name)
        /// </summary>
        /// <returns></returns>
        public bool MCH_SelectEntity( bool bDialogVersion )
        {
            // The intro message prints before selection, so it shows even if the user then
            // cancels.
            m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_MCH_MESSAGE" ) );

            PromptSelectionOptions pso = new PromptSelectionOptions();
            pso.RejectObjectsOnLockedLayers = true;
            pso.RejectObjectsFromNonCurrentSpace = true;
            pso.RejectPaperspaceViewport = true;

            PromptSelectionResult promptResult = null;
            try
            {
                promptResult = m_ed.GetSelection( pso );
            }
            catch
            {
                m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_NOTHING_SELECTED" ) );
            }

            // If GetSelection threw, promptResult is null and this line throws.
            if ( promptResult.Status == PromptStatus.OK )
            {
                ObjectId[] arrObj = promptResult.Value.GetObjectIds();
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                TransactionManager tm = db.TransactionManager;

                PromptEntityResult per = null;
                //Prompt for entity to passout the color and break out if someone types NAME or TYPE-IT
                string message = "\n" + string.Format( LocalResources.GetString( "IDS_MCH_PROMPT" ) );
                // "Type-it" and "Name" are both accepted as keywords; the second argument is the
                // global keyword list.
                PromptEntityOptions peo = new PromptEntityOptions( message, "Type-it Name" );
                peo.AllowNone = true;
                peo.AllowObjectOnLockedLayer = true;

                System.Collections.IEnumerator iterator = peo.Keywords.GetEnumerator();
                // The "Type-it" keyword is passed to hidePrompt, so it can still be typed while
                // Name is what the prompt shows.
                this.util.hidePrompt( iterator, "Type-it" );

                // Prompt for a selection.  The user can:
                // a) pick an entity
                // b) press an enter key to select the CURRENT layer on the drawing
                // c) enter a "Type-it" or "Name" keyword to specify a new layer name 
                //    (most cases a new layer name but sometimes they choose an existing one).
                while ( true )
                {
                    try
                    {
                        per = m_ed.GetEntity( peo );
                    }
                    catch
                    {
                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_NOTHING_SELECTED" ) );
                        return false;
                    }
                    if ( per.Status == PromptStatus.OK )
                    {
                        ObjectId objId = per.ObjectId;
                        bool doLoop = false;
                        using ( Transaction tr = tm.StartTransaction() )
                        {
                            try
                            {
                                Entity ent = (Entity)tm.GetObject( objId, OpenMode.ForRead );
                                LayerTableRecord selectedLayTab = (LayerTableRecord)tm.GetObject( ent.LayerId, OpenMode.ForRead );
                                // A picked object on a hidden layer cannot serve as the
                                // destination; doLoop sends the user back to pick again.
                                if ( selectedLayTab.IsHidden )
                                {
                                    m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_HIDDEN_SELECTED" ) );
                                    doLoop = true;
                                }
                                else
                                {
                                    string objLayName = ent.Layer;
                                    // mchLayer opens its own transaction, which nests inside this
                                    // one.
                                    this.mchLayer( arrObj, objLayName );
                                }
                            }
                            catch
                            {
                                m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_ERROR_IN_COMMAND" ) );
                            }
                            // Commit runs even after the catch reported an error.
                            tr.Commit();
                        } //end transaction
                        if ( doLoop == true )
                            continue;
                        else
                            return true;
                    }//end if
                    else if ( per.Status == PromptStatus.None )
                    {
                        m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_NOTHING_SELECTED" ) );
                        string questionMessage = "\n" + string.Format( LocalResources.GetString( "IDS_MCH_USE_CURRENT_RES" ) );
                        // Declining the use-current question returns to the pick prompt rather
                        // than ending the command.
                        if ( !util.getUserResponse( questionMessage, 1 ) )
                            continue;
                        string currLayName = AcadApp.GetSystemVariable( "CLAYER" ).ToString();
                        this.mchLayer( arrObj, currLayName );
                        return true;
                    }//end if
                    else if ( per.Status == PromptStatus.Keyword )
                    {
                        if ( per.StringResult.CompareTo( "Name" ) == 0 || per.StringResult.CompareTo( "Type-it" ) == 0 )
                        {
                            string psMessage = null;
                            // The command-line path is used when no dialog was requested or when
                            // the command version is 1 or lower.
                            if ( !bDialogVersion || m_ed.GetCommandVersion() <= 1 )
                            {
                                psMessage = this.mchCmdLine();
                            }
                            else
                            {
                                System.Collections.Specialized.StringCollection coll = util.mch_delDialog();
                                if ( coll.Count > 0 )
                                {
                                    // Only the first name chosen in the dialog is used; an empty
                                    // collection ends the command without changes.
                                    psMessage = coll[0];
                                }
                                else
                                {
                                    return false;
                                }

                            }//end if
                            // An empty name means the user declined to create a layer or entered
                            // nothing, so no objects are moved.
                            if ( !string.IsNullOrEmpty( psMessage ) )
                            {
                                this.mchLayer( arrObj, psMessage );
                                return true;
                            }//end if
                            else
                            {
                                return false;
                            }
                        }//end if
                        else
                        {
                            // Any other keyword returns true without changing objects.
                            return true;    //exit the command is something different was selected.
                        }//end if
                    }//end if
                    else
                    {
                        return false;
                    }//end if
                }//end infinite while
            }//end if
            else if ( promptResult.Status == PromptStatus.Cancel )
            {
                // Only the cancel path clears the off-layer list; other failed selections leave it
                // as it was.
                m_arrLayerOffList.Clear();
                return false;
            }//end if promptResult.Status 
            else
                return false;
        }//end method

        /// <summary>
        /// Helper method that changes the passed in objects layer to 
        /// the passed in layer name.
        /// </summary>
        /// <param name="ObjIds"></param>
        /// <param name="layName"></param>
        private void mchLayer( ObjectId[] ObjIds, string layName )
        {
            Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
            TransactionManager tm = db.TransactionManager;
            using ( Transaction tr = tm.StartTransaction() )
            {
                try
                {
                    int counter = 0;
                    foreach ( ObjectId id in ObjIds )
                    {
                        // Each entity is opened for write and assigned layName directly, so the
                        // layer must already exist or the assignment throws and the whole batch is
                        // rolled back.
                        Entity entity = (Entity)tm.GetObject( id, OpenMode.ForWrite );
                        entity.Layer = layName;
                        counter++;
                    }//end foreach
                    tr.Commit();
                    //message
                    string layer = AcadApp.GetSystemVariable( "CLAYER" ).ToString();
                    string message = "\n";
                    // Counter equals ObjIds.Length on success, since every id increments it; one
                    // object uses the singular message.
                    if ( counter == 1 )
                    {
                        message += string.Format( LocalResources.GetString( "IDS_MCH_RESULT_ONE" ), layName );
                    }
                    else
                    {
                        message += string.Format( LocalResources.GetString( "IDS_MCH_RESULT" ), counter, layName );
                    }
                    // When the destination is the current layer, an extra note is appended to the
                    // result line.
                    if ( layName.CompareTo( layer ) == 0 )
                    {
                        message = message + " " + LocalResources.GetString( "IDS_MCH_RESULT_CURRENT" );
                    }
                    m_ed.WriteMessage( message );

                } //end try
                catch
                {
                    m_ed.WriteMessage( "\n" + LocalResources.GetString( "IDS_LAYERTOOLS_ERROR_IN_COMMAND" ) );
                }
            }//end transaction
        }//end mchLayer method

        private string mchCmdLine()
        {
            PromptStringOptions pso = new PromptStringOptions( "\n" + LocalResources.GetString( "IDS_MCH_DES_LAYER" ) );
            pso.AllowSpaces = true;
            try
            {
                PromptResult pr;
                // A scratch record is used to validate the typed name; setting Name throws on
                // characters a layer name cannot contain.
                LayerTableRecord layRecord = new LayerTableRecord();
                while ( true )
                {
                    pr = m_ed.GetString( pso );
                    // An empty entry ends the prompt with "", which the caller treats as nothing
                    // to do.
                    if ( pr.StringResult.CompareTo( "" ) == 0 )
                    {
                        return "";
                    }
                    try
                    {
                        // Assigning the name doubles as the validity check; on success the loop
                        // breaks with the same record ready to add.
                        layRecord.Name = pr.StringResult;
                        break;
                    }
                    catch ( System.Exception )
                    {
                        m_ed.WriteMessage( LocalResources.GetString( "IDS_COPYTOLAYER_INVALIDCHARS" ) );
                    }
                }//end while
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                TransactionManager tm = db.TransactionManager;
                using ( Transaction tr = tm.StartTransaction() )
                {
                    LayerTable layTab = ( LayerTable ) tr.GetObject( db.LayerTableId, OpenMode.ForWrite, false );
                    // An existing name is returned as is; the layer table was opened for write but
                    // is left unchanged on this path.
                    if ( layTab.Has( pr.StringResult ) == true )
                    {
                        tr.Commit();
                        return pr.StringResult;
                    }
                    else
                    {
                        //ask the user if they want to create a new layer of this name
                        string message = "\n" + string.Format( LocalResources.GetString( "IDS_MCH_LAYER_DNEXISTS" ) );
                        if ( util.getUserResponse( message, 1 ) )
                        {
                            // The table is opened for write again here before adding the new
                            // record; it becomes the new layer only after AddNewlyCreatedDBObject
                            // and Commit.
                            LayerTable lt = tr.GetObject( db.LayerTableId, OpenMode.ForWrite ) as LayerTable;
                            lt.Add( layRecord );
                            tr.AddNewlyCreatedDBObject( layRecord, true );
                            tr.Commit();
                            return pr.StringResult;
                        }
                        else
                        {
                            // Declining creation commits an unchanged transaction and returns "",
                            // so no objects are moved.
                            tr.Commit();
                            return "";
                        }
                    }
                }
            }//end try
            catch
            {
                // Any failure, including a null StringResult after cancel, returns "" and leaves
                // the drawing unchanged.
                return "";
            }//end catch
        }//end mchCmdLine method
    }//end class
}//end namespace
