/*
 * Static helpers for connector block references in the active AutoCAD drawing, plus pick-list
 * loading for the connector UI. The user picks an entity with a nested-entity prompt, and
 * GetNestedBlockId walks the picked container path to find a connector block. IsFromXRef then
 * checks the outermost container, and EditConnector opens an attribute editor dialog on the block
 * it finds. Other helpers highlight connectors, collect connector references from a block
 * definition, and read nominal sizes and end types from an XML file chosen by the UI culture.
 * LoadNominalSizes sets the shared SubFix value, which BindingObject.GetNDFormatValue reads, so
 * sizes must be loaded before display text is built.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.DatabaseServices;
using System.Collections.Generic;
using System.Collections.Specialized;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.Interop.ConnectionPoint
{
    public class ConnectorUtils
    {
        /// <summary>
        /// Unit suffix for nominal sizes: a double-quote mark for Feet and "mm" for Millimeters. It
        /// stays empty until LoadNominalSizes runs, and that method resets it to empty for any
        /// other unit.
        /// </summary>
        public static string SubFix { get; private set; }

        /// <summary>
        /// Internal property names used as keys for the localized display-name map below.
        /// </summary>
        private static string strDWGHandle = "DWG Handle";
        private static string strEndType = "End Type";
        private static string strFacing = "Facing";
        private static string strGUID = "GUID";
        private static string strPipeSize = "Pipe Size";
        private static string strPipeUnit = "Pipe Units";
        private static string strPressureClass = "Pressure Class";
        private static string strSchedule = "Schedule";

        /// <summary>
        /// Built once, on the first call to GetPropertyNameDisplayName, and then reused.
        /// </summary>
        private static Dictionary<string, string> propertyNameGTL;
        /// <summary>
        /// Returns the localized text for a known internal name and returns any other name
        /// unchanged; for example, "Pipe Size" yields the IDS_ABC_DEF_PIPESIZE resource, while
        /// "Color" comes back as "Color".
        /// </summary>
        internal static string GetPropertyNameDisplayName(string propertyName)
        {
            if (propertyNameGTL == null)
            {
                propertyNameGTL = new Dictionary<string, string>();
                propertyNameGTL[strDWGHandle] = LocalResources.IDS_ABC_DEF_DWGHANDLE;
                propertyNameGTL[strEndType] = LocalResources.IDS_ABC_DEF_ENDTYPE;
                propertyNameGTL[strFacing] = LocalResources.IDS_ABC_DEF_FACING;
                propertyNameGTL[strGUID] = LocalResources.IDS_ABC_DEF_GUID;
                propertyNameGTL[strPipeSize] = LocalResources.IDS_ABC_DEF_PIPESIZE;
                propertyNameGTL[strPipeUnit] = LocalResources.IDS_ABC_DEF_PIPEUNITS;
                propertyNameGTL[strPressureClass] = LocalResources.IDS_ABC_DEF_PRESSURECLASS;
                propertyNameGTL[strSchedule] = LocalResources.IDS_ABC_DEF_SCHEDULE;
            }

            if (propertyNameGTL.ContainsKey(propertyName))
            {
                return propertyNameGTL[propertyName];
            }

            return propertyName;
        }

        /// <summary>
        /// Matches only a BlockReference whose Name exactly equals
        /// ConnectionPointManager.BlockName, compared case-sensitively; the nested-selection code
        /// below uses Contains instead.
        /// </summary>
        private static bool IsConnector(object obj)
        {
            if (!(obj is BlockReference))
            {
                return false;
            }

            BlockReference br = obj as BlockReference;
            if (!br.Name.Equals(ConnectionPointManager.BlockName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new collection on each call, so a caller can change the one it gets without
        /// affecting later calls.
        /// </summary>
        public static StringCollection GetHiddenProperties()
        {
            StringCollection hiddenProperties = new StringCollection()
            {
                ConnectionPointReferenceUtil.strRegApp,
                ConnectionPointReferenceUtil.strGuid,
                ConnectionPointReferenceUtil.strAttachedTo,
                ConnectionPointReferenceUtil.strLocation,
                ConnectionPointReferenceUtil.strDirection
            };
            return hiddenProperties;
        }

        /// <summary>
        /// The object is opened for write whatever it is, but Highlight is called only when
        /// IsConnector accepts it.
        /// </summary>
        public static void HighlightBlockRef(ObjectId id, TransactionManager tm)
        {
            object obj = tm.GetObject(id, OpenMode.ForWrite);
            if (IsConnector(obj))
            {
                BlockReference br = obj as BlockReference;
                br.Highlight();
            }
        }

        /// <summary>
        /// For each block reference in btr whose definition name contains the connector block name,
        /// appends every reference of that definition to blockIds. The ids are added once per
        /// matching reference in btr, so two references to the same definition add its ids twice.
        /// </summary>
        public static void CheckXrefForABC(TransactionManager tm, BlockTableRecord btr, ObjectIdCollection blockIds)
        {
            foreach (ObjectId id in btr)
            {
                Entity ent = tm.GetObject(id, OpenMode.ForRead) as Entity;
                if (ent != null)
                {
                    BlockReference br = ent as BlockReference;
                    if (br != null)
                    {
                        BlockTableRecord btrSub = (BlockTableRecord)tm.GetObject(br.BlockTableRecord, OpenMode.ForRead);
                        if (btrSub.Name.Contains(ConnectionPointManager.BlockName))
                        {
                            ObjectIdCollection blockIdsSub = new ObjectIdCollection();
                            // This replaces the empty collection created just above.
                            blockIdsSub = btrSub.GetBlockReferenceIds(true, true);
                            foreach (ObjectId idSub in blockIdsSub)
                            {
                                blockIds.Add(idSub);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Also reports whether the outermost container of the pick belongs to an external
        /// reference.
        /// </summary>
        public static void SelectNestedBlock(string prompt, out ObjectId idBlock, out bool isFromXRef)
        {
            ObjectId xrefId = ObjectId.Null;
            idBlock = GetNestedBlockId(prompt, out xrefId);
            isFromXRef = IsFromXRef(xrefId);
        }

        /// <summary>
        /// Same selection as the overload above, without the xref lookup.
        /// </summary>
        public static void SelectNestedBlock(string prompt, out ObjectId idBlock)
        {
            ObjectId xrefId = ObjectId.Null;
            idBlock = GetNestedBlockId(prompt, out xrefId);
        }

        /// <summary>
        /// Returns false at once for ObjectId.Null, which is the case when the prompt was
        /// cancelled. If the id is not a BlockReference, the cast throws, the transaction is
        /// aborted and the method returns false.
        /// </summary>
        private static bool IsFromXRef(ObjectId id)
        {
            if (id == ObjectId.Null)
            {
                return false;
            }
            bool result = false;
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            TransactionManager tm = db.TransactionManager;
            Transaction ts = tm.StartTransaction();
            try
            {
                //If Inserted Block from Xref
                BlockReference br = (BlockReference)tm.GetObject(id, OpenMode.ForRead);
                BlockTableRecord btr = (BlockTableRecord)tm.GetObject(br.BlockTableRecord, OpenMode.ForRead);
                // The block definition, not the reference, carries the external-reference flag.
                result = btr.IsFromExternalReference;
                ts.Commit();
            }
            catch (Exception)
            {
                ts.Abort();
            }
            finally
            {
                ts.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Prompts for a nested pick and returns the connector reference found along the pick path,
        /// or ObjectId.Null if the prompt does not return OK or no connector lies on the path.
        /// outSideObjId receives the outermost object of that path.
        /// </summary>
        private static ObjectId GetNestedBlockId(string prompt, out ObjectId outSideObjId)
        {
            outSideObjId = ObjectId.Null;
            ObjectId idBlock = ObjectId.Null;
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            PromptNestedEntityResult result = ed.GetNestedEntity(prompt);
            if (result.Status == PromptStatus.OK)
            {
                ObjectId[] objIds = result.GetContainers();
                // Despite its name, this holds the picked entity itself, which goes at the end of
                // the path.
                ObjectId xrefId = result.ObjectId;
                int nLenght = objIds.Length;
                ObjectId[] objPath = new ObjectId[nLenght + 1];
                // Reverses the container array so objPath runs from the outermost container at
                // index 0 to the picked entity. For example, containers [inner, outer] give
                // objPath [outer, inner, picked].
                for (int i = 0; i < nLenght; i++)
                {
                    ObjectId objId = (ObjectId)objIds.GetValue(nLenght - i - 1);
                    objPath.SetValue(objId, i);
                }
                objPath.SetValue(xrefId, nLenght);
                // A default SubentityId targets the whole entity at the end of the path, and it is
                // highlighted through its containers on the outermost entity.
                FullSubentityPath path = new FullSubentityPath(objPath, new SubentityId());
                TransactionManager tm = doc.TransactionManager;
                Transaction ts = tm.StartTransaction();
                using (ts)
                {
                    outSideObjId = (ObjectId)objPath.GetValue(0);
                    Entity ent = (Entity)ts.GetObject(outSideObjId, OpenMode.ForRead);
                    ent.Highlight(path, false);

                    // Searches from the outermost object inward and stops at the first block
                    // reference whose name contains the connector block name.
                    for (int i = 0; i < nLenght + 1; i++)
                    {
                        ObjectId currentId = (ObjectId)objPath.GetValue(i);
                        object obj = ts.GetObject(currentId, OpenMode.ForRead);
                        if (obj is BlockReference)
                        {
                            BlockReference br = obj as BlockReference;
                            if (br.Name.Contains(ConnectionPointManager.BlockName))
                            {
                                idBlock = currentId;
                                break;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
            return idBlock;
        }

        /// <summary>
        /// Opens a transaction, lets the user pick a connector, and shows the attribute editor
        /// dialog if the reference is valid. It returns false when the pick is empty, is not a
        /// block reference, or throws. Those early returns leave the method without the Regen call.
        /// </summary>
        public static bool EditConnector(string prompt)
        {
            bool result = false;
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            TransactionManager tm = db.TransactionManager;
            Transaction ts = tm.StartTransaction();
            try
            {
                ObjectId idBlock;
                bool isXRef;
                // Nested selection and IsFromXRef start their own transactions inside the one
                // opened here.
                SelectNestedBlock(prompt, out idBlock, out isXRef);
                if (idBlock.IsNull)
                {
                    return result;
                }
                object obj = tm.GetObject(idBlock, OpenMode.ForWrite);
                if (!(obj is BlockReference))
                {
                    return result;
                }
                BlockReference br = obj as BlockReference;
                ConnectionPointReferenceUtil cpr = new ConnectionPointReferenceUtil(br);
                // If the reference is not valid, no dialog is shown, but the method still commits
                // and returns true.
                if (cpr.IsValid)
                {
                    AttributeEditor ae = new AttributeEditor(br, isXRef);
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(ae);
                    
                }
                ts.Commit();
                result = true;

            }
            catch (Exception)
            {
                ts.Abort();
            }
            finally
            {
                ts.Dispose();
            }
            // Refreshes the display so highlighting and edited attributes are redrawn.
            ed.Regen();
            return result;
        }

        /// <summary>
        /// Reads BaseDirectory/&lt;UI culture name&gt;/&lt;FileName&gt;.xml; for the culture
        /// "en-US", the file is looked up in the en-US subfolder. Errors from XmlDocument.Load,
        /// such as a missing file, reach the caller.
        /// </summary>
        public static List<BindingObject> LoadNominalSizes(Unit unit)
        {
            List<BindingObject> lstSizes = new List<BindingObject>();

            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string pickListPath = System.IO.Path.Combine(baseDirectory, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, string.Format("{0}.xml", ConnectionPointManager.FileName));
            
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.Load(pickListPath);
            
            SubFix = string.Empty;
            string xPath = string.Empty;
            if (unit == Unit.Feet)
            {
                //Imperial
                xPath = "//ConnectionPoint/PickListValues/NominalSizes/Imperial/Value";
                SubFix = "\"";
            }
            else if (unit == Unit.Millimeters)
            {
                //Metric
                xPath = "//ConnectionPoint/PickListValues/NominalSizes/Metric/Value";
                SubFix = "mm";
            }
            // Any unit other than Feet or Millimeters leaves xPath empty, so the method returns an
            // empty list.
            if (!string.IsNullOrEmpty(xPath))
            {
                System.Xml.XmlNode node = xDoc.SelectSingleNode(xPath);
                if (node != null)
                {
                    // Sizes come as one comma-separated text node. With Metric, "15, 20" gives
                    // values "15" and "20" shown as "15 mm" and "20 mm". An empty node still gives
                    // one item with an empty value.
                    string[] values = node.InnerText.Split(',');
                    foreach (string value in values)
                    {
                        BindingObject obj = new BindingObject();
                        obj.ValueMember = value.Trim();
                        // SubFix has already been set above, so the display text gets the suffix
                        // for this unit.
                        obj.DisplayMember = BindingObject.GetNDFormatValue(value.Trim());
                        lstSizes.Add(obj);
                    }
                }
            }
            return lstSizes;
        }

        /// <summary>
        /// Value and display text are the same localized string, so the stored value changes with
        /// the UI language.
        /// </summary>
        public static List<BindingObject> LoadUnits()
        {
            List<BindingObject> lstUnits = new List<BindingObject>();
            lstUnits.Add(new BindingObject() { DisplayMember = LocalResources.IDS_ABC_IMPERIAL, ValueMember = LocalResources.IDS_ABC_IMPERIAL });
            lstUnits.Add(new BindingObject() { DisplayMember = LocalResources.IDS_ABC_METRIC, ValueMember = LocalResources.IDS_ABC_METRIC });
            return lstUnits;
        }

        /// <summary>
        /// Reads every EndType element from the same culture-specific file that LoadNominalSizes
        /// uses.
        /// </summary>
        public static List<BindingObject> LoadEndTypes()
        {
            List<BindingObject> lstEndTypes = new List<BindingObject>();

            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string pickListPath = System.IO.Path.Combine(baseDirectory, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, string.Format("{0}.xml", ConnectionPointManager.FileName));

            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.Load(pickListPath);
            
            {
                string xPath = "//ConnectionPoint/PickListValues/EndTypes/EndType";
                System.Xml.XmlNodeList nodeList = xDoc.SelectNodes(xPath);
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    BindingObject obj = new BindingObject();
                    // Attributes are read by position, not by name: the first attribute is the
                    // value and the second is the display text, so each element needs at least two
                    // attributes.
                    obj.ValueMember = node.Attributes[0].Value.Trim();
                    obj.DisplayMember = node.Attributes[1].Value.Trim();
                    lstEndTypes.Add(obj);
                }
            }
            return lstEndTypes;
        }
    }

    /// <summary>
    /// Pairs a stored value with the text shown for it in bound lists.
    /// </summary>
    public class BindingObject
    {
        public string ValueMember { get; set; }

        public string DisplayMember { get; set; }

        /// <summary>
        /// Two items are equal when their ValueMember strings are equal, whatever their display
        /// text.
        /// </summary>
        public override bool Equals(object obj)
        {
            BindingObject bo = obj as BindingObject;
            if (bo == null)
            {
                return false;
            }
            return this.ValueMember == bo.ValueMember;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Appends the current SubFix after a space, so "15" becomes "15 mm" after metric sizes
        /// load, and "15 " when SubFix is empty.
        /// </summary>
        public static string GetNDFormatValue(string value)
        {
            return string.Format("{0} {1}", value, ConnectorUtils.SubFix);
        }
    }
}
