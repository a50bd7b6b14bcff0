using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal;
using System.Globalization;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.LayerTools
{
    /// <summary>
    /// the class for the commands
    /// </summary>
    public class CoreCommands
    {
        /// <summary>
        /// the "layiso" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYISO", "LAYISO", CommandFlags.UsePickSet, "LAYISO")]
        public static void LAYISO()
        {
            // LAYISO, LAYOFF and LAYFRZ share IsoVpiOffFrz, and the LayerCommand value tells it
            // which operation to perform.
            IsoVpiOffFrz isoLyr = new IsoVpiOffFrz(LayerCommand.LAYISO);
            //select entity
            bool selectRes = isoLyr.ISOSelecEntity();
            //IsolateLayer
            if (selectRes)
            {
                // The layer state is saved before isolating, so that LAYUNISO can restore the
                // layers as they were before this command changed them.
                isoLyr.SaveLayerState();
                // Isolation runs only after a successful selection. A cancelled pick leaves the
                // layers and the saved state untouched.
                isoLyr.IsolateLayer();
            }
        }

        /// <summary>
        /// the "unlayiso" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYUNISO", "LAYUNISO", CommandFlags.Modal, "LAYUNISO")]
        public static void LAYUNISO()
        {

            bool bResult = false;

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            Autodesk.AutoCAD.DatabaseServices.TransactionManager easyTM = db.TransactionManager;
            using (Transaction myT = easyTM.StartTransaction())
            {
                try
                {
                    // The saved state is only read when it exists. Without it, nothing runs,
                    // bResult stays false and the failure message is shown.
                    if (db.LayerStateManager.HasLayerState("_LAYISO_STATE"))
                    {
                        // Retrieve the xdata objectId of the layout view where the matching layer state was saved
                        ObjectId rootDictId = db.LayerStateManager.LayerStatesDictionaryId(false);
                        DBDictionary rootDict = myT.GetObject(rootDictId, OpenMode.ForWrite) as DBDictionary;
                        // The AcLayerTools xdata on the layer-states dictionary holds, after the
                        // application name, two hex handle strings. Item 1 is the layout the
                        // isolation was made in. Item 2 is the viewport, or "0" when none was
                        // recorded.
                        TypedValue[] extDataArr = rootDict.GetXDataForApplication("AcLayerTools").AsArray();
                        // Handles are stored as hex text, so "2A" parses to the handle value 42. A
                        // missing or malformed entry throws and ends in the failure message.
                        Handle hand = new Handle(long.Parse((string)extDataArr[1].Value, System.Globalization.NumberStyles.HexNumber));
                        ObjectId viewBlockId = db.GetObjectId(false, hand, 0);
                        ObjectId xDataRealAppId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;

                        //LAYISO was not applied to block view//
                        if ((string)extDataArr[2].Value != "0")
                        {
                            Handle hand1 = new Handle(long.Parse((string)extDataArr[2].Value, System.Globalization.NumberStyles.HexNumber));
                            xDataRealAppId = db.GetObjectId(false, hand1, 0);
                        }

                        // Replacing the xdata with just the application name drops the stored
                        // handles. A later LAYUNISO then cannot reuse them. This only takes effect
                        // if the transaction commits.
                        rootDict.XData = new ResultBuffer(
                                         new TypedValue((int)DxfCode.ExtendedDataRegAppName, "AcLayerTools")
                                                          );
                        Layout switchToLayout = myT.GetObject(viewBlockId, OpenMode.ForRead) as Layout;
                        // While the block editor is open the layout cannot be switched. The
                        // restore then goes ahead only if the saved layout is already current, and
                        // otherwise throws into the catch.
                        short be = (short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("BLOCKEDITOR");
                        if (be != 0)
                        {
                            if (LayoutManager.Current.CurrentLayout != switchToLayout.LayoutName)
                            {
                                throw new System.Exception("Unable to switch layout");
                            }
                        }
                        else
                        {
                            // The saved layout is made current before the restore, so
                            // viewport-dependent settings are applied in the layout they were
                            // saved from.
                            LayoutManager.Current.CurrentLayout = switchToLayout.LayoutName;
                        }
                        LayerTable lt = (LayerTable)(myT.GetObject(db.LayerTableId, OpenMode.ForRead, false));
                        ArrayList regenArrLayers = new ArrayList();
                        // The layer names are read from the state before it is deleted, because
                        // they are needed afterwards to pick which layers to regenerate.
                        ArrayList cLayers = db.LayerStateManager.GetLayerStateLayers("_LAYISO_STATE", false);
                        foreach (ObjectId oid in lt)
                        {
                            LayerTableRecord ltr = myT.GetObject(oid, OpenMode.ForRead) as LayerTableRecord;
                            // Only layers named in the saved state are collected. Layers created
                            // after the isolation are not regenerated.
                            if (cLayers.Contains(ltr.Name))
                            {
                                regenArrLayers.Add(oid);
                            }
                        }
                        // Only on/off, freeze, lock and the viewport freeze settings are restored.
                        // Other layer properties such as colour are left as they are now.
                        db.LayerStateManager.RestoreLayerState("_LAYISO_STATE", xDataRealAppId, 0,
                            LayerStateMasks.On | LayerStateMasks.Frozen | LayerStateMasks.Locked | LayerStateMasks.NewViewport | LayerStateMasks.CurrentViewport);
                        // Deleting the state means a second LAYUNISO finds nothing and reports
                        // failure, until LAYISO saves a new state.
                        db.LayerStateManager.DeleteLayerState("_LAYISO_STATE");
                        // The commit comes before the regen, so the regenerated layers show the
                        // restored, committed settings.
                        myT.Commit();
                        bResult = true;
                        if (regenArrLayers.Count > 0)
                        {
                            CoreLayerUtilities.RegenLayers((ObjectId[])regenArrLayers.ToArray(typeof(ObjectId)), CoreLayerUtilities.RegenPending);
                        }
                        regenArrLayers.Clear();
                    }
                }
                catch { }
            }
            if (bResult)
            {
                ed.WriteMessage(LocalResources.GetString("IDS_UNISO_SUCCESS"));
            }
            else
            {
                ed.WriteMessage(LocalResources.GetString("IDS_UNISO_FAILURE"));
            }
        }

        /// <summary>
        /// the "layon" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYON", "LAYON", CommandFlags.Transparent, "LAYON")]
        public static void LAYON()
        {
            // LAYON, LAYTHW, LAYCUR, LAYLCK, LAYULK and LAYMCH share CurOnThwLckUlkMch, and the
            // LayerCommand value selects the behaviour.
            CurOnThwLckUlkMch layMch = new CurOnThwLckUlkMch(LayerCommand.LAYON);
            //select entity
            layMch.ON_THWEntity();
        }

        /// <summary>
        /// the "layoff" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYOFF", "LAYOFF", CommandFlags.Modal, "LAYOFF")]
        public static void LAYOFF()
        {
            IsoVpiOffFrz offLayer = new IsoVpiOffFrz(LayerCommand.LAYOFF);
            //select entity
            offLayer.OFF_FRZSelecEntity(true);
        }

        /// <summary>
        /// the "laycur" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYCUR", "LAYCUR", CommandFlags.UsePickSet, "LAYCUR")]
        public static void LAYCUR()
        {
            CurOnThwLckUlkMch layMch = new CurOnThwLckUlkMch(LayerCommand.LAYCUR);
            //select entity
            layMch.CURSelecEntity();
        }

        /// <summary>
        /// the "LAYFRZ" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYFRZ", "LAYFRZ", CommandFlags.Modal, "LAYFRZ")]
        public static void LAYFRZ()
        {

            IsoVpiOffFrz offLayer = new IsoVpiOffFrz(LayerCommand.LAYFRZ);
            //select entity
            offLayer.OFF_FRZSelecEntity(true);
        }

        /// <summary>
        /// the "LAYTHW" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "LAYTHW", "LAYTHW", CommandFlags.Modal, "LAYTHW")]
        public static void LAYTHW()
        {
            CurOnThwLckUlkMch layMch = new CurOnThwLckUlkMch(LayerCommand.LAYTHW);
            //select entity
            layMch.ON_THWEntity();
        }

        /// <summary>
        /// the "LAYLCK" command
        /// </summary>

        [CommandMethod("LayerToolsCommands", "LAYLCK", "LAYLCK", CommandFlags.Modal, "LAYLCK")]
        public static void LAYLCK()
        {
            CurOnThwLckUlkMch lyLcku = new CurOnThwLckUlkMch(LayerCommand.LAYLCK);
            lyLcku.LCK_ULKEntity();
        }

        /// <summary>
        /// the "LAYULK" command
        /// </summary>

        [CommandMethod("LayerToolsCommands", "LAYULK", "LAYULK", CommandFlags.Modal, "LAYULK")]
        public static void LAYULK()
        {
            CurOnThwLckUlkMch lyLcku = new CurOnThwLckUlkMch(LayerCommand.LAYULK);
            //select entity
            lyLcku.LCK_ULKEntity();
        }

        /// <summary>
        /// the "-LayMch" command. 
        /// </summary>
        /// <remarks>
        ///	Command structure. If this changes, update CmdLineInfo
        /// Line-Entities:		-LayMch 
        ///						Entity <current layer>:			<r> 	Select an existing entity to match layer.
        ///						Destination Layer(s)/Settings
        ///						<New/Original/Settings/Name/?>:	<r>	    Enter command option or layer name(s).
        ///						
        /// All-Entities:		-LayMch  
        ///						(same as above)
        ///						Select entities.
        /// </remarks> 
        /// Format "-LayMch "
        [CommandMethod("LayerToolsCommands", "-LAYMCH", "-LAYMCH", CommandFlags.UsePickSet, "-LAYMCH")]
        public static void DASHLAYMCH()
        {
            CurOnThwLckUlkMch dashLaymch = new CurOnThwLckUlkMch(LayerCommand.LAYMCH);
            //select entity
            dashLaymch.MCH_SelectEntity(false);
        }

        /// <summary>
        /// the "-LayDel" command.
        /// </summary>
        [CommandMethod("LayerToolsCommands", "-LAYDEL", "-LAYDEL", CommandFlags.NoBlockEditor, "-LAYDEL")]
        public static void DASHLAYDEL()
        {
            // LAYDEL and LAYMRG refuse to run on a partially opened drawing and return after
            // showing the given message.
            if (inPartiallyOpenedFile("IDS_LAYDEL_NOPARTIALLYOPEN"))
                return;

            LayerDeleteMergeCommand lydel = new LayerDeleteMergeCommand(LayerCommand.LAYDEL);
            //select entity
            lydel.DoCommand(false);
        }

        /// <summary>
        /// the "-LayMrg" command.
        /// </summary>
        /// <remarks>
        ///     Command structure. If this changes, update CmdLineInfo
        ///		First Loop:			-LayMrg 
        ///							Select objects, matching from: <current layer>:	
        ///							<r> 	Matches any objects on the layer for the current entity.

        ///		Second Loop:		Select objects, matching from: <current layer>:
        ///							Enter command option, Select objects to change, or <Return>:
        ///							<r> 	Step back into the command to enable picking objects to change	
        ///						
        ///		Third Loop:		    Select objects, matching from: <current layer>:
        ///							Command input here activates layer list dialog ("Layer(s)/?:")
        /// </remarks>
        [CommandMethod("LayerToolsCommands", "-LAYMRG", "-LAYMRG", CommandFlags.NoBlockEditor, "-LAYMRG")]
        public static void DASHLAYMRG()
        {
            if (inPartiallyOpenedFile("IDS_LAYMRG_NOPARTIALLYOPEN"))
                return;

            LayerDeleteMergeCommand lymrg = new LayerDeleteMergeCommand(LayerCommand.LAYMRG);
            lymrg.DoCommand(false);
        }

        /// <summary>
        /// the "-Copytolayer" command. 
        /// </summary>
        [CommandMethod("LayerToolsCommands", "-COPYTOLAYER", "-COPYTOLAYER", CommandFlags.UsePickSet, "-COPYTOLAYER")]
        public static void DASHCOPYTOLAYER()
        {
            // As with CHSPACE, constructing CopyToLayerCmd runs the command. true is the only
            // argument passed here.
            new CopyToLayerCmd(true);
        }

        /// <summary>
        /// the "ChSpace" command
        /// </summary>
        [CommandMethod("LayerToolsCommands", "CHSPACE", "CHSPACE", CommandFlags.UsePickSet | CommandFlags.NoPerspective | CommandFlags.NoTileMode | CommandFlags.NoBlockEditor, "CHSPACE")]
        public static void CHSPACE()
        {
            // A non-blank REFEDITNAME means in-place reference editing is active, and CHSPACE is
            // refused in that case. Whitespace-only values count as blank.
            string sRefEditId = Application.GetSystemVariable("REFEDITNAME") as string;
            if (sRefEditId != null && sRefEditId.Trim().Length != 0)
            {
                Editor etr = Application.DocumentManager.MdiActiveDocument.Editor;
                etr.WriteMessage(LocalResources.GetString("IDS_CHSPACE_NOREFEDIT") + "\n");
                return;
            }
            // The constructor alone runs the command, so the instance is not used afterwards.
            new ChSpaceCmd();            
        }

        /// <summary>
        /// the "-SetByLayer" command. 
        /// </summary>
        [CommandMethod("LayerToolsCommands", "-SETBYLAYER", "-SETBYLAYER", CommandFlags.UsePickSet, "-SETBYLAYER")]
        public static void SetBylayer()
        {
            // SetByLayerCommand is built with false and then run explicitly by SetBylayer.
            SetByLayerCommand SetByLay = new SetByLayerCommand(false);
            SetByLay.SetBylayer();
        }

  
    /// <summary>
    /// Checks whether the drawing is only partially opened and reports the given message if so
    /// </summary>
    /// <returns>True if the drawing is partially opened</returns>
     
        private static bool inPartiallyOpenedFile(string errorMsg)
        {
            // FULLOPEN is 0 when the drawing is only partially opened.
            short fullOpen = (short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("FULLOPEN");
            if (fullOpen == 0)
            {
                Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                ed.WriteMessage(LocalResources.GetString(errorMsg) + "\n");
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// This class acts as the LISP wrapper for the core commands.
    /// </summary>
    public class CoreLispCommands
    {
        /// <summary>
        /// the "LAYISO" command
        /// </summary>
        [LispFunctionAttribute("C:LAYISO", "LAYISO", "LAYISO")]
        public void LAYISO_LISP(ResultBuffer args)
        {
            // The LISP wrappers ignore their arguments and run the same code as the typed command.
            CoreCommands.LAYISO();
        }

        /// <summary>
        /// the "LAYUNISO" command
        /// </summary>
        [LispFunctionAttribute("C:LAYUNISO", "LAYUNISO", "LAYUNISO")]
        public void LAYUNISO_LISP(ResultBuffer args)
        {
            CoreCommands.LAYUNISO();
        }

        /// <summary>
        /// the "LAYON" command
        /// </summary>
        [LispFunctionAttribute("C:LAYON", "LAYON", "LAYON")]
        public void LAYON_LISP(ResultBuffer args)
        {
            CoreCommands.LAYON();
        }

        /// <summary>
        /// the "LAYOFF" command
        /// </summary>
        [LispFunctionAttribute("C:LAYOFF", "LAYOFF", "LAYOFF")]
        public void LAYOFF_LISP(ResultBuffer args)
        {
            CoreCommands.LAYOFF();
        }

        /// <summary>
        /// the "LAYCUR" command
        /// </summary>
        [LispFunctionAttribute("C:LAYCUR", "LAYCUR", "LAYCUR")]
        public void LAYCUR_LISP(ResultBuffer args)
        {
            CoreCommands.LAYCUR();
        }

        /// <summary>
        /// the "LAYFRZ" command
        /// </summary>
        [LispFunctionAttribute("C:LAYFRZ", "LAYFRZ", "LAYFRZ")]
        public void LAYFRZ_LISP(ResultBuffer args)
        {
            CoreCommands.LAYFRZ();
        }


        /// <summary>
        /// the "LAYTHW" command
        /// </summary>
        [LispFunctionAttribute("C:LAYTHW", "LAYTHW", "LAYTHW")]
        public void LAYTHW_LISP(ResultBuffer args)
        {
            CoreCommands.LAYTHW();
        }

        /// <summary>
        /// the "LAYLCK" command
        /// </summary>
        [LispFunctionAttribute("C:LAYLCK", "LAYLCK", "LAYLCK")]
        public void LAYLCK_LISP(ResultBuffer args)
        {
            CoreCommands.LAYLCK();
        }

        /// <summary>
        /// the "LAYULK" command
        /// </summary>
        [LispFunctionAttribute("C:LAYULK", "LAYULK", "LAYULK")]
        public void LAYULK_LISP(ResultBuffer args)
        {
            CoreCommands.LAYULK();
        }

        /// <summary>
        /// the "-LayMch" command
        /// </summary>
        [LispFunctionAttribute("C:-LAYMCH", "-LAYMCH", "-LAYMCH")]
        public void DASHLAYMCH_LISP(ResultBuffer args)
        {
            CoreCommands.DASHLAYMCH();
        }

        /// <summary>
        /// the "-LayDel" command
        /// </summary>
        [LispFunctionAttribute("C:-LAYDEL", "-LAYDEL", "-LAYDEL")]
        public void DASHLAYDEL_LISP(ResultBuffer args)
        {
            CoreCommands.DASHLAYDEL();
        }

        /// <summary>
        /// the "-LayMrg" command
        /// </summary>
        [LispFunctionAttribute("C:-LAYMRG", "-LAYMRG", "-LAYMRG")]
        public void DASHLAYMRG_LISP(ResultBuffer args)
        {
            CoreCommands.DASHLAYMRG();
        }

        /// <summary>
        /// the "-CopyToLayer" command
        /// </summary>
        [LispFunctionAttribute("C:-COPYTOLAYER", "-COPYTOLAYER", "-COPYTOLAYER")]
        public void DASHCOPYTOLAYER_LISP(ResultBuffer args)
        {
            CoreCommands.DASHCOPYTOLAYER();
        }

        /// <summary>
        /// the "CHSPACE" command
        /// </summary>
        [LispFunctionAttribute("C:CHSPACE", "CHSPACE", "CHSPACE")]
        public void CHSPACE_LISP(ResultBuffer args)
        {
            CoreCommands.CHSPACE();
        }
    }

    /// <summary>
    /// layer name compare helper class
    /// </summary>
    public class LayerNameCompare : IComparer<String>
    {
        /// <summary>
        /// compares two string
        /// </summary>
        /// <param name="strValue1">string value 1</param>
        /// <param name="strValue2">string value 2</param>
        /// <returns>returns the LayerNameCompareNatural function result</returns>
        public int Compare(String strValue1, string strValue2)
        {
            // Null names are replaced with empty strings before the comparison, so the natural
            // comparison never receives null.
            if (strValue1 == null)
                strValue1 = "";
            if (strValue2 == null)
                strValue2 = "";

            // The natural comparison orders names as the layer tools do, rather than by plain
            // ordinal string order.
            return Autodesk.AutoCAD.Internal.CoreLayerUtilities.LayerNameCompareNatural(strValue1, strValue2);
        }
    }
}
