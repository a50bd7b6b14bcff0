using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;


namespace Autodesk.AutoCAD.LayerTools
{
    public class LayerToolsUtils
    {
        // 
        // Declare an editor reference
        //
        public Editor m_ed = null;
        //
        // Will be used to determined whether this layerToolsUtils was called by the layon, layiso, layoff or layfrz
        //
        LayerCommand m_command;


        //
        // Constructor
        //
        public LayerToolsUtils(LayerCommand command)
        {
            // Binds to the editor of the document active at construction and does not follow later
            // document switches.
            m_ed = Application.DocumentManager.MdiActiveDocument.Editor;
            m_command = command;
        }

        //
        // Hides the first keyword of the collection whose global name matches the given prompt
        //
        public void hidePrompt(IEnumerator enumKwColl, string prompt)
        {
            // Continues from the enumerator's current position without resetting it. Only the
            // first match is hidden, using a culture-sensitive, case-sensitive comparison.
            while (enumKwColl.MoveNext())
            {
                Keyword kw = (Keyword)enumKwColl.Current;
                if (kw.GlobalName.CompareTo(prompt) == 0)
                {
                    kw.Visible = false;
                    break;
                }
            }
        }

        //
        //  Search for the given layer name in the provided array
        //
        public bool findLayerInArray(ArrayList layerArr, string lay)
        {
            for (int i = 0; i < layerArr.Count; i++)
            {
                // Entries that are not strings compare as null.
                if (string.Compare(lay, layerArr[i] as string, true) == 0)
                {   // lay is case-insensitive
                    return true;
                }
            }

            return false;
        }

        //
        // Calls the mch_delDialog with a transaction
        //
        public StringCollection  mch_delDialog ()
        {

            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                // The transaction is committed whatever the callback did with it, and the result
                // is returned after the commit.
                StringCollection result = mch_delDialog(t);
                t.Commit();
                return result;
            }



        }

        public static Func<Transaction, LayerCommand, StringCollection> DialogCallback { get; set; }
        //
        // Invokes the registered dialog callback
        //
        public StringCollection mch_delDialog(Transaction t)
        {
            // Transient member
            StringCollection layersSelected = new StringCollection();
            // With no callback registered, callers get an empty collection rather than null.
            if (DialogCallback == null)
                return layersSelected;
            return DialogCallback(t, m_command);
        }

        //
        // Asks the user a yes/no question.
        //
        public bool getUserResponse(string question, int def)
        {
            PromptKeywordOptions pko = new PromptKeywordOptions("\n" + question, "Yes No");
            // Zero makes "No" the default and any other value makes it "Yes".
            if (def == 0)
            {
                pko.Keywords.Default = "No";
            }
            else
            {
                pko.Keywords.Default = "Yes";
            }

            PromptResult pr;
            try
            {

                pr = m_ed.GetKeywords(pko);
            }
            catch
            {
                // A failing prompt counts as a "No" answer.
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_ERROR_IN_COMMAND"));
                return false;
            }
            if (pr.Status == PromptStatus.OK || pr.Status == PromptStatus.Keyword)
            {
                if (pr.StringResult.CompareTo("Yes") == 0)
                {
                    return true;
                }
                else if (pr.StringResult.CompareTo("No") == 0)
                {
                    return false;
                }
            }

            if (pr.Status == PromptStatus.Cancel)
            {
                // Sends Ctrl+C to the command line when the prompt is cancelled, so the command
                // that asked the question is cancelled as well, not just this prompt.
                m_ed.Document.SendStringToExecute(((char)(3)).ToString(), true, false, false);
                return false;
            }

            // Every other status, such as an error, also counts as "No".
            return false;
        }



        //
        // Build a list of block definition table records that contain entity references
        //
        public ArrayList getBlockDefs(Transaction t)
        {
            // t must belong to the active document's database, because the block table id is taken
            // from it.
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            BlockTable bt = (BlockTable)t.GetObject(db.BlockTableId, OpenMode.ForRead);

            BlockTableRecord btr;
            ArrayList aBts = new ArrayList();

            foreach (ObjectId obID in bt)
            {
                btr =
                    (BlockTableRecord)t.GetObject(obID, OpenMode.ForRead);

                // Keeps local block definitions and drops xref, overlay, layout and xref-dependent
                // records. Anonymous blocks are kept. The records are opened in t and are only
                // usable while t is open.
                if ((btr.IsFromExternalReference == false)
                    && (btr.IsFromOverlayReference == false)
                    && (!btr.IsLayout)
                    && (!btr.IsDependent))
                {
                    aBts.Add(btr);
                }
            }

            return aBts;


        } // getBlockDefs()

        //
        // Build a list of block definition table records that contain entity references and viewports
        //
        public ArrayList getBlockDef_ViewportList(Transaction t, StringCollection layersSelected, ref int vpToBeChanged)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            BlockTable bt = (BlockTable)t.GetObject(db.BlockTableId, OpenMode.ForRead);

            BlockTableRecord btr;
            ArrayList aBts = new ArrayList();
            ArrayList aPTSpaces = new ArrayList();
            ArrayList aVPs = new ArrayList();
            ArrayList returnArray = new ArrayList();

            foreach (ObjectId obID in bt)
            {
                btr =
                    (BlockTableRecord)t.GetObject(obID, OpenMode.ForRead);

                if ((btr.IsFromExternalReference == false)
                    && (btr.IsFromOverlayReference == false)
                    && (!btr.IsLayout)
                    && (!btr.IsDependent))
                {
                    aBts.Add(btr);
                }

                // Every layout record except model space is a paper space that may own viewports.
                // The name comparison is case-sensitive.
                if ((btr.IsLayout && (btr.Name.CompareTo("*Model_Space") != 0)))
                {
                    aPTSpaces.Add(btr);
                }
            }

            //
            // Search all viewports
            //
            bool getVpCountOnly = false;
            // Pass zero to have viewports on selected layers counted. A positive value on entry
            // means the count is taken as already known and is left unchanged; only the viewport
            // ids are gathered.
            if (vpToBeChanged > 0)
                getVpCountOnly = true;

            foreach (BlockTableRecord l_btr in aPTSpaces)
            {
                btr =
                    (BlockTableRecord)t.GetObject(l_btr.ObjectId, OpenMode.ForRead);

                foreach (ObjectId obID in btr)
                {
                    DBObject ePtSpace = t.GetObject(obID, OpenMode.ForRead);

                    if (ePtSpace is Viewport)
                    {
                        //
                        // Every viewport id is collected; unless only collecting,
                        // viewports lying on a selected layer are counted as well
                        //
                        aVPs.Add(obID);
                        if (!getVpCountOnly)
                        {
                            Viewport viewport = (Viewport)ePtSpace;

                            LayerTableRecord ltrPtSpace = (LayerTableRecord)t.GetObject(viewport.LayerId, OpenMode.ForRead, false);
                            // StringCollection.Contains is case-sensitive, unlike
                            // findLayerInArray, so the layer name must match the selected name's
                            // case exactly.
                            if (layersSelected.Contains(ltrPtSpace.Name))
                            {
                                vpToBeChanged = vpToBeChanged + 1;
                            }
                        }
                    }
                }

            }
            // Callers index the result by position. Slot 0 holds the block table records and slot
            // 1 holds the viewport ObjectIds.
            returnArray.Add(aBts);
            returnArray.Add(aVPs);
            return returnArray;

        } // getBlockDef_ViewportList()

        //
        // Open the registry to retrieve stored defaults or set default defaults for the first time.
        //
        public void readDefaultFromRegistry()
        {
            try
            {
                // Without a host application nothing is read, and the static fields keep their
                // current values.
                if (HostApplicationServices.Current != null)
                {
                    IConfigurationSection profilesRoot = Application.UserConfigurationManager.OpenCurrentProfile();
                    IConfigurationSection dialog = profilesRoot.OpenSubsection("Dialogs");
                    if (dialog.ContainsSubsection("LayerTools"))
                    {
                        IConfigurationSection layerToolsRoot = dialog.OpenSubsection("LayerTools");
                        // A key missing from an existing section keeps the field's own value.
                        // The cast assumes the stored value is an int.
                        object regValue = layerToolsRoot.ReadProperty("ISO_Vpfreeze", LayerToolsUtils.m_nISOVpState);
                        LayerToolsUtils.m_nISOVpState = (int)regValue;
                        regValue = layerToolsRoot.ReadProperty("OFF_Vpfreeze", LayerToolsUtils.m_nOFFVpFreeze);
                        LayerToolsUtils.m_nOFFVpFreeze = (int)regValue;
                        regValue = layerToolsRoot.ReadProperty("OFF_BlockNesting", LayerToolsUtils.m_nOFFBlockNesting);
                        LayerToolsUtils.m_nOFFBlockNesting = (int)regValue;
                        regValue = layerToolsRoot.ReadProperty("FRZ_Vpfreeze", LayerToolsUtils.m_nFRZVpFreeze);
                        LayerToolsUtils.m_nFRZVpFreeze = (int)regValue;
                        regValue = layerToolsRoot.ReadProperty("FRZ_BlockNesting", LayerToolsUtils.m_nFRZBlockNesting);
                        LayerToolsUtils.m_nFRZBlockNesting = (int)regValue;

                        regValue = layerToolsRoot.ReadProperty("VPI_Layout", LayerToolsUtils.m_nVPILayout);
                        LayerToolsUtils.m_nVPILayout = (int)regValue;
                        regValue = layerToolsRoot.ReadProperty("VPI_BlockNesting", LayerToolsUtils.m_nVPIBlockNesting);
                        LayerToolsUtils.m_nVPIBlockNesting = (int)regValue;
                    }
                    else
                    {
                        // On first run only the current command's values are written. The other
                        // commands keep their field initializers until they run themselves.
                        writeDefaultToRegistry();
                    }
                }
            }
            catch
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_REGISTRY_ACCESS_PROBLEM"));
                // The exception is rethrown after the message, so the caller still has to handle
                // it.
                throw;
            }
        } // readDefaultFromRegistry()

        //
        // Open the registry and save the current default you just set.
        //
        public void writeDefaultToRegistry()
        {
            try
            {
                if (HostApplicationServices.Current != null)
                {
                    IConfigurationSection profilesRoot = Application.UserConfigurationManager.OpenCurrentProfile();
                    IConfigurationSection dialog = profilesRoot.OpenSubsection("Dialogs");
                    IConfigurationSection LayerTools;
                    if (dialog.ContainsSubsection("LayerTools"))
                    {
                        LayerTools = dialog.OpenSubsection("LayerTools");
                    }
                    else
                    {
                        LayerTools = dialog.CreateSubsection("LayerTools");
                    }

                    // LAYON and LAYCUR store nothing, but the LayerTools section is still created
                    // for them.
                    switch (m_command)
                    {
                        case LayerCommand.LAYON:
                            break;
                        case LayerCommand.LAYCUR:
                            break;
                        case LayerCommand.LAYISO:
                            LayerTools.WriteProperty("ISO_Vpfreeze", LayerToolsUtils.m_nISOVpState);
                            break;
                        case LayerCommand.LAYOFF:
                            LayerTools.WriteProperty("OFF_Vpfreeze", LayerToolsUtils.m_nOFFVpFreeze);
                            LayerTools.WriteProperty("OFF_BlockNesting", LayerToolsUtils.m_nOFFBlockNesting);
                            break;
                        case LayerCommand.LAYFRZ:
                            LayerTools.WriteProperty("FRZ_Vpfreeze", LayerToolsUtils.m_nFRZVpFreeze);
                            LayerTools.WriteProperty("FRZ_BlockNesting", LayerToolsUtils.m_nFRZBlockNesting);
                            break;
                        case LayerCommand.LAYVPI:
                            LayerTools.WriteProperty("VPI_Layout", LayerToolsUtils.m_nVPILayout);
                            LayerTools.WriteProperty("VPI_BlockNesting", LayerToolsUtils.m_nVPIBlockNesting);
                            break;
                    }
                }
            }
            catch
            {
                m_ed.WriteMessage("\n" + LocalResources.GetString("IDS_LAYERTOOLS_REGISTRY_ACCESS_PROBLEM"));
                throw;
            }
        } // writeDefaultToRegistry()


        /// <summary>
        /// These settings are static, so every instance and every command shares them. These
        /// initial values apply until readDefaultFromRegistry loads stored ones.
        /// </summary>
        public static int m_nISOVpState = 2;
        public static int m_nOFFVpFreeze = 0;
        public static int m_nOFFBlockNesting = 1;
        public static int m_nFRZVpFreeze = 1;
        public static int m_nFRZBlockNesting = 1;
        public static int m_nVPILayout = 1;
        public static int m_nVPIBlockNesting = 1;
        //
        // ListLayersToTextScreen: Lists matching layer names
        //
        public static void ListLayersToTextScreen()
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                var tm = db.TransactionManager;
                var ed = Application.DocumentManager.MdiActiveDocument.Editor;


                PromptStringOptions pso = new PromptStringOptions(LocalResources.GetString("IDS_UTILS_ENTERLAYERNAME"));
                pso.AllowSpaces = true;
                PromptResult pr = ed.GetString(pso);

                string matchString;

                // An empty answer matches every layer.
                if (pr.StringResult == "")
                {
                    matchString = "*";
                }
                else
                {
                    matchString = pr.StringResult;
                }

                List<string> layerNames = new List<string>();
                Autodesk.AutoCAD.Internal.CoreUtils.TextScr();
                using (Transaction t = tm.StartTransaction())
                {
                    LayerTable lt = t.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                    foreach (ObjectId id in lt)
                    {
                        LayerTableRecord ltr = t.GetObject(id, OpenMode.ForRead) as LayerTableRecord;

                        // A '|' in the name marks a layer from an external reference, so these
                        // layers are never listed.
                        if ((ltr.Name.IndexOf('|') == -1)
                            && Autodesk.AutoCAD.Internal.CoreUtils.WcMatch(ltr.Name, matchString))
                        {
                            layerNames.Add(ltr.Name);
                        }
                    }

                    layerNames.Sort(new LayerNameCompare());

                    foreach (string name in layerNames)
                    {
                        ed.WriteMessage(name + "\n");
                    }

                    // Nothing is committed: the transaction only reads, and disposing it aborts
                    // it.
                    if (layerNames.Count == 0)
                    {
                        ed.WriteMessage(LocalResources.GetString("IDS_COPYTOLAYER_NONAMESFOUND") + "\n");
                    }
                }
                Autodesk.AutoCAD.Internal.CoreUtils.TextScr();

            } // ListLayersToTextScreen

    }
}
