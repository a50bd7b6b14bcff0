/*
 * Turns the host's working AutoCAD database into a flat list of IndexObjectProperty records for an
 * index. OpenDwgFile binds AcadDb and clears per-file state. IndexFile then runs, in one
 * transaction, the passes chosen by ACADIndexerOptions: file and summary properties; a deep walk
 * of symbol tables, dictionaries, constraints and block table records; and a text-content pass.
 * CloseDwgFile reports proxies and unhooks the database. During the deep walk, the xref fields
 * shape the ids made by getElementId. Entities with a display name are buffered in a sorted
 * dictionary, and model space entities are counted into a category tree that is emitted after all
 * block table records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DwgIndx;
using Autodesk.AutoCAD.Runtime;

using Exception = System.Exception;
using DrawableType = Autodesk.AutoCAD.GraphicsInterface.DrawableType;

namespace Connect.Extraction.Extractors.AutoCADExtractor {
/// <summary>
/// Holds per-drawing state across calls: AcadDb, the purge result, the proxy flag, the xref prefix
/// fields, the entity buffer and the category tree. Call OpenDwgFile, then IndexFile, then
/// CloseDwgFile for each drawing. The static RXClass fields are shared by all instances.
/// </summary>
public class ACADIndexer {
    // Get all the properties of the object
    private List<IndexObjectProperty> GetCommonPropertiesFromObject(Database db,
        Transaction trans, DBObject obj, bool bUsage = true) {
        // Builds the identity records that any indexed object carries: the element label as
        // handle, the raw RX class name, a display name in the form "Name [label]" and, when
        // bUsage is true, the in-use flag. Dictionary objects pass true. Entities handled by an
        // extract PE pass false.
        List<IndexObjectProperty> lProps = new List<IndexObjectProperty>();

        // Goes through getElementId, so while an xref is being processed the label is prefixed,
        // for example "Site|1A3" instead of "1A3".
        string sElementId = getElementId(obj.Handle);

        lProps.Add(GetHandleProperty(sElementId));
        lProps.Add(GetSubClassNameProp(sElementId,
        obj.GetRXClass().Name.ToString()));
        lProps.Add(GetSubClassDisplayNameProp(sElementId,
        classTypeToDisplayName(obj, trans)));

        // Reading the usage flag may be the first access to PurgeableObjects, which then runs the
        // purge collection for the whole working database.
        if (bUsage)
            lProps.Add(GetUsageProperty(obj.Id, sElementId));

        return lProps;
    }

    /// <summary>
    /// Subscribed in OpenDwgFile and removed in CloseDwgFile, so it only fires while this indexer
    /// owns AcadDb; it resets the host's working database to AcadDb after each DWG read.
    /// </summary>
    void callbackDwgFileOpened(object sender, DatabaseIOEventArgs e) {
        // After reading the database, assume it's the working database.

        HostApplicationServices.WorkingDatabase = this.AcadDb;
    }

    /// <summary>
    /// The proxy flag and the purge result are reset for every file. Layer state and view data are
    /// retrieved only when none has been saved yet.
    /// </summary>
    public bool OpenDwgFile(string path) {
        // Both resets make each file start clean. Setting PurgeableObjects to null forces the
        // purge set to be computed again, against the new database, on the next usage lookup.
        m_hasProxyEntities = false;
        PurgeableObjects = null;

        // The database comes from the host's working database. If there is none, AcadDb stays null
        // and IndexFile later returns an empty list.
        AcadDb = HostApplicationServices.WorkingDatabase;

        if (AcadDb != null) {
            // Each open adds one handler and CloseDwgFile removes one, so opens and closes must be
            // paired to keep a single subscription.
            AcadDb.DwgFileOpened += callbackDwgFileOpened;
            Utils.ReportUnresolvedXrefs(AcadDb);
            Utils.ReportMissingFonts(AcadDb);
            Utils.ReportMissingPlotStyleTables(AcadDb);
            Utils.ReportClippedView(AcadDb);

            if (!Utils.viewAndLayerStateDataSaved()) {
                Utils.RetrieveLayerStateData(AcadDb);
                Utils.RetrieveViewData(AcadDb);
            }
            // Runs after the report calls and the optional layer-state and view retrieval, so
            // Utils sees the database after those steps.
            Utils.OnOpenDwg(AcadDb);
        }

        // The result is true even when no working database was found; callers learn about that
        // case only through AcadDb being null.
        return true;
    }


    public void CloseDwgFile() {
        // The flag is raised during GetDeepIndexObjectFromEntity. The report comes before AcadDb
        // is cleared because it needs the database.
        if (m_hasProxyEntities)
            Utils.ReportProxyObject(AcadDb);

        if (AcadDb != null)
            AcadDb.DwgFileOpened -= callbackDwgFileOpened;
        AcadDb = null;
    }

    private double GetGeoLocationElevation(Database db) {
        // Returned unchanged when model space has no extension dictionary or the dictionary lacks
        // the geographic key.
        double geoLocationElevation = db.Elevation;

        // This is an experimental feature that can only be tracked
        // down by a dictionary key - there is no API to access this
        // feature. When experimental pulls must happen, see if this is
        // affected, and accommodate it as best as possible..

        string geoLocationKey = "ACAD_GEOGRAPHICDATA";

        // A separate transaction, nested inside whatever the caller has open. It is aborted at the
        // end because it only reads.
        TransactionManager tm = db.TransactionManager;

        // Start the transaction
        using (Transaction tr = tm.StartTransaction()) {

            // Open the Block table for read
            BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId,
                OpenMode.ForRead,
                false
            );

            // Open the Block table record Model space for read
            BlockTableRecord btr =
                (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace],
                OpenMode.ForRead
            );

            // Two guards must both pass before the elevation changes. For example, with
            // db.Elevation 0 and a geographic data reference point at Z = 12.5, the method returns
            // 12.5.
            if (btr.ExtensionDictionary.IsNull == false) {
                DBDictionary extDict =
                    (DBDictionary)tr.GetObject(btr.ExtensionDictionary,
                    OpenMode.ForRead
                );

                if (extDict.Contains(geoLocationKey)) {
                    ObjectId geoLocationId =
                        extDict.GetAt(geoLocationKey);

                    GeoLocationData geoLocationData =
                        (GeoLocationData)tr.GetObject(geoLocationId,
                        OpenMode.ForRead
                    );

                    geoLocationElevation =
                        geoLocationData.ReferencePoint.Z;
                }
            }

            // Abort rather than commit, since nothing was opened for write.
            tr.Abort();
        }

        return geoLocationElevation;
    }


    // Find out whether an object is being used or not
    public IndexObjectProperty GetUsageProperty(ObjectId oId,
        string propertyId) {
        // Starts as false. If the purge set could not be built, its getter returns null and every
        // object is reported as not in use. Otherwise an object counts as in use exactly when the
        // purge set does not contain it.
        bool bIsInUse = false;

        // If the purging is not done, we don't have this information.
        // That is what the check for the null is before anything else.

        if (PurgeableObjects != null)
            bIsInUse = !PurgeableObjects.Contains(oId);

        // The property is keyed by the caller's label, which may carry an xref prefix, and has no
        // category moniker. DeepIndexFile passes this method to every table and dictionary reader
        // as a callback, so the same rule applies to all of them.
        IndexObjectProperty oProp = new IndexObjectProperty(propertyId,
            null,
            PropertyDefConstants.DEEPINDEX_USAGE_PROPNAME,
            IndexObjectPropertyType.Bool,
            bIsInUse
        );

        // Marked literal, as are the other flag-like properties built in this class, such as the
        // subclass name and DWG version.
        oProp.ThisPropProperties.SetLiteral(true);
        return oProp;
    }

    private List<IndexObjectProperty> GetDWGVersion(Database db) {
        List<IndexObjectProperty> versionProps = new List<IndexObjectProperty>();

        string sVersion;

        // Maps the file's original save format to a release label. The "dev" entries name
        // in-between formats, and any format not listed yields "Unknown".
        switch (db.OriginalFileVersion) {
        case DwgVersion.AC1002:
            sVersion = "R2.5";
            break;
        case DwgVersion.AC1003:
            sVersion = "R2.6";
            break;
        case DwgVersion.AC1004:
            sVersion = "R9";
            break;
        case DwgVersion.AC1006:
            sVersion = "R10";
            break;
        case DwgVersion.AC1009:
            sVersion = "R12";
            break;
        case DwgVersion.AC1012:
            sVersion = "R13";
            break;
        case DwgVersion.AC1014:
            sVersion = "R14";
            break;
        case DwgVersion.AC1015:
            sVersion = "2000";
            break;
        case DwgVersion.AC1800:
            sVersion = "2004";
            break;
        case DwgVersion.AC1800a:
            sVersion = "2004dev";
            break;
        case DwgVersion.AC1021:
            sVersion = "2007";
            break;
        case DwgVersion.AC2100a:
            sVersion = "2007dev";
            break;
        case DwgVersion.AC1024:
            sVersion = "2010";
            break;
        case DwgVersion.AC2400a:
            sVersion = "2010dev";
            break;
        case DwgVersion.AC2700a:
            sVersion = "2013dev";
            break;
        case DwgVersion.AC1027:
            sVersion = "2013";
            break;
        case DwgVersion.AC1032:
            sVersion = "2018";
            break;
        default:
            sVersion = "Unknown";
            break;
        }

        // Keyed by db.Filename under the summary-info property set, and returned as a one-element
        // list so GetFileProperties can append it with AddRange.
        IndexObjectProperty versionProp =
            new IndexObjectProperty(db.Filename,
            Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
            "DWGVersion",
            PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
            ),
            "DWGVersion",
            IndexObjectPropertyType.String,
            sVersion);

        versionProp.ThisPropProperties.SetLiteral(true);
        versionProps.Add(versionProp);

        return versionProps;
    }

    private string GetStringAfterRemovingChar(string sInput, char c) {
        // Removes every occurrence by cutting out the first match and searching again. For
        // example, "a\nb\n" becomes "ab\n" and then "ab". Each pass rebuilds the string, so the
        // cost grows with the square of the input length when the character is frequent.
        string sResult = sInput;

        int index = sResult.IndexOf(c);

        while (index >= 0) {
            sResult = sResult.Substring(0, index) + sResult.Substring(index + 1);
            index = sResult.IndexOf(c);
        }

        return sResult;
    }

    private string ReplaceSpecialCodes(string textString) {
        string sResult = textString;

        // Both letter cases of each control code are replaced, so "45%%d" and "45%%D" both become
        // "45°".
        sResult = sResult.Replace("%%D", "°");
        sResult = sResult.Replace("%%d", "°");
        sResult = sResult.Replace("%%P", "±");
        sResult = sResult.Replace("%%p", "±");
        sResult = sResult.Replace("%%C", "∅");
        sResult = sResult.Replace("%%c", "∅");

        // Line breaks are dropped without putting a space in their place, so "Line1\r\nLine2"
        // becomes "Line1Line2". The Contains checks only skip the removal loop when there is
        // nothing to remove.
        if (sResult.Contains("\n"))
            sResult = GetStringAfterRemovingChar(sResult, '\n');

        if (sResult.Contains("\r"))
            sResult = GetStringAfterRemovingChar(sResult, '\r');

        return sResult;
    }

    private string GetStrippedMText(MText mtext) {
        // The formatting codes are stripped by Utils first, then the special codes and line breaks
        // are removed by ReplaceSpecialCodes.
        string sContents = Utils.GetStrippedMTextContents(mtext);
        return ReplaceSpecialCodes(sContents);
    }

    /// <summary>
    /// Null means the purge set has not been computed yet, or that the last attempt threw. An empty
    /// set means the attempt succeeded and nothing was purgeable.
    /// </summary>
    private HashSet<ObjectId> _PurgeableObjects;
    // Contains all the objects that would be eligible for purging
    // when the save occurs. This purging is performed to figure out
    // whether an object is really not worthy of indexing.

    public HashSet<ObjectId> PurgeableObjects {
        get {
            if (_PurgeableObjects == null) {
                // An empty collection handed to the Utils collector as its input list; the
                // collector's return value is what gets used.
                ObjectIdCollection idlist = new ObjectIdCollection();

                try {
                    // This throws a Win32 exception unless there is an
                    // active document

                    ObjectIdCollection purgeableids =
                        Utils.CollectIdsForPurging(HostApplicationServices.WorkingDatabase,
                        idlist
                    );

                    // When nothing is purgeable, the field is an empty set (everything in use). When
                    // the collection throws, it stays null and the next access tries again.
                    if (purgeableids.Count > 0) {
                        // This purge causes userReleasedObject and userAssignedObject callbacks
                        HostApplicationServices.WorkingDatabase.Purge(purgeableids);

                        // The set is filled from purgeableids after Purge has been called on it,
                        // so it holds whatever that collection contains at this point.
                        // GetUsageProperty then tests membership in constant time per object.
                        _PurgeableObjects = new HashSet<ObjectId>();

                        foreach (ObjectId purgeId in purgeableids)
                            _PurgeableObjects.Add(purgeId);
                    } else {
                        _PurgeableObjects = new HashSet<ObjectId>();
                    }
                } catch (Autodesk.AutoCAD.Runtime.Exception) {
                    // This will be caught if no document is active.

                    // Don't do anything about this, because this object will be be
                    // extracted in the first pass if the requisite options are in place.
                    // The purging is anyway done, after the extraction of the first pass.

                    // Swallow the exception, or else the earlier steps of indexing are
                    // abandoned because of the exception.
                } catch (System.SystemException) {
                    // Fell off our feet in one of the attempts to purge
                    // dimensioning table records. Just get on with life for now.
                }
            }

            // Can return null after a caught exception, which is why GetUsageProperty checks for
            // null before calling Contains.
            return _PurgeableObjects;
        }
        // Only OpenDwgFile assigns through this setter, to null, to drop the previous file's
        // result.
        private set {
            _PurgeableObjects = value;
        }
    }

    /// <summary>
    /// Public, static and mutable, so any code in the process can replace it.
    /// </summary>
    public static HostApplicationServices m_hostService = null;

    /// <summary>
    /// The key looked up in SystemObjects.ServiceDictionary. Raster image definitions are read only
    /// when a service under this key is registered.
    /// </summary>
    public static string ISM_SERVICE = "ISM";

    /// <summary>
    /// Set by OpenDwgFile and cleared by CloseDwgFile. IndexFile returns an empty list while this
    /// is null.
    /// </summary>
    public Database AcadDb {
        get;
        private set;
    }

    private static Handle GetDynamicBlockHandleFromAnonymousBlock(BlockTableRecord btr) {
        // Only anonymous block table records can carry the link, so named blocks return the null
        // handle at once and their xdata is never read.
        if (!btr.IsAnonymous)
            return ObjectId.Null.Handle;

        Handle objectHandle = btr.ObjectId.Handle;

        // Reads the xdata registered under this application name. Null means the record has none,
        // and then it is not treated as a dynamic block representation.
        ResultBuffer rb =
            btr.GetXDataForApplication("AcDbBlockRepBTag");

        if (rb == null)
            return ObjectId.Null.Handle;
        foreach (TypedValue tv in rb) {
            if (tv.TypeCode == (int)DxfCode.ExtendedDataHandle) {
                // The handle is stored as hexadecimal text, so "1F4" becomes 500. Only the first
                // extended-data handle entry is used.
                long idbits =
                    Convert.ToInt64(tv.Value as string, 16);

                return new Handle(idbits);
            }
        }

        return ObjectId.Null.Handle;
    }

    private string getElementId(Handle objectHandle) {
        // Without xref processing the label is the bare handle, such as "2A". With xref processing
        // on for an xref named "Site", it becomes "Site|2A".
        string sElementId = objectHandle.ToString();

        if (useXrefBeingProcessed)
            sElementId = xrefBeingProcessed + "|" + sElementId;

        return sElementId;
    }

    private string getDisplayNameFromPropList(List<IndexObjectProperty> properties) {
        // No need to create the map of Dictionary<string, IndexObjectProperty>
        // for this, because the BTR name is always written before any of
        // its child properties.

        string parentSubClassDisplayName = null;

        // Scans the whole list and keeps the last subclass display name it finds. It returns null
        // when none is present, which callers treat as "emit directly, do not buffer".
        foreach (IndexObjectProperty prop in properties) {
            if (prop.DisplayName == PropertyDefConstants.DEEPINDEX_SUBCLASSDISPLAY_PROPNAME) {
                parentSubClassDisplayName =
                    prop.Value as string;
            }
        }

        return parentSubClassDisplayName;
    }

    // Now that we have the subclassdisplayname of the parent, add into our ordered dictionary under that name
    private void addSortedEntityProperties(List<IndexObjectProperty> properties) {
        // Appends the buffered entity lists in the sorted key order. It must run after every block
        // table record has been walked, so that all entities are in the buffer.
        foreach (KeyValuePair<string, List<IndexObjectProperty>> keyVal in
                entityProperties) {
            properties.AddRange(keyVal.Value);
        }
    }

    /// <summary>
    /// Keyed by "Name [label]" display strings and ordered by the default string comparer, so "Arc
    /// [1F]" comes before "Line [2A]". Add throws on a key that already exists, and the label in
    /// the key keeps distinct objects apart.
    /// </summary>
    private SortedDictionary<string,
    List<IndexObjectProperty>> entityProperties;

    private string ReformatFeatureControlFrameText(string fcfText) {
        // Each group of the form {\Fgdt;x}, for every character x in the listed set, is replaced
        // by one space. The replacements run in sequence, so each one sees the result of the
        // earlier ones.
        foreach (char gdtCode in "jrifbagceudkhtnmlsp")
            fcfText = fcfText.Replace("{\\Fgdt;" + gdtCode + "}", " ");

        fcfText = fcfText.Replace("%%v", " ");
        fcfText = fcfText.Replace("n", " ");
        return fcfText;
    }

    /// <summary>
    /// Builds new queues in the same order, so enqueuing or dequeuing on the clone leaves the
    /// source untouched. The strings themselves are shared, since strings are immutable.
    /// </summary>
    private static Dictionary<string, Queue<string>> DeepClone(
        Dictionary<string, Queue<string>> dict) {
        Dictionary<string, Queue<string>> clone =
            new Dictionary<string, Queue<string>>();

        foreach (KeyValuePair<string, Queue<string>> entry in dict) {
            Queue<string> queueCopy = new Queue<string>();

            foreach (string item in entry.Value)
                queueCopy.Enqueue(item);

            clone.Add(entry.Key, queueCopy);
        }

        return clone;
    }

    private void beginXrefProcessing(Transaction trans, ObjectId xrefBlockId) {
        // Turns on xref mode. From here on, getElementId and AddBorderAndTitleProperties prefix
        // ids with the xref's name, and entity parents point at the xref's handle. The caller must
        // clear useXrefBeingProcessed when it is done.
        BlockTableRecord xrefBtr =
            trans.GetObject(xrefBlockId, OpenMode.ForRead) as BlockTableRecord;

        xrefBeingProcessed = xrefBtr.Name;
        handleOfXrefBeingProcessed = xrefBtr.Handle.ToString();
        useXrefBeingProcessed = true;
    }

    private List<IndexObjectProperty> GetDeepIndexObjectsFromBlockTableRecord(
        Database db, Transaction trans, BlockTableRecord btr,
        ref List<Exception> raisederror) {
        // Created on the first record of a walk. ExtractBlockTableRecords nulls it before each
        // walk, so entities from an earlier file are not carried over.
        if (entityProperties == null)
            entityProperties =
                new SortedDictionary<string, List<IndexObjectProperty>>();

        List<IndexObjectProperty> propList = new List<IndexObjectProperty>();
        ObjectIdCollection blockRefIds = null;
        Layout layout = null;

        ObjectId btrId = btr.ObjectId;
        // The bare handle of the record, with no xref prefix. Dependent records replace it with
        // their prefixed label further down.
        string sElementId = btrId.Handle.ToString();

        // Classifies by name, ignoring case for the two layout names. For example, "*Model_Space"
        // is model space, "*Paper_Space0" is paper space because only the first 12 characters are
        // compared, and "*U12" is anonymous.
        bool bIsStarred = btr.Name.Length >= 1 && btr.Name[0] == '*';
        bool bIsModelSpace =
            String.Compare(btr.Name, "*Model_Space", true) == 0;
        bool bIsPaperSpace = btr.Name.Length >= 12 &&
                             String.Compare(btr.Name.Substring(0, 12), "*Paper_Space", true) == 0;
        bool bIsAnonymous = !bIsModelSpace && !bIsPaperSpace && bIsStarred;

        // A non-null handle here marks an anonymous record as the representation of a dynamic
        // block. Such a record is indexed like a named block.
        Handle dynBlockHandle = GetDynamicBlockHandleFromAnonymousBlock(btr);
        bool bIsDynamicBlock = dynBlockHandle != ObjectId.Null.Handle;

        // Named blocks, xrefs, model space, paper space and dynamic block representations get
        // definition properties and have their references walked. Plain anonymous blocks skip this
        // branch and, unless they are layouts, produce nothing.
        if (!bIsAnonymous || bIsDynamicBlock) {
            if (!btr.LayoutId.IsNull)
                layout = trans.GetObject(btr.LayoutId, OpenMode.ForRead) as Layout;

            List<IndexObjectProperty> btrProps = new List<IndexObjectProperty>();

            // A record that depends on an xref is labeled "xrefname|handle" by
            // GetDependentElementLabel, so the same handle in two xrefs gives two labels.
            if (btr.IsDependent)
                sElementId = GetDependentElementLabel(btrId);

            btrProps.Add(GetHandleProperty(sElementId));
            btrProps.Add(new IndexObjectProperty(sElementId,
            Extractor.NAME_MONIKER,
            PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
            IndexObjectPropertyType.String,
            btr.Name
            )
            );
            // Forces the purge set to be computed on the first record if it has not been already.
            btrProps.Add(GetUsageProperty(btrId, sElementId));

            if (btr.XrefStatus != XrefStatus.NotAnXref) {
                btrProps.Add(new IndexObjectProperty(sElementId,
                null,
                PropertyDefConstants.DEEPINDEX_XREFSTATUS_PROPNAME,
                IndexObjectPropertyType.String,
                btr.XrefStatus.ToString()
                )
                );
            }

            if (btr.IsFromOverlayReference || btr.IsFromExternalReference)
                btrProps.Add(GetXrefTypeProperty(sElementId, btr.IsFromOverlayReference));

            // The thumbnail is added when either the flag is set or an icon object is present.
            if (btr.HasPreviewIcon || btr.PreviewIcon != null) {
                btrProps.Add(new IndexObjectProperty(sElementId,
                Extractor.DEEPINDEX_THUMBNAIL_MONIKER,
                PropertyDefConstants.DEEPINDEX_THUMBNAIL_PROPNAME,
                IndexObjectPropertyType.Image,
                btr.PreviewIcon
                )
                );
            }

            // Xref definitions use a fixed class name in place of their RX name. When a path is
            // known, it is written under two property names with the same value.
            if (btr.XrefStatus == XrefStatus.NotAnXref) {
                btrProps.Add(GetSubClassNameProp(sElementId, btr.GetRXClass().Name));
            } else {
                btrProps.Add(GetSubClassNameProp(sElementId,
                PropertyDefConstants.ACRXCLASSNAME_BLOCKDEF_XREF));

                if (!String.IsNullOrEmpty(btr.PathName)) {
                    btrProps.Add(GetXrefPathProperty(sElementId, btr.PathName));
                    btrProps.Add(new IndexObjectProperty(sElementId,
                    null,
                    "Dwg-PropDbXref",
                    IndexObjectPropertyType.String,
                    btr.PathName
                    )
                    );
                }
            }

            if (!String.IsNullOrEmpty(btr.Comments)) {
                btrProps.Add(new IndexObjectProperty(sElementId,
                null,
                PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                IndexObjectPropertyType.String,
                btr.Comments
                )
                );
            }

            // Attribute definitions of the block, by tag
            Dictionary<string, Queue<string>> attributePrompts =
                new Dictionary<string, Queue<string>>();

            // Only exact AttributeDefinition objects count here. Each one becomes a property named
            // by its prompt, or by its tag when the prompt is empty, with its default text as the
            // value.
            foreach (ObjectId childId in btr) {
                // Sent once per child so a large block does not look stalled to the host.
                Utils.SendHeartbeat();

                // The using block disposes each child wrapper before the next one is opened, which
                // keeps memory flat over large definitions.
                using (DBObject child = trans.GetObject(childId, OpenMode.ForRead)) {
                    if (child.GetType() == typeof(AttributeDefinition)) {
                        AttributeDefinition attDef = child as AttributeDefinition;
                        string sPropName = attDef.Tag;

                        if (!attributePrompts.ContainsKey(attDef.Tag))
                            attributePrompts.Add(attDef.Tag, new Queue<string>());

                        if (!String.IsNullOrEmpty(attDef.Prompt)) {
                            sPropName = attDef.Prompt;
                            // One queue per tag records the prompts in definition order. A null is
                            // enqueued for an empty prompt, so the queue positions still line up
                            // with every definition that shares the tag.
                            attributePrompts[attDef.Tag].Enqueue(sPropName);
                        } else {
                            attributePrompts[attDef.Tag].Enqueue(null);
                        }

                        btrProps.Add(new IndexObjectProperty(sElementId,
                        null,
                        sPropName,
                        IndexObjectPropertyType.String,
                        attDef.TextString
                        )
                        );
                    }
                }
            }

            // Definition properties go straight into the output, not into the sorted buffer, so
            // they come before any buffered entity in the final list.
            propList.AddRange(btrProps);

            // Gets the ids of the references to this definition; each one is examined in the loop
            // below.
            blockRefIds = btr.GetBlockReferenceIds(true, true);

            // With exactly one reference, the layout is taken from the block that owns that
            // reference instead of from this definition.
            if (blockRefIds != null && blockRefIds.Count == 1) {
                Entity blockRef =
                    trans.GetObject(blockRefIds[0], OpenMode.ForRead) as Entity;

                if (blockRef != null) {
                    BlockTableRecord ownerBtr =
                        trans.GetObject(blockRef.BlockId, OpenMode.ForRead) as BlockTableRecord;

                    if (ownerBtr != null && !ownerBtr.LayoutId.IsNull)
                        layout = trans.GetObject(ownerBtr.LayoutId, OpenMode.ForRead) as Layout;
                }
            }

            foreach (ObjectId refId in blockRefIds) {
                Utils.SendHeartbeat();

                List<IndexObjectProperty> refProps = new List<IndexObjectProperty>();

                using (Entity refEnt = trans.GetObject(refId, OpenMode.ForRead) as Entity) {
                    string sRefElementId = refEnt.Handle.ToString();
                    BlockReference blkRef = refEnt as BlockReference;

                    // ID block references and those an associative dependency rests on are left
                    // to the layout walk, which indexes them.
                    if (String.Compare(blkRef.GetRXClass().Name,
                                       PropertyDefConstants.ACRXCLASSNAME_BLOCKREF, true) == 0 &&
                            AssocDependency.GetFirstDependencyOnObject(blkRef).IsNull) {
                        // A reference that lives in an xref database has a non-null XrefBlockId,
                        // and that turns on xref-prefixed ids for its extraction.
                        ObjectId xrefBlockId = blkRef.Database.XrefBlockId;

                        if (!xrefBlockId.IsNull)
                            beginXrefProcessing(trans, xrefBlockId);

                        // Extraction runs in xref mode when needed, so its labels and parent links
                        // use the xref prefix. The mode is turned off straight after.
                        refProps.AddRange(GetDeepIndexObjectFromEntity(db, trans, blkRef));

                        if (!xrefBlockId.IsNull)
                            useXrefBeingProcessed = false;

                        // An empty result means nothing was extracted. No block-id link is added,
                        // and the reference produces no output.
                        if (refProps.Count == 0)
                            continue;

                        if (!xrefBlockId.IsNull) {
                            // Xref mode is turned back on so the reference's own label gets the
                            // same "xrefname|handle" form used inside its extracted properties. It
                            // is cleared again below.
                            beginXrefProcessing(trans, xrefBlockId);
                            sRefElementId = xrefBeingProcessed + "|" + sRefElementId;
                        }

                        // The link points at the definition's handle. For a dependent definition
                        // it uses the prefixed label built above, so the link matches the id the
                        // definition was indexed under.
                        string sBlockId = blkRef.BlockTableRecord.Handle.ToString();

                        // A block that depends on an xref is named by its own element label.
                        if (btr.IsDependent)
                            sBlockId = sElementId;

                        refProps.Add(new IndexObjectProperty(sRefElementId,
                        null,
                        PropertyDefConstants.DEEPINDEX_BLOCKID_PROPNAME,
                        IndexObjectPropertyType.String,
                        sBlockId
                        )
                        );

                        if (!xrefBlockId.IsNull)
                            useXrefBeingProcessed = false;
                    }

                    // References with a display name go into the sorted buffer. Those without one,
                    // for example when only the block-id link was produced, are appended directly
                    // in walk order.
                    string refDisplayName = getDisplayNameFromPropList(refProps);

                    if (String.IsNullOrEmpty(refDisplayName)) {
                        propList.AddRange(refProps);
                        continue;
                    }

                    entityProperties.Add(refDisplayName, refProps);
                }
            }
        }

        // Model and paper space contents are walked here, entity by entity, in addition to the
        // reference walk above.
        if (bIsModelSpace || bIsPaperSpace) {
            if (btr.XrefStatus != XrefStatus.NotAnXref) {
                xrefBeingProcessed = btr.Name;
                handleOfXrefBeingProcessed = sElementId;
                useXrefBeingProcessed = true;
            }

            foreach (ObjectId entId in btr) {
                Utils.SendHeartbeat();

                using (Entity ent = (Entity)trans.GetObject(entId, OpenMode.ForRead)) {
                    // Entities read from an xref database turn xref mode on. It stays on for the
                    // rest of this layout's entities and is cleared after the loop.
                    if (!useXrefBeingProcessed && !ent.Database.XrefBlockId.IsNull)
                        beginXrefProcessing(trans, ent.Database.XrefBlockId);

                    try {
                        List<IndexObjectProperty> entProps = new List<IndexObjectProperty>();

                        if (ent != null) {
                            // Only the exact BlockReference type is filtered. Derived types such
                            // as tables and multi-inserts fall through and are indexed normally.
                            if (ent is BlockReference && ent.GetType() == typeof(BlockReference)) {
                                bool bIsIdBlockRef =
                                    String.Compare(ent.GetRXClass().Name, "acidblockreference", true) == 0;
                                bool bHasDependency = false;

                                if (!bIsIdBlockRef &&
                                        !AssocDependency.GetFirstDependencyOnObject(ent).IsNull)
                                    bHasDependency = true;

                                // Plain block references were already indexed by their
                                // definition's reference walk, so only ID block references and
                                // those that an associative dependency rests on are indexed here.
                                if (!bIsIdBlockRef && !bHasDependency)
                                    continue;
                            }

                            entProps.AddRange(GetDeepIndexObjectFromEntity(db, trans, ent));
                        }

                        // Same rule as for references: entities with a display name are buffered
                        // and sorted, the rest are appended in walk order.
                        string entDisplayName = getDisplayNameFromPropList(entProps);

                        if (String.IsNullOrEmpty(entDisplayName))
                            propList.AddRange(entProps);
                        else
                            entityProperties.Add(entDisplayName, entProps);
                    } catch (Autodesk.AutoCAD.Runtime.Exception e) {
                        if (!Utility.IgnoreException(e)) {
                            raisederror.Add(e);
                        }
                    }
                }
            }

            // Leaves the walk with xref mode off, so the next record starts unprefixed.
            useXrefBeingProcessed = false;
        }

        return propList;
    }

    public static string GetDependentElementLabel(ObjectId oId) {
        // Falls back to the bare handle when the symbol name has no bar or starts with one. For
        // example, "Site|Door" with handle "2F" gives "Site|2F".
        string sHandle = oId.Handle.ToString();

        TransactionManager tm = oId.Database.TransactionManager;

        // Start the transaction
        using (Transaction tr = tm.StartTransaction()) {
            // Opens the record in its own transaction on the object's database. The cast requires
            // a symbol table record and throws for any other object.
            SymbolTableRecord symbRec =
                (SymbolTableRecord)tr.GetObject(oId, OpenMode.ForRead);
            string symbName = symbRec.Name;

            int locOfBarIndex = symbName.IndexOf('|');
            if (locOfBarIndex > 0) {
                int prefixIndex = locOfBarIndex + 1;
                // Keeps the name up to and including the first bar, which becomes the prefix in
                // front of the handle.
                symbName = symbName.Substring(0, prefixIndex);
                sHandle = symbName + sHandle;
            }

            tr.Abort();
        }

        return sHandle;
    }

    /// <summary>
    /// Stores the object's in-memory pointer as a 64-bit number under the old-id property.
    /// </summary>
    public static IndexObjectProperty GetDbOldIdPtrProperty(String elementLabel, IntPtr value) {
        return new IndexObjectProperty(elementLabel,
        Extractor.DBOLDIDPTR_MONIKER,
        PropertyDefConstants.DEEPINDEX_DBOLDIDPTR_PROPNAME,
        IndexObjectPropertyType.Int64,
        value.ToInt64()
        );
    }

    /// <summary>
    /// The label is both the element the property belongs to and its value, so every indexed
    /// element can be found by its own label.
    /// </summary>
    public static IndexObjectProperty GetHandleProperty(String elementLabel) {
        return new IndexObjectProperty(elementLabel,
        Extractor.ACDBHANDLE_MONIKER,
        PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
        IndexObjectPropertyType.String,
        elementLabel
        );
    }

    public static IndexObjectProperty GetParentProperty(string sElementLabel,
        string sParentId) {
        // Written on the child's label. GetChildProperty writes the matching reverse link on the
        // parent's label, and the category code writes both so the tree can be walked in either
        // direction.
        return new IndexObjectProperty(sElementLabel,
        Extractor.PARENT_MONIKER,
        PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME,
        IndexObjectPropertyType.String,
        sParentId
        );
    }

    public static IndexObjectProperty GetChildProperty(string sElementLabel,
        string sChildId) {
        // Keyed by the parent's label, with the child's label as the value. For example, the
        // category "Lines" gets a child value "2A" for a line with label 2A.
        return new IndexObjectProperty(sElementLabel,
        null,
        PropertyDefConstants.DEEPINDEX_CHILD_PROPNAME,
        IndexObjectPropertyType.String,
        sChildId
        );
    }

    public static IndexObjectProperty GetSubClassNameProp(string elementLabel,
        string rxClassName) {
        IndexObjectProperty propertyObject =
            new IndexObjectProperty(elementLabel,
            Extractor.SUBCLASS_MONIKER,
            PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
            IndexObjectPropertyType.String,
            rxClassName
        );

        // Marked literal, like the display-name variant below.
        propertyObject.ThisPropProperties.SetLiteral(true);
        return propertyObject;
    }

    public static IndexObjectProperty GetSubClassDisplayNameProp(string elementLabel,
        string rxClassDisplayName) {
        IndexObjectProperty propertyObject =
            new IndexObjectProperty(elementLabel,
            Extractor.SUBCLASSDISPLAY_MONIKER,
            PropertyDefConstants.DEEPINDEX_SUBCLASSDISPLAY_PROPNAME,
            IndexObjectPropertyType.String,
            rxClassDisplayName
        );

        propertyObject.ThisPropProperties.SetLiteral(true);
        return propertyObject;
    }

    public static IndexObjectProperty GetXrefTypeProperty(string elementLabel, bool bIsOverlay) {
        // Overlay xrefs get the overlay value; every other xref gets the attach value. Callers
        // only reach this when one of the two xref flags is set.
        string xrefTypeValue =
            bIsOverlay
            ? PropertyDefConstants.DEEPINDEX_XREFTYPE_OVERLAY_PROPVALUE
            : PropertyDefConstants.DEEPINDEX_XREFTYPE_ATTACH_PROPVALUE;

        return new IndexObjectProperty(elementLabel,
        null,
        PropertyDefConstants.DEEPINDEX_XREFTYPE_PROPNAME,
        IndexObjectPropertyType.String,
        xrefTypeValue
        );
    }

    public static IndexObjectProperty GetXrefPathProperty(string elementLabel, string pathName) {
        return new IndexObjectProperty(elementLabel,
        null,
        PropertyDefConstants.DEEPINDEX_XREFPATH_PROPNAME,
        IndexObjectPropertyType.String,
        pathName
        );
    }

    /// <summary>
    /// Raised by GetDeepIndexObjectFromEntity when a proxy is seen, cleared by OpenDwgFile, and
    /// read by CloseDwgFile to decide on the proxy report.
    /// </summary>
    private bool m_hasProxyEntities;
    /// <summary>
    /// Name of the xref whose ids are being prefixed. It is only used while useXrefBeingProcessed
    /// is true.
    /// </summary>
    private string xrefBeingProcessed;
    /// <summary>
    /// Handle of that xref's block record. While xref mode is on, GetCommonPropertiesFromEntity
    /// uses it as the parent of each entity.
    /// </summary>
    private string handleOfXrefBeingProcessed;
    /// <summary>
    /// Switch read by getElementId and the parent logic. It is set by beginXrefProcessing and by
    /// the layout walk, and cleared by the callers when they are done.
    /// </summary>
    private bool useXrefBeingProcessed;

    /// <summary>
    /// Static, so the RXClass lookups run once per process for all instances, the first time a
    /// display name or category is needed.
    /// </summary>
    private static bool mbClassTypesInitialized = false;
    /// <summary>
    /// Starts true. Together with Utils.ShareProperties, it decides which branches
    /// GetDeepIndexObjectFromEntity runs.
    /// </summary>
    private static bool mbIsFullPropertyExtraction = true;

    // static class types
    private static RXClass mEntityType;
    /// <summary>
    /// Compared by identity against an object's exact RX class, so a class derived from one of
    /// these matches only its own field or none.
    /// </summary>
    private static RXClass mCurveType;
    private static RXClass mSolid3dType;
    private static RXClass mBlockReferenceType;
    private static RXClass mMInsertBlockType;
    private static RXClass mPolyline2dType;
    private static RXClass mPolyline3dType;
    private static RXClass mPolylineType;
    private static RXClass mArcType;
    private static RXClass mCircleType;
    private static RXClass mEllipseType;
    private static RXClass mLeaderType;
    private static RXClass mMLeaderType;
    private static RXClass mLineType;
    private static RXClass mRayType;
    private static RXClass mSplineType;
    private static RXClass mXlineType;
    private static RXClass mDimensionType;
    private static RXClass mLineAngularDimension2Type;
    private static RXClass mPoint3AngularDimensionType;
    private static RXClass mAlignedDimensionType;
    private static RXClass mDiametricDimensionType;
    private static RXClass mOrdinateDimensionType;
    private static RXClass mRadialDimensionType;
    private static RXClass mRadialDimensionLargeType;
    private static RXClass mRotatedDimensionType;
    private static RXClass mFaceType;
    private static RXClass mFeatureControlFrameType;
    private static RXClass mHatchType;
    private static RXClass mWipeoutType;
    private static RXClass mRasterImageType;
    private static RXClass mMlineType;
    private static RXClass mMTextType;
    private static RXClass mDBPointType;
    private static RXClass mPolyFaceMeshType;
    private static RXClass mPolygonMeshType;
    private static RXClass mSubDMeshType;
    private static RXClass mProxyEntityType;
    private static RXClass mRegionType;
    private static RXClass mShapeType;
    private static RXClass mDBTextType;
    private static RXClass mAttributeReferenceType;
    private static RXClass mAttributeDefinitionType;
    private static RXClass mTraceType;
    private static RXClass mViewportType;
    private static RXClass mTableType;
    private static RXClass mArcDimensionType;
    private static RXClass mSurfaceType;
    private static RXClass mLoftedSurfaceType;
    private static RXClass mSweptSurfaceType;
    private static RXClass mRevolvedSurfaceType;
    private static RXClass mExtrudedSurfaceType;
    private static RXClass mPlaneSurfaceType;
    private static RXClass mHelixType;
    private static RXClass mDwfReferenceType;
    private static RXClass mDgnReferenceType;
    private static RXClass mPdfReferenceType;
    private static RXClass mPointCloudType;
    private static RXClass mLightType;

    /// <summary>
    /// One category node: Parent is the parent category's name, or the model space handle for
    /// top-level nodes, and Count is how many entities were filed under it.
    /// </summary>
    internal class CategoryInfo {
        public string Parent;
        public int Count;
    }

    /// <summary>
    /// Keyed by the last segment of a category path only. A name that appears under two parents
    /// shares one entry and keeps the parent it was first added with.
    /// </summary>
    private Dictionary<string, CategoryInfo> entityCategories;

    /// <summary>
    /// Bit flags that can be combined; for example, 3 asks IndexFile for file properties and the
    /// deep index, and 7 asks for all three passes.
    /// </summary>
    [Flags]
    public enum ACADIndexerOptions {
        None = 0,
        FileProperties = 1,
        DeepIndex = 2,
        FullContents = 4
    }

    /// <summary>
    /// Ids found by Utils.ExtractBorderAndTitleBlocks. AddBorderAndTitleProperties tests membership
    /// here to tag border objects with their layout's name.
    /// </summary>
    private ObjectIdCollection m_BorderObjects;
    private ObjectIdCollection m_TitleBlockObjects;
    /// <summary>
    /// Each element is an ObjectIdCollection whose first id is a title block tag and whose
    /// remaining ids are its values.
    /// </summary>
    private System.Collections.ArrayList m_TitleBlockTagsAndValues;

    private void InitClassTypes() {
        // Fills every static RXClass field, then sets the flag at the end, so the callers' flag
        // check triggers this once.
        mEntityType = RXObject.GetClass(typeof(Entity));
        mCurveType = RXObject.GetClass(typeof(Curve));
        mSolid3dType = RXObject.GetClass(typeof(Solid3d));
        mBlockReferenceType = RXObject.GetClass(typeof(BlockReference));
        mMInsertBlockType = RXObject.GetClass(typeof(MInsertBlock));
        mPolyline2dType = RXObject.GetClass(typeof(Polyline2d));
        mPolyline3dType = RXObject.GetClass(typeof(Polyline3d));
        mPolylineType = RXObject.GetClass(typeof(Polyline));
        mArcType = RXObject.GetClass(typeof(Arc));
        mCircleType = RXObject.GetClass(typeof(Circle));
        mEllipseType = RXObject.GetClass(typeof(Ellipse));
        mLeaderType = RXObject.GetClass(typeof(Leader));
        mMLeaderType = RXObject.GetClass(typeof(MLeader));
        mLineType = RXObject.GetClass(typeof(Line));
        mRayType = RXObject.GetClass(typeof(Ray));
        mSplineType = RXObject.GetClass(typeof(Spline));
        mXlineType = RXObject.GetClass(typeof(Xline));
        mDimensionType = RXObject.GetClass(typeof(Dimension));
        mLineAngularDimension2Type = RXObject.GetClass(typeof(LineAngularDimension2));
        mPoint3AngularDimensionType = RXObject.GetClass(typeof(Point3AngularDimension));
        mAlignedDimensionType = RXObject.GetClass(typeof(AlignedDimension));
        mDiametricDimensionType = RXObject.GetClass(typeof(DiametricDimension));
        mOrdinateDimensionType = RXObject.GetClass(typeof(OrdinateDimension));
        mRadialDimensionType = RXObject.GetClass(typeof(RadialDimension));
        mRadialDimensionLargeType = RXObject.GetClass(typeof(RadialDimensionLarge));
        mRotatedDimensionType = RXObject.GetClass(typeof(RotatedDimension));
        mFaceType = RXObject.GetClass(typeof(Face));
        mFeatureControlFrameType = RXObject.GetClass(typeof(FeatureControlFrame));
        mHatchType = RXObject.GetClass(typeof(Hatch));
        mWipeoutType = RXObject.GetClass(typeof(Wipeout));
        mRasterImageType = RXObject.GetClass(typeof(RasterImage));
        mMlineType = RXObject.GetClass(typeof(Mline));
        mMTextType = RXObject.GetClass(typeof(MText));
        mDBPointType = RXObject.GetClass(typeof(DBPoint));
        mPolyFaceMeshType = RXObject.GetClass(typeof(PolyFaceMesh));
        mPolygonMeshType = RXObject.GetClass(typeof(PolygonMesh));
        mSubDMeshType = RXObject.GetClass(typeof(SubDMesh));
        mProxyEntityType = RXObject.GetClass(typeof(ProxyEntity));
        mRegionType = RXObject.GetClass(typeof(Region));
        mShapeType = RXObject.GetClass(typeof(Shape));
        mDBTextType = RXObject.GetClass(typeof(DBText));
        mAttributeReferenceType = RXObject.GetClass(typeof(AttributeReference));
        mAttributeDefinitionType = RXObject.GetClass(typeof(AttributeDefinition));
        mTraceType = RXObject.GetClass(typeof(Trace));
        mViewportType = RXObject.GetClass(typeof(Viewport));
        mTableType = RXObject.GetClass(typeof(Table));
        mArcDimensionType = RXObject.GetClass(typeof(ArcDimension));
        mSurfaceType = RXObject.GetClass(typeof(Surface));
        mLoftedSurfaceType = RXObject.GetClass(typeof(LoftedSurface));
        mSweptSurfaceType = RXObject.GetClass(typeof(SweptSurface));
        mRevolvedSurfaceType = RXObject.GetClass(typeof(RevolvedSurface));
        mExtrudedSurfaceType = RXObject.GetClass(typeof(ExtrudedSurface));
        mPlaneSurfaceType = RXObject.GetClass(typeof(PlaneSurface));
        mHelixType = RXObject.GetClass(typeof(Helix));
        mDwfReferenceType = RXObject.GetClass(typeof(DwfReference));
        mDgnReferenceType = RXObject.GetClass(typeof(DgnReference));
        mPdfReferenceType = RXObject.GetClass(typeof(PdfReference));
        mPointCloudType = RXObject.GetClass(typeof(PointCloud));
        mLightType = RXObject.GetClass(typeof(Light));

        mbClassTypesInitialized = true;
    }

    /// <summary>
    /// Produces "Name [label]". For example, a circle with handle 1B outside xref mode gives
    /// "Circle [1B]", while an unnamed custom class gives its DXF name. The label part is what
    /// keeps keys in the sorted buffer distinct.
    /// </summary>
    private string classTypeToDisplayName(DBObject obj, Transaction trans) {
        if (!mbClassTypesInitialized)
            InitClassTypes();

        RXClass objClassType = obj.GetRXClass();
        // A name from Utils wins. The class table below is used only when that name is null or
        // empty.
        string strDisplayName = Utils.GetObjectName(obj);
        string strIdHandle;

        // STEP 1: GET THE OBJECT NAME
        // If none exists, resort to the logic to get to the name

        if (String.IsNullOrEmpty(strDisplayName)) {
            // Exact class matches in order. Both angular dimension classes share the label
            // "Angular", and the three polyline classes share "Polyline".
            if (objClassType == mEntityType) {
                strDisplayName = "Entity";
            } else if (objClassType == mCurveType) {
                strDisplayName = "Curve";
            } else if (objClassType == mSolid3dType) {
                strDisplayName = "Solid";
            } else if (objClassType == mBlockReferenceType) {
                BlockReference blkRef = obj as BlockReference;
                strDisplayName = Utils.GetBlockName(blkRef);
            } else if (objClassType == mMInsertBlockType) {
                strDisplayName = "MInsert Block";
            } else if (objClassType == mPolyline2dType || objClassType == mPolyline3dType || objClassType == mPolylineType) {
                strDisplayName = "Polyline";
            } else if (objClassType == mArcType) {
                strDisplayName = "Arc";
            } else if (objClassType == mCircleType) {
                strDisplayName = "Circle";
            } else if (objClassType == mEllipseType) {
                strDisplayName = "Ellipse";
            } else if (objClassType == mLeaderType) {
                strDisplayName = "Leader";
            } else if (objClassType == mMLeaderType) {
                strDisplayName = "Multi-leader";
            } else if (objClassType == mLineType) {
                strDisplayName = "Line";
            } else if (objClassType == mRayType) {
                strDisplayName = "Ray";
            } else if (objClassType == mSplineType) {
                strDisplayName = "Spline";
            } else if (objClassType == mXlineType) {
                strDisplayName = "Xline";
            } else if (objClassType == mDimensionType) {
                strDisplayName = "Dimension";
            } else if (objClassType == mLineAngularDimension2Type) {
                strDisplayName = "Angular";
            } else if (objClassType == mPoint3AngularDimensionType) {
                strDisplayName = "Angular";
            } else if (objClassType == mAlignedDimensionType) {
                strDisplayName = "Aligned";
            } else if (objClassType == mDiametricDimensionType) {
                strDisplayName = "Diameter";
            } else if (objClassType == mOrdinateDimensionType) {
                strDisplayName = "Ordinate";
            } else if (objClassType == mRadialDimensionType) {
                strDisplayName = "Radial";
            } else if (objClassType == mRadialDimensionLargeType) {
                strDisplayName = "Jogged";
            } else if (objClassType == mRotatedDimensionType) {
                strDisplayName = "Linear";
            } else if (objClassType == mFaceType) {
                strDisplayName = "3D Face";
            } else if (objClassType == mFeatureControlFrameType) {
                strDisplayName = "Tolerance";
            } else if (objClassType == mHatchType) {
                Hatch hatch = obj as Hatch;

                // A gradient shows its gradient name, a solid fill shows "Solid", and any other
                // hatch shows its pattern name.
                if (hatch.IsGradient == true)
                    strDisplayName = hatch.GradientName;
                else if (hatch.IsSolidFill == true)
                    strDisplayName = "Solid";
                else
                    strDisplayName = hatch.PatternName;
            } else if (objClassType == mWipeoutType) {
                strDisplayName = "Wipeout";
            } else if (objClassType == mRasterImageType) {
                strDisplayName = "Image";
            } else if (objClassType == mMlineType) {
                strDisplayName = "MLine";
            } else if (objClassType == mMTextType) {
                strDisplayName = "MText";
            } else if (objClassType == mDBPointType) {
                strDisplayName = "Point";
            } else if (objClassType == mPolyFaceMeshType) {
                strDisplayName = "Polyface Mesh";
            } else if (objClassType == mPolygonMeshType) {
                strDisplayName = "Polygon Mesh";
            } else if (objClassType == mSubDMeshType) {
                strDisplayName = "Mesh";
            } else if (objClassType == mRegionType) {
                strDisplayName = "Region";
            } else if (objClassType == mShapeType) {
                strDisplayName = "Shape";
            } else if (objClassType == mDBTextType) {
                strDisplayName = "Text";
            } else if (objClassType == mAttributeReferenceType) {
                strDisplayName = "Attribute";
            } else if (objClassType == mAttributeDefinitionType) {
                strDisplayName = "Attribute Definition";
            } else if (objClassType == mTraceType) {
                strDisplayName = "Trace";
            } else if (objClassType == mViewportType) {
                strDisplayName = "Viewport";
            } else if (objClassType == mTableType) {
                strDisplayName = "Table";
            } else if (objClassType == mArcDimensionType) {
                strDisplayName = "Arc Length";
            } else if (objClassType == mSurfaceType || objClassType == mLoftedSurfaceType || objClassType == mSweptSurfaceType
                       || objClassType == mRevolvedSurfaceType || objClassType == mExtrudedSurfaceType || objClassType == mPlaneSurfaceType) {
                strDisplayName = "Surface";
            } else if (objClassType == mHelixType) {
                strDisplayName = "Helix";
            } else if (objClassType == mDwfReferenceType || objClassType == mDgnReferenceType || objClassType == mPdfReferenceType) {
                // The three underlay reference classes show the underlay's own name.
                UnderlayReference underlay = obj as UnderlayReference;
                strDisplayName = underlay.Name;
            } else if (objClassType == mPointCloudType) {
                strDisplayName = "Point Cloud";
            } else if (objClassType == mLightType) {
                Light theLight = obj as Light;

                // Each known light type gets a short label, and any other type falls back to
                // "Light".
                if (theLight.LightType == DrawableType.SpotLight)
                    strDisplayName = "Spot";
                else if (theLight.LightType == DrawableType.PointLight)
                    strDisplayName = "Point";
                else if (theLight.LightType == DrawableType.DistantLight)
                    strDisplayName = "Distant";
                else if (theLight.LightType == DrawableType.AmbientLight)
                    strDisplayName = "Ambient";
                else if (theLight.LightType == DrawableType.WebLight)
                    strDisplayName = "Web";
                else
                    strDisplayName = "Light";
            } else {
                // Any class not listed uses its DXF name. Proxies instead show the DXF name of the
                // class they stand for, followed by " (Proxy)".
                strDisplayName = objClassType.DxfName;

                if (obj.GetType() == typeof(ProxyEntity)) {
                    ProxyEntity pe = obj as ProxyEntity;

                    if (pe != null) {
                        strDisplayName = pe.OriginalDxfName;
                        strDisplayName += " (Proxy)";
                    }
                } else if (obj.GetType() == typeof(ProxyObject)) {
                    ProxyObject po = obj as ProxyObject;

                    if (po != null) {
                        strDisplayName = po.OriginalDxfName;
                        strDisplayName += " (Proxy)";
                    }
                }
            }
        }

        // STEP 2: CONVERT THE NAME INTO A UNIQUE ID REPRESENTING THE DWG DB
        // USE THIS TO LINK IT TO A DWG DB THROUGH THE INDEXING ENGINE.

        strIdHandle = getElementId(obj.Handle);

        // STEP 3: RETURN BACK THE STRING WITH THE DB SYMB TABLE UNIQUE ID
        return strDisplayName + " [" + strIdHandle + "]";
    }

    private List<IndexObjectProperty> DeepIndexFile(Database db, Transaction
        transaction, ref List<Exception> raisederrors) {
        // Collects deep-index records in a fixed order: named dictionaries, the raster image
        // dictionary, symbol tables, the named object dictionary tree, constraints, then block
        // table records. Each reader receives GetUsageProperty, so every record's usage flag comes
        // from the same purge set.
        List<IndexObjectProperty> propertyList = new List<IndexObjectProperty>();
        List<IndexObjectProperty> xrefList = new List<IndexObjectProperty>();

        ///////////////////////////////////////////////////////////////////////
        // First, extract references to header objects, which are
        // not contained in the block table collection.

        // Extract the dictionary top node and succumb to its
        // abilities to readily extract deep information

        propertyList.AddRange(
        new LayoutDictionaryReader().Read(
        transaction,
        db.LayoutDictionaryId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(
        new MLeaderStyleDictionaryReader().Read(
        transaction,
        db.MLeaderStyleDictionaryId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(
        new TableStyleDictionaryReader().Read(
        transaction,
        db.TableStyleDictionaryId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(
        new MaterialDictionaryReader().Read(
        transaction,
        db.MaterialDictionaryId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(new PlotSettingsDictionaryReader().Read(
        transaction, db.PlotSettingsDictionaryId,
        GetUsageProperty
        )
        );

        // The raster image dictionary is read only when a service is registered under ISM_SERVICE.
        if (SystemObjects.ServiceDictionary.Contains(ISM_SERVICE)) {
            propertyList.AddRange(
            new RasterImageDictionaryReader().Read(
            transaction,
            RasterImageDef.GetImageDictionary(db),
            GetUsageProperty
            )
            );
        }

        propertyList.AddRange(new DimStyleTableRecordReader().Read(
        transaction, db.DimStyleTableId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(
        new LayerTableRecordReader().Read(
        transaction, db.LayerTableId,
        GetUsageProperty
        )
        ); // Includes Layer states, if dependent on a Layer

        propertyList.AddRange(new LinetypeTableRecordReader().Read(
        transaction, db.LinetypeTableId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(
        new TextStyleTableRecordReader().Read(
        transaction, db.TextStyleTableId,
        GetUsageProperty
        )
        );

        // The viewport table and the view table are both read with ViewTableRecordReader, one
        // after the other.
        propertyList.AddRange(
        new ViewTableRecordReader().Read(
        transaction, db.ViewportTableId,
        GetUsageProperty
        )
        );

        propertyList.AddRange(
        new ViewTableRecordReader().Read(
        transaction, db.ViewTableId,
        GetUsageProperty
        )
        );

        // Walks the named object dictionary recursively. Per-entry errors go into raisederrors, so
        // one bad entry does not stop the walk.
        propertyList.AddRange(
        ExtractNamedObjectDictionary(db, transaction, ref raisederrors)
        );
        propertyList.AddRange(
        ExtractConstraints(db, transaction, ref raisederrors)
        );

        ///////////////////////////////////////////////////////////////////////
        // Add to the list of block table records

        propertyList.AddRange(
        ExtractBlockTableRecords(db, transaction, ref raisederrors)
        );

        // Add the Autocad entity properties. Sort them by parent node.
        // Will help subsequent editing scenarios a lot

        // Add the category properties as well. This way, we will have
        // the backlink support that we need for any edits.

        GC.Collect();
        return propertyList;
    }

    private List<IndexObjectProperty> GetDeepIndexObjectsFromAssocNetwork(
        AssocNetwork an, Transaction transaction) {
        // Flattens an associative network. Variables give name and expression records, nested
        // networks are walked recursively, and other action types are skipped.
        List<IndexObjectProperty> propList = new List<IndexObjectProperty>();

        ObjectIdCollection idCollection = an.GetActions;

        foreach (ObjectId oId in idCollection) {
            AssocAction action =
                (AssocAction)transaction.GetObject(oId, OpenMode.ForRead);

            if (action != null) {
                // AssocVariable is tested first. The nested-network branch recurses with the same
                // transaction, so depth follows the network nesting.
                if (action is AssocVariable) {
                    AssocVariable variable = action as AssocVariable;

                    if (variable != null) {
                        propList.AddRange(
                        GetPropertiesFromAssocVariable(variable, transaction)
                        );
                    }
                } else if (action is AssocNetwork) {
                    propList.AddRange(GetDeepIndexObjectsFromAssocNetwork(
                    action as AssocNetwork, transaction)
                    );
                }
            }
        }

        return propList;
    }

    private List<IndexObjectProperty> GetPropertiesFromAssocVariable(AssocVariable av,
        Transaction transaction) {
        List<IndexObjectProperty> propList = new List<IndexObjectProperty>();

        // Uses the bare handle, with no xref prefix and no usage flag, unlike the other object
        // paths.
        string sElementId = av.ObjectId.Handle.ToString();

        propList.Add(GetSubClassNameProp(sElementId,
        av.GetRXClass().Name));
        propList.Add(GetHandleProperty(sElementId));
        // The name record joins both parts, so a variable d1 with expression "2*d2" is stored as
        // "d1=2*d2". Name and expression are also written as separate records below.
        propList.Add(new IndexObjectProperty(sElementId,
        Extractor.NAME_MONIKER,
        PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
        IndexObjectPropertyType.String,
        av.Name + "=" + av.Expression
        )
        );
        propList.Add(new IndexObjectProperty(sElementId,
        null,
        PropertyDefConstants.DEEPINDEX_ASSOCVARIABLEEXPR_PROPNAME,
        IndexObjectPropertyType.String,
        av.Expression
        )
        );
        propList.Add(new IndexObjectProperty(sElementId,
        null,
        PropertyDefConstants.DEEPINDEX_ASSOCVARIABLENAME_PROPNAME,
        IndexObjectPropertyType.String,
        av.Name
        )
        );

        return propList;
    }

    private List<IndexObjectProperty> ExtractNamedObjectDictionary(
        Database db, Transaction transaction,
        ref List<Exception> raisederrors) {
        // The root of the recursive walk. GetDeepIndexObjectsFromDictionary recognizes this id to
        // route underlay and point cloud entries.
        DBDictionary dict =
            transaction.GetObject(db.NamedObjectsDictionaryId,
            OpenMode.ForRead) as DBDictionary;

        return GetDeepIndexObjectsFromDictionary(db, transaction, dict,
            ref raisederrors);
    }

    private List<IndexObjectProperty> ExtractConstraints(
        Database db, Transaction transaction,
        ref List<Exception> raisederrors) {
        List<IndexObjectProperty> returnList = new List<IndexObjectProperty>();

        // False asks for the existing network without creating one, so a drawing without
        // constraints gives a null id and an empty result.
        ObjectId anoId = AssocNetwork.GetInstanceFromDatabase(
            db, false, "ACAD_ASSOCNETWORK");

        if (!anoId.IsNull) {
            // Constraints are present - get the network and start figuring out
            // what is going on.

            AssocNetwork an = transaction.GetObject(anoId, OpenMode.ForRead)
                              as AssocNetwork;

            if (an != null)
                returnList.AddRange(
                GetDeepIndexObjectsFromAssocNetwork(an, transaction)
                );
        }

        return returnList;
    }

    private List<IndexObjectProperty> ExtractBlockTableRecords(
        Database db, Transaction transaction,
        ref List<Exception> raisederrors) {
        // Walks every block table record and collects per-record errors without stopping. It then
        // appends the sorted entity buffer and the category nodes.
        List<IndexObjectProperty> returnList = new List<IndexObjectProperty>();

        // Each walk starts with no entities and no categories, so an earlier walk adds nothing.
        entityProperties = null;
        // Both are reset because the buffer and the category counts are filled during the walk
        // below and must not include an earlier file.
        entityCategories = null;

        // Enumerate block table records
        using (BlockTable bt =
                   (BlockTable)transaction.GetObject(db.BlockTableId, OpenMode.ForRead)) {
            using (BlockTableRecord modelSpaceBTR =
                       (BlockTableRecord)transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead)) {
                // The category tree is rooted at the model space handle and registered before any
                // entity is walked, so counting can increment existing nodes.
                addEntityCategories(modelSpaceBTR.Handle.ToString());
            }

            foreach (ObjectId objType in bt) {
                try {
                    using (BlockTableRecord typeBTR = transaction.GetObject(objType,
                               OpenMode.ForRead) as BlockTableRecord) {
                        returnList.AddRange(
                        GetDeepIndexObjectsFromBlockTableRecord(db, transaction,
                        typeBTR, ref raisederrors)
                        );
                    }
                } catch (System.Exception e) {
                    if (!Utility.IgnoreException(e)) {
                        raisederrors.Add(e);
                    }
                }
            }
        }

        // The sorted entities come after the per-record output. Category nodes come last because
        // their counts exist only after every record has been walked.
        addSortedEntityProperties(returnList);
        addCategoryProperties(returnList);
        return returnList;
    }

    private List<IndexObjectProperty> GetDeepIndexObjectsFromDictionary(
        Database db, Transaction transaction,
        DBDictionary dict, ref List<Exception> raisederrors) {
        List<IndexObjectProperty> deepIndexList =
            new List<IndexObjectProperty>();

        // Dictionary keys under which the DGN, DWF and PDF underlay definitions are stored. They
        // are checked only in the named object dictionary itself.
        string[] underlayKeys = {
                                    UnderlayDefinition.GetDictionaryKey(typeof(DgnDefinition)),
                                    UnderlayDefinition.GetDictionaryKey(typeof(DwfDefinition)),
                                    UnderlayDefinition.GetDictionaryKey(typeof(PdfDefinition))
                                };

        string pointCloudPersistence = "ACAD_POINTCLOUD_EX_DICT";

        foreach (DBDictionaryEntry entry in dict) {
            // Don't do DeepCloneObjects - that can kill performance

            ObjectId objectId = entry.Value;
            string subKey = entry.Key;

            // Entries with a null id are skipped without opening anything.
            if (objectId.IsNull == false) {
                // Only the top-level named object dictionary routes these keys. In recursive calls
                // dict is a sub-dictionary, so every entry takes the generic branch.
                if (
                    db.NamedObjectsDictionaryId == dict.ObjectId &&
                    underlayKeys.Contains(subKey)
                )
                    deepIndexList.AddRange(
                    new UnderlayDictionaryReader().Read(transaction,
                    objectId, GetUsageProperty
                    )
                    );
                // DWF/DGN/PDF underlays
                else if (
                    db.NamedObjectsDictionaryId == dict.ObjectId &&
                    subKey == pointCloudPersistence
                ) {
                    try {
                        using (DBObject dbobj = transaction.GetObject(objectId,
                                   OpenMode.ForRead)) {
                            deepIndexList.AddRange(
                            Utils.PointCloudDictionaryReader(dbobj)
                            );
                        }
                    } catch (System.Exception e) {
                        if (!Utility.IgnoreException(e)) {
                            raisederrors.Add(e);
                        }
                    }
                }
                // Point clouds
                else {
                    // Can't blanket-suppress all exceptions, or else
                    // Datums are not indexed
                    try {
                        // Generic entries are opened one at a time. Any exception stops only this
                        // entry, so later entries such as datums are still indexed.
                        using (DBObject dbobj = transaction.GetObject(objectId,
                                   OpenMode.ForRead)) {
                            IndexExtractPE extractPE =
                                IndexExtractPE.GetExtractPE(dbobj);

                            // Objects with an extract PE get identity and usage records, followed
                            // by the PE's own records keyed by the bare handle.
                            if (extractPE != null) {
                                deepIndexList.AddRange(
                                GetCommonPropertiesFromObject(db, transaction,
                                dbobj, true)
                                );

                                // These extracts are the Datum extractors.
                                string sElementId = dbobj.Handle.ToString();
                                deepIndexList.AddRange(
                                extractPE.ExtractIndexData(dbobj, sElementId)
                                );
                            }

                            // The check for the database wrapper is because some dictionaries end
                            // up in the ExtractIndexData, and that returns the dictionary references.
                            // We want to get into the sub-dictionaries directly and recursively.
                            if (dbobj is DBDictionary) {
                                // Sub-dictionaries are walked whether or not a PE handled them, so
                                // nested entries are reached directly.
                                DBDictionary subdict =
                                    dbobj as DBDictionary;

                                deepIndexList.AddRange(
                                GetDeepIndexObjectsFromDictionary(db, transaction,
                                subdict, ref raisederrors)
                                );
                            }
                        }
                    } catch (System.Exception e) {
                        if (!Utility.IgnoreException(e)) {
                            raisederrors.Add(e);
                        }
                    }
                }
            }
        }

        return deepIndexList;
    }

    private string getEntityCategoryIdString(Entity ent, Transaction trans) {
        // A path from Utils wins. The class table below runs only when that path is null or empty.
        // Segments are separated by a backslash, as in "Hatches\Gradient".
        string categoryIdString = Utils.GetObjectCategoryPath(ent);

        if (!String.IsNullOrEmpty(categoryIdString))
            return categoryIdString;

        if (!mbClassTypesInitialized)
            InitClassTypes();

        RXClass entClass = ent.GetRXClass();

        // Entity types
        if (entClass == mSolid3dType) {
            Solid3d solid = ent as Solid3d;
            string s3DType = Utils.GetSolid3DTypeString(solid);
            categoryIdString = "3D Solids\\" + s3DType;
        } else if (entClass == mBlockReferenceType) {
            BlockReference br = ent as BlockReference;
            BlockTableRecord blkDef =
                trans.GetObject(br.BlockTableRecord, OpenMode.ForRead) as
                BlockTableRecord;

            // Block references are split by their definition: local blocks go to "Blocks", xref
            // attachments go to "External References\DWG".
            if (blkDef.XrefStatus == XrefStatus.NotAnXref) {
                categoryIdString = "Blocks";
            } else {
                categoryIdString = "External References\\DWG";
            }
        } else if (entClass == mWipeoutType) {
            categoryIdString = "Wipeouts";
        } else if (entClass == mRasterImageType) {
            categoryIdString = "External References\\Image";
        }
        // Underlays have no APIs to Categories.
        else if (entClass == mDwfReferenceType) {
            categoryIdString = "External References\\DWF";
        } else if (entClass == mDgnReferenceType) {
            categoryIdString = "External References\\DGN";
        } else if (entClass == mPdfReferenceType) {
            categoryIdString = "External References\\PDF";
        } else if (entClass == mPointCloudType) {
            categoryIdString = "External References\\Point Cloud";
        } else if (entClass == mArcType) {
            categoryIdString = "Arcs";
        } else if (entClass == mCircleType) {
            categoryIdString = "Circles";
        } else if (entClass == mLineType) {
            categoryIdString = "Lines";
        } else if (entClass == mPolylineType) {
            categoryIdString = "Polylines";
        } else if (entClass == mPolyline2dType) {
            categoryIdString = "2D Polylines";
        } else if (entClass == mPolyline3dType) {
            categoryIdString = "3D Polylines";
        } else if (entClass == mRayType) {
            categoryIdString = "Rays";
        } else if (entClass == mSplineType) {
            categoryIdString = "Splines";
        } else if (entClass == mXlineType) {
            categoryIdString = "Xlines";
        } else if (entClass == mDBTextType || entClass == mMTextType) {
            // Single-line and multi-line text are both filed under "MText".
            categoryIdString = "MText";
        } else if (entClass == mAttributeDefinitionType) {
            // Category note: AttributeDefinition not treated as an Attribute by AutoCAD
            categoryIdString = "Attribute Definitions";
        } else if (entClass == mTableType) {
            categoryIdString = "Tables";
        } else if (entClass == mHatchType) {
            Hatch hatch = ent as Hatch;
            // Checked in order: a gradient wins over solid fill, which wins over a user-defined
            // pattern; anything else is "Pattern".
            if (hatch.IsGradient) {
                categoryIdString = "Hatches\\Gradient";
            } else if (hatch.IsSolidFill) {
                categoryIdString = "Hatches\\Solid";
            } else if (hatch.PatternType == HatchPatternType.UserDefined) {
                categoryIdString = "Hatches\\User Defined";
            } else {
                categoryIdString = "Hatches\\Pattern";
            }
        } else if (entClass == mPolyFaceMeshType || entClass == mPolygonMeshType || entClass == mSubDMeshType) {
            categoryIdString = "Meshes";
        } else if (entClass == mHelixType) {
            categoryIdString = "Helixes";
        } else if (entClass == mEllipseType) {
            categoryIdString = "Ellipses";
        } else if (entClass == mRegionType) {
            categoryIdString = "Regions";
        } else if (entClass == mLoftedSurfaceType) {
            categoryIdString = "Surfaces\\Lofted";
        } else if (entClass == mSweptSurfaceType) {
            categoryIdString = "Surfaces\\Swept";
        } else if (entClass == mRevolvedSurfaceType) {
            categoryIdString = "Surfaces\\Revolved";
        } else if (entClass == mExtrudedSurfaceType) {
            categoryIdString = "Surfaces\\Extruded";
        } else if (entClass == mPlaneSurfaceType) {
            categoryIdString = "Surfaces\\Planar";
        } else if (entClass == mSurfaceType) {
            categoryIdString = "Surfaces\\Surface";
        } else if (entClass == mHelixType) {
            categoryIdString = "Helix";
        } else if (entClass == mLineAngularDimension2Type) {
            categoryIdString = "Dimensions\\Angular";
        } else if (entClass == mPoint3AngularDimensionType) {
            categoryIdString = "Dimensions\\Angular";
        } else if (entClass == mAlignedDimensionType) {
            categoryIdString = "Dimensions\\Aligned";
        } else if (entClass == mDiametricDimensionType) {
            categoryIdString = "Dimensions\\Diameter";
        } else if (entClass == mOrdinateDimensionType) {
            categoryIdString = "Dimensions\\Ordinate";
        } else if (entClass == mRadialDimensionType) {
            categoryIdString = "Dimensions\\Radial";
        } else if (entClass == mRadialDimensionLargeType) {
            categoryIdString = "Dimensions\\Jogged";
        } else if (entClass == mRotatedDimensionType) {
            categoryIdString = "Dimensions\\Linear";
        } else if (entClass == mArcDimensionType) {
            categoryIdString = "Dimensions\\Arc Length";
        } else if (entClass == mDimensionType) {
            // Category note: Dimensions not treated as Entities by AutoCAD
            categoryIdString = "Dimensions";
        } else if (entClass == mLeaderType || entClass == mMLeaderType) {
            categoryIdString = "Leaders";
        } else if (entClass == mLightType) {
            // AutoCAD no longer has a Lights category
            categoryIdString = "Lights";
        }
        // AEC entities.
        else if (Utils.IsAECEntity(entClass, "Wall")) {
            // The AEC checks run in the listed order and the first match wins. The generic AEC
            // check comes after all named kinds, and "Other Entities" catches everything left.
            categoryIdString = "AEC Entities\\Walls";
        } else if (Utils.IsAECEntity(entClass, "Door")) {
            categoryIdString = "AEC Entities\\Doors";
        } else if (Utils.IsAECEntity(entClass, "Window")) {
            categoryIdString = "AEC Entities\\Windows";
        } else if (Utils.IsAECEntity(entClass, "MvBlockRef")) {
            categoryIdString = "AEC Entities\\Multi-view Blocks";
        } else if (Utils.IsAECEntity(entClass, "Railing")) {
            categoryIdString = "AEC Entities\\Railings";
        } else if (Utils.IsAECEntity(entClass, "Slab")) {
            categoryIdString = "AEC Entities\\Slabs";
        } else if (Utils.IsAECEntity(entClass, "RoofSlab")) {
            categoryIdString = "AEC Entities\\Roof Slabs";
        } else if (Utils.IsAECEntity(entClass, "Roof")) {
            categoryIdString = "AEC Entities\\Roofs";
        } else if (Utils.IsAECEntity(entClass, "Space")) {
            categoryIdString = "AEC Entities\\Spaces";
        } else if (Utils.IsAECEntity(entClass, "Stair")) {
            categoryIdString = "AEC Entities\\Stairs";
        } else if (Utils.IsAECEntity(entClass, "CurtainWallLayout")) {
            categoryIdString = "AEC Entities\\Curtain Walls";
        } else if (Utils.IsAECEntity(entClass, "MassGroup")) {
            categoryIdString = "AEC Entities\\Mass Groups";
        } else if (Utils.IsAECEntity(entClass, "Polygon")) {
            categoryIdString = "AEC Entities\\Polygons";
        }
        // Everything else goes into "Other Entities"
        else if (Utils.IsAECEntity(entClass)) {
            categoryIdString = "AEC Entities\\Other AEC Entities";
        } else {
            categoryIdString = "Other Entities";
        }

        return categoryIdString;
    }

    private void addCategoryProperties(List<IndexObjectProperty> properties) {
        // Emits one node per category that received at least one entity, plus a child link on its
        // parent and a parent link on itself, so only used categories appear in the index.
        foreach (KeyValuePair<string, CategoryInfo> catInfo in entityCategories) {
            List<IndexObjectProperty> categoryElement = new
            List<IndexObjectProperty>();

            string sElementId = catInfo.Key;
            string sParentId = catInfo.Value.Parent;
            int count = catInfo.Value.Count;

            if (count > 0) {
                // For example, "Gradient" with Count 3 is shown as "Gradient (3)". The bare
                // category name serves as both its label and its subclass name.
                string displayName = sElementId + " (" + count.ToString() + ")";

                categoryElement.Add(GetHandleProperty(sElementId));
                categoryElement.Add(GetSubClassNameProp(sElementId, sElementId));
                categoryElement.Add(GetSubClassDisplayNameProp(sElementId,
                displayName));

                properties.AddRange(categoryElement);
                // The parent is either the model space handle for top-level categories or another
                // category's name, matching the labels the category nodes themselves use.
                properties.Add(GetChildProperty(sParentId, sElementId));
                properties.Add(GetParentProperty(sElementId, sParentId));
            }
        }
    }

    private void addEntityCategories(string strModelSpace) {
        // Registers the full category tree with zero counts and fixed parents. Because
        // addCategoryReference keeps an existing entry's parent, later path walks cannot move a
        // category under a different parent.
        if (entityCategories == null)
            entityCategories = new Dictionary<string, CategoryInfo>();

        // Entity types
        addCategoryReference("AEC Entities", strModelSpace, false);

        addCategoryReference("Doors", "AEC Entities", false);

        addCategoryReference("Curtain Walls", "AEC Entities", false);

        addCategoryReference("Mass Groups", "AEC Entities", false);

        addCategoryReference("Multi-view Blocks", "AEC Entities", false);

        addCategoryReference("Polygons", "AEC Entities", false);

        addCategoryReference("Railings", "AEC Entities", false);

        addCategoryReference("Roofs", "AEC Entities", false);

        addCategoryReference("Roof Slabs", "AEC Entities", false);

        addCategoryReference("Slabs", "AEC Entities", false);

        addCategoryReference("Spaces", "AEC Entities", false);

        addCategoryReference("Stairs", "AEC Entities", false);

        addCategoryReference("Walls", "AEC Entities", false);

        addCategoryReference("Windows", "AEC Entities", false);

        addCategoryReference("Other AEC Entities", "AEC Entities", false);

        addCategoryReference("External References", strModelSpace, false);

        addCategoryReference("DWG", "External References", false);

        addCategoryReference("Image", "External References", false);

        addCategoryReference("DWF", "External References", false);

        addCategoryReference("DGN", "External References", false);

        addCategoryReference("PDF", "External References", false);

        addCategoryReference("Point Cloud", "External References", false);

        addCategoryReference("Blocks", strModelSpace, false);

        addCategoryReference("3D Solids", strModelSpace, false);

        addCategoryReference("Box", "3D Solids", false);

        addCategoryReference("Cone", "3D Solids", false);

        addCategoryReference("Cylinder", "3D Solids", false);

        addCategoryReference("Extrusion", "3D Solids", false);

        addCategoryReference("Pyramid", "3D Solids", false);

        addCategoryReference("Sphere", "3D Solids", false);

        addCategoryReference("Sweep", "3D Solids", false);

        addCategoryReference("Torus", "3D Solids", false);

        addCategoryReference("Wedge", "3D Solids", false);

        addCategoryReference("3D Solid", "3D Solids", false);


        addCategoryReference("Surfaces", strModelSpace, false);

        addCategoryReference("Extruded", "Surfaces", false);

        addCategoryReference("Lofted", "Surfaces", false);

        addCategoryReference("Planar", "Surfaces", false);

        addCategoryReference("Revolved", "Surfaces", false);

        addCategoryReference("Swept", "Surfaces", false);

        addCategoryReference("Surface", "Surfaces", false);


        addCategoryReference("Meshes", strModelSpace, false);

        addCategoryReference("Regions", strModelSpace, false);

        addCategoryReference("Hatches", strModelSpace, false);

        addCategoryReference("Pattern", "Hatches", false);

        addCategoryReference("Solid", "Hatches", false);

        addCategoryReference("Gradient", "Hatches", false);

        addCategoryReference("User Defined", "Hatches", false);

        addCategoryReference("Lights", strModelSpace, false);

        addCategoryReference("MText", strModelSpace, false);


        addCategoryReference("Dimensions", strModelSpace, false);

        addCategoryReference("Linear", "Dimensions", false);

        addCategoryReference("Aligned", "Dimensions", false);

        addCategoryReference("Angular", "Dimensions", false);

        addCategoryReference("Arc Length", "Dimensions", false);

        addCategoryReference("Radial", "Dimensions", false);

        addCategoryReference("Diameter", "Dimensions", false);

        addCategoryReference("Jogged", "Dimensions", false);

        addCategoryReference("Ordinate", "Dimensions", false);

        addCategoryReference("Leaders", strModelSpace, false);

        addCategoryReference("Tables", strModelSpace, false);

        addCategoryReference("Attribute Definitions", strModelSpace, false);

        addCategoryReference("Lines", strModelSpace, false);

        addCategoryReference("Polylines", strModelSpace, false);

        addCategoryReference("2D Polylines", strModelSpace, false);

        addCategoryReference("3D Polylines", strModelSpace, false);

        addCategoryReference("Helixes", strModelSpace, false);

        addCategoryReference("Circles", strModelSpace, false);

        addCategoryReference("Arcs", strModelSpace, false);

        addCategoryReference("Ellipses", strModelSpace, false);

        addCategoryReference("Splines", strModelSpace, false);

        addCategoryReference("Xlines", strModelSpace, false);

        addCategoryReference("Rays", strModelSpace, false);

        addCategoryReference("Wipeouts", strModelSpace, false);

        addCategoryReference("Other Entities", strModelSpace, false);
    }

    private void addCategoryReference(string strCategory, string strParent, bool
        bCountIt) {
        // A new category starts with Count 1 when counted and 0 otherwise. An existing one keeps
        // its parent and is only incremented when counted.
        if (!entityCategories.ContainsKey(strCategory)) {
            CategoryInfo catInfo = new CategoryInfo();

            catInfo.Parent = strParent;

            if (bCountIt == true)
                catInfo.Count = 1;
            else
                catInfo.Count = 0;

            entityCategories.Add(strCategory, catInfo);
        } else {
            // Already exists - increase its count if we are supposed to

            if (bCountIt == true)
                entityCategories[strCategory].Count++;
        }
    }

    private string getEntityCategory(Entity ent, string
        strParentBTRHandle, Transaction trans, bool bCountIt) {
        // Walks the path from the root. For example, "Hatches\Gradient" under model space handle
        // 1F counts "Hatches" with parent "1F" and "Gradient" with parent "Hatches", then returns
        // "Gradient".
        string strMyParentHandle = strParentBTRHandle;

        string strCategory = getEntityCategoryIdString(ent, trans);

        // Add each one returned (which is an ordered tree path).
        int loc = strCategory.IndexOf('\\');

        // Each loop takes the segment before the next backslash and makes it the parent of the
        // following segment.
        while (loc != -1) {
            string category = strCategory.Substring(0, loc);
            strCategory = strCategory.Substring(loc + 1);

            addCategoryReference(category, strMyParentHandle, bCountIt);

            strMyParentHandle = category;

            loc = strCategory.IndexOf('\\');
        }

        // The last segment is registered and returned. Callers use it as the entity's parent
        // label.
        addCategoryReference(strCategory, strMyParentHandle, bCountIt);
        return strCategory;
    }

    private List<IndexObjectProperty> GetFileProperties(string fileName, Database
        db, ref List<Exception> raisederrors) {
        // Builds the file-level records. The first four are keyed by fileName and use FileInfo for
        // name and size. The rest are keyed by db.Filename: summary info, header values,
        // geolocation, custom properties and the DWG version.
        List<IndexObjectProperty> retProperties = new List<IndexObjectProperty>();
        // A separate read-only transaction, aborted at the end, used to open the dimension arrow
        // blocks.
        Transaction transaction = db.TransactionManager.StartTransaction();
        // FileInfo reads the file on disk. Length throws FileNotFoundException if the file is
        // missing, and IndexFile's outer catch then records a failure.
        FileInfo fileInfo = new FileInfo(fileName);

        // DWG propertyValues
        retProperties.Add(
        new IndexObjectProperty(fileName,
        Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
        PropertyDefConstants.PROPERTYPROVIDER_NAME_PROPNAME,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Name,
        IndexObjectPropertyType.String,
        fileInfo.Name)
        );
        retProperties.Add(
        new IndexObjectProperty(fileName,
        Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
        PropertyDefConstants.PROPERTYPROVIDER_CREATEDATE_PROPNAME,
        PropertyDefConstants.PROPERTYDATATYPE_DATETIME
        ),
        Resources.PropertyDisplayName_DateCreated,
        IndexObjectPropertyType.DateTime,
        db.Tdcreate)
        );
        retProperties.Add(
        new IndexObjectProperty(fileName,
        Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
        PropertyDefConstants.PROPERTYPROVIDER_FILESIZE_PROPNAME,
        PropertyDefConstants.PROPERTYDATATYPE_INT
        ),
        Resources.PropertyDisplayName_FileSize,
        IndexObjectPropertyType.Int64,
        fileInfo.Length)
        );
        retProperties.Add(
        new IndexObjectProperty(fileName,
        Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
        PropertyDefConstants.PROPERTYPROVIDER_LASTWRITE_PROPNAME,
        PropertyDefConstants.PROPERTYDATATYPE_DATETIME),
        Resources.PropertyDisplayName_LastWrite,
        IndexObjectPropertyType.DateTime,
        db.Tdupdate)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_TITLE_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Title,
        IndexObjectPropertyType.String,
        db.SummaryInfo.Title)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_SUBJECT_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Subject,
        IndexObjectPropertyType.String,
        db.SummaryInfo.Subject)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_AUTHOR_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Author,
        IndexObjectPropertyType.String,
        db.SummaryInfo.Author)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_COMMENTS_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Comments,
        IndexObjectPropertyType.String,
        db.SummaryInfo.Comments)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_KEYWORDS_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Keywords,
        IndexObjectPropertyType.String,
        db.SummaryInfo.Keywords)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_REVNUMBER_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_RevNumber,
        IndexObjectPropertyType.String,
        db.SummaryInfo.RevisionNumber)
        );
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.SUMMARYINFO_LASTAUTHOR_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_LastAuthor,
        IndexObjectPropertyType.String,
        db.SummaryInfo.LastSavedBy)
        );

        // Header vars
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.ACADSPECIFIC_DIMAPOST_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Dimapost,
        IndexObjectPropertyType.String,
        db.Dimapost)
        );

        //////////////////////////////////////////////////////////////////////////
        if (!db.Dimblk.IsNull) {
            // Each arrow-block record is written only when its header id is set, using the block's
            // name as the value.
            using (BlockTableRecord btr1 =
                       transaction.GetObject(db.Dimblk, OpenMode.ForRead) as BlockTableRecord) {
                retProperties.Add(
                new IndexObjectProperty(db.Filename,
                Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                PropertyDefConstants.ACADSPECIFIC_DIMBLK_PROPID,
                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
                ),
                Resources.PropertyDisplayName_Dimblk,
                IndexObjectPropertyType.String,
                btr1.Name)
                );
            }
        }

        if (!db.Dimblk1.IsNull) {
            using (BlockTableRecord btr =
                       transaction.GetObject(db.Dimblk1, OpenMode.ForRead) as BlockTableRecord) {
                retProperties.Add(
                new IndexObjectProperty(db.Filename,
                Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                PropertyDefConstants.ACADSPECIFIC_DIMBLK1_PROPID,
                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
                ),
                Resources.PropertyDisplayName_Dimblk1,
                IndexObjectPropertyType.String,
                btr.Name)
                );
            }
        }

        if (!db.Dimblk2.IsNull) {
            using (BlockTableRecord btr =
                       transaction.GetObject(db.Dimblk2, OpenMode.ForRead) as BlockTableRecord) {
                retProperties.Add(
                new IndexObjectProperty(db.Filename,
                Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                PropertyDefConstants.ACADSPECIFIC_DIMBLK2_PROPID,
                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
                ),
                Resources.PropertyDisplayName_Dimblk2,
                IndexObjectPropertyType.String,
                btr.Name)
                );
            }
        }

        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.ACADSPECIFIC_DIMPOST_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Dimpost,
        IndexObjectPropertyType.String,
        db.Dimpost)
        );

        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.ACADSPECIFIC_HYPERLINKBASE_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_HyperlinkBase,
        IndexObjectPropertyType.String,
        db.HyperlinkBase)
        );

        // A menu value of "." is not written.
        if (db.Menu != ".") {
            retProperties.Add(
            new IndexObjectProperty(db.Filename,
            Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
            PropertyDefConstants.ACADSPECIFIC_MENU_PROPID,
            PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
            ),
            Resources.PropertyDisplayName_Menu,
            IndexObjectPropertyType.String,
            db.Menu)
            );
        }

        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.ACADSPECIFIC_PROJECTNAME_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_ProjectName,
        IndexObjectPropertyType.String,
        db.ProjectName)
        );

        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.ACADSPECIFIC_STYLESHEET_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Stylesheet,
        IndexObjectPropertyType.String,
        db.StyleSheet)
        );

        // Written as "latitude,longitude,elevation", for example "47.6,-122.3,12.5". The elevation
        // comes from GetGeoLocationElevation, which falls back to db.Elevation.
        retProperties.Add(
        new IndexObjectProperty(db.Filename,
        Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
        PropertyDefConstants.ACADSPECIFIC_GEOLOCATION_PROPID,
        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
        ),
        Resources.PropertyDisplayName_Geolocation,
        IndexObjectPropertyType.String,
        db.Latitude.ToString() + "," + db.Longitude.ToString() + "," +
        GetGeoLocationElevation(db).ToString())
        );

        //Custom Properties
        System.Collections.IDictionaryEnumerator iter =
            db.SummaryInfo.CustomProperties;

        // Each custom property's key serves as both the moniker's property id and the display
        // name. Values are stored as text through ToString.
        while (iter.MoveNext()) {
            retProperties.Add(
            new IndexObjectProperty(db.Filename,
            Util.BuildMonikerString(PropertyDefConstants.USERDEFINEDPROPERTY_PROPERTYSETID,
            iter.Key.ToString(),
            PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
            ),
            iter.Key.ToString(),
            IndexObjectPropertyType.String,
            iter.Value.ToString())
            );
        }

        // DWG Version property
        retProperties.AddRange(GetDWGVersion(db));

        transaction.Abort();

        return retProperties;
    }

    // Get Hyperlink properties
    private List<IndexObjectProperty> GetHyperlinkPropertiesFromEntity(Database db,
        Transaction trans, Entity ent) {
        // Turns each hyperlink into up to four records in the "Hyperlinks" category. AutoCAD
        // runtime errors are swallowed, and the records collected so far are still returned.
        List<IndexObjectProperty> lProps = new List<IndexObjectProperty>();

        try {
            string sElementId = getElementId(ent.Handle);

            // Create our element id exactly as in a dwg indexing

            // Add the properties
            // pi.Name, pi.DisplayString, pi.SubLocation, and <the link itself>
            // plus indication that it's a hyperlink
            List<string> hyperlinkPropertyNames = new List<string>();

            hyperlinkPropertyNames.Add("Description");
            hyperlinkPropertyNames.Add("Display Name");
            hyperlinkPropertyNames.Add("Name");
            hyperlinkPropertyNames.Add("Sub Location");

            // The four values of each hyperlink are gathered in the same order as the four names
            // above, so index hp pairs each name with its value.
            for (int pi = 0; pi < ent.Hyperlinks.Count; ++pi) {
                List<string> hyperlinkPropertyValues = new List<string>();

                hyperlinkPropertyValues.Add(ent.Hyperlinks[pi].Description);
                hyperlinkPropertyValues.Add(ent.Hyperlinks[pi].DisplayString);
                hyperlinkPropertyValues.Add(ent.Hyperlinks[pi].Name);
                hyperlinkPropertyValues.Add(ent.Hyperlinks[pi].SubLocation);

                for (int hp = 0; hp < hyperlinkPropertyNames.Count; ++hp) {
                    string sPropName = hyperlinkPropertyNames[hp];

                    // The first hyperlink keeps plain names. Later ones get a suffix from their
                    // position, so the second hyperlink's name is "Name.2".
                    if (pi > 0) {
                        sPropName += ".";
                        sPropName += (pi + 1).ToString();
                    }

                    string sPropValue = hyperlinkPropertyValues[hp];

                    // Empty values give no record.
                    if (sPropValue.Length == 0) {
                        continue;
                    }
                    // Now special attention for the Description and the Display name, which
                    // are equal - skip the Display name in this case

                    if (hp == 1 && sPropValue == hyperlinkPropertyValues[0])
                        continue;

                    // Marked not searchable, so these values are stored without being searchable.
                    IndexObjectProperty retProperty =
                        new IndexObjectProperty(sElementId,
                        Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                        sPropName,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
                        ),
                        sPropName,
                        false, /* not searchable */
                        IndexObjectPropertyType.String,
                        sPropValue);

                    retProperty.Category = "Hyperlinks";
                    lProps.Add(retProperty);
                }
            }            // for pi
        } catch (Autodesk.AutoCAD.Runtime.Exception) {
        }            // catch

        return lProps;
    }         // GetHyperlinkPropertiesFromEntity

    private List<IndexObjectProperty> GetCommonPropertiesFromEntity(Database
        db, Transaction trans, Entity ent) {
        // Adds the entity's parent link and layout id. Which parent it gets depends on xref mode
        // and on whether the owner is model space.
        List<IndexObjectProperty> lProps = new List<IndexObjectProperty>();

        string sElementId = getElementId(ent.Handle);

        // Let us find our parent block, or use our parent dict if that
        // fails because of an exception.
        // Handle our MSpace entity scenarios exactly as we did in Layouts

        BlockTableRecord entBlocktr =
            trans.GetObject(ent.BlockId,
            OpenMode.ForRead
            ) as BlockTableRecord;

        bool bIsModelSpace =
            String.Compare(entBlocktr.Name,
            "*Model_Space",
            true
            ) == 0;

        // In xref mode the parent is the xref's handle. Outside model space it is the owning
        // block. Model space entities are filed under their category path instead.
        if (useXrefBeingProcessed)
            lProps.Add(GetParentProperty(sElementId,
            handleOfXrefBeingProcessed));
        else if (!bIsModelSpace) {
            lProps.Add(GetParentProperty(sElementId,
            ent.OwnerId.Handle.ToString()));
        } else {
            // Counts the entity into its category chain and links the entity with its leaf
            // category, such as "Lines". These counts are what addCategoryProperties later shows.
            string sParentBTRHandle = getEntityCategory(ent, ent.BlockId.Handle.ToString(), trans, true);
            lProps.Add(GetChildProperty(sParentBTRHandle, sElementId));
            lProps.Add(GetParentProperty(sElementId, sParentBTRHandle));
        }

        // This extraction up here is pretty useful, because entbtr may be gone
        // when we exit

        if (entBlocktr != null) {
            // Only owners that are layouts have a layout id. Entities inside plain block
            // definitions get no layout record.
            ObjectId layoutId = entBlocktr.LayoutId;

            if (!layoutId.IsNull) {
                lProps.Add(
                new IndexObjectProperty(sElementId,
                null,
                PropertyDefConstants.DEEPINDEX_LAYOUTID_PROPNAME,
                IndexObjectPropertyType.String,
                layoutId.Handle.ToString()
                )
                );
            }
        }

        return lProps;
    }

    private List<IndexObjectProperty> GetDeepIndexObjectFromEntity(Database
        db, Transaction trans, Entity ent) {
        // Check, because this extraction is pretty darn useful.
        // 1) Category data is obtained this way.
        // 2) Final properties are obtained ONLY this way.

        if (!m_hasProxyEntities) {
            // Once a proxy is seen the flag stays set for the file and this check is skipped.
            // Entities whose class is reported as the bare AcRxObject also count as proxies.
            if (ent.IsAProxy)
                m_hasProxyEntities = true;
            else {
                string className = ent.GetRXClass().Name;
                m_hasProxyEntities =
                    className.Equals("AcRxObject",
                    StringComparison.OrdinalIgnoreCase);
            }
        }

        List<IndexObjectProperty> allProperties =
            new List<IndexObjectProperty>();

        bool bShareProps = Utils.ShareProperties();

        // Full extraction with property sharing runs the PE, ubiquity, xdata and hyperlink paths.
        // With both flags true, an entity that yields nothing returns an empty list and callers
        // drop it.
        if (mbIsFullPropertyExtraction && bShareProps) {
            // Go for the extraction now. For classes/RXClasses that call
            // fadePEset.Replaceable = false, always defer to the native
            // extractors, unless they return something besides common
            // properties, in which case we don't bother.

            IndexExtractPE extractPE =
                IndexExtractPE.GetExtractPE(ent);

            bool bWantUbiquityProperties = true;

            if (extractPE != null) {
                // With a PE present, the PE decides whether the generic ubiquity properties are
                // still wanted. Without one they are always added.
                bWantUbiquityProperties =
                    IndexExtractPE.WantUbiquityProperties(ent);

                // Identity records without the usage flag, followed by the PE's own records keyed
                // by the same prefixed label.
                allProperties.AddRange(
                GetCommonPropertiesFromObject(db, trans, ent, false)
                );

                string sElementId = getElementId(ent.Handle);
                allProperties.AddRange(extractPE.ExtractIndexData(ent,
                sElementId));
            }

            if (bWantUbiquityProperties) {
                allProperties.AddRange(Utils.GetUbiquityProperties(ent,
                getElementId(ent.Handle)));
                // Sort the ubiquity set now

                PropertyComparer comparer = new PropertyComparer();
                // Sorts the whole list gathered so far, PE records included, before xdata and
                // hyperlinks are appended unsorted.
                allProperties.Sort(comparer);
            }

            allProperties.AddRange(Utils.GetXDataProperties(ent,
            getElementId(ent.Handle)));

            // Hyperlink records are added whenever the collection object exists, even if it holds
            // no links.
            if (ent.Hyperlinks != null)
                allProperties.AddRange(
                GetHyperlinkPropertiesFromEntity(db, trans, ent)
                );
        }

        // Next code added on 3/28/2013, for performance changes - always
        // share the string, name and subclass on a dbobject, because 1) the
        // string and 2) the name are not interpreted by WidgetSDK

        // However, lump it together with other extracts for the BTR name and
        // the subclass name, again because these are not interpreted by
        // WidgetSDK at all!

        if (!mbIsFullPropertyExtraction || !bShareProps ||
                allProperties.Count > 0) {
            // Reached when extraction is partial, sharing is off, or something was already
            // collected. It adds the pointer, handle, class and display-name records that every
            // indexed entity needs.
            string sElementId = getElementId(ent.Handle);

            allProperties.Add(
            GetDbOldIdPtrProperty(
            sElementId,
            ent.ObjectId.OldIdPtr
            )
            );

            // KEEP THIS SCOPE AS MAXIMAL AS IT CAN BE (had to move this up here
            // this time), because here we are processing ALL DBObjects that
            // come our way, and we cannot afford to leave anything extracted
            // for an object out of the index.

            allProperties.Add(GetHandleProperty(sElementId));
            allProperties.Add(GetSubClassNameProp(sElementId,
            ent.GetRXClass().Name.ToString()));
            allProperties.Add(GetSubClassDisplayNameProp(sElementId,
            classTypeToDisplayName(ent, trans)));

            // Parent and layout links, including the category count, are added unless extraction
            // is partial while sharing is on.
            if (mbIsFullPropertyExtraction || !bShareProps) {
                allProperties.AddRange(
                GetCommonPropertiesFromEntity(db, trans, ent)
                );
            }
        }

        return allProperties;
    }


    private List<IndexObjectProperty> GetFullContents(Database db, Transaction trans,
        ref List<Exception> raisederror) {
        // Walks every block table record for text. A failing record is skipped, and its error is
        // kept unless ignored.
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        using (
            BlockTable bt =
                (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead)) {
            foreach (ObjectId objType in bt) {
                try {
                    using (
                        BlockTableRecord typeBTR =
                            trans.GetObject(objType, OpenMode.ForRead) as BlockTableRecord) {
                        pList.AddRange(
                        GetFullContentsFromBlockTableRecord(db, trans, typeBTR)
                        );
                    }
                } catch (System.Exception e) {
                    if (!Utility.IgnoreException(e)) {
                        raisederror.Add(e);
                    }
                }
            }
        }
        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromEntity(Database db,
        Transaction trans, Entity ent) {
        // The checks run in order and the first match wins. Attribute types come before DBText,
        // which they derive from, so multiline attributes keep their MText handling.
        if (ent is AttributeReference) {
            AttributeReference attr = ent as AttributeReference;

            return GetFullContentsFromAttributeReference(db, trans, attr);
        }
        if (ent is AttributeDefinition) {
            AttributeDefinition attrDef = ent as AttributeDefinition;

            return GetFullContentsFromAttributeDefinition(db, trans, attrDef);
        }
        // Tables and multi-inserts derive from BlockReference and also land here, giving only
        // their attribute text.
        if (ent is BlockReference) {
            BlockReference br = ent as BlockReference;

            return GetFullContentsFromBlockReference(db, trans, br);
        }
        if (ent is Dimension) {
            Dimension dim = ent as Dimension;

            return GetFullContentsFromDimension(db, trans, dim);
        }
        if (ent is FeatureControlFrame) {
            FeatureControlFrame fcf = ent as FeatureControlFrame;

            return GetFullContentsFromFeatureControlFrame(db, trans, fcf);
        }
        if (ent is DBText) {
            DBText text = ent as DBText;

            return GetFullContentsFromText(db, trans, text);
        }
        if (ent is MLeader) {
            MLeader ml = ent as MLeader;

            return GetFullContentsFromMLeader(db, trans, ml);
        }
        if (ent is MText) {
            MText mtext = ent as MText;

            return GetFullContentsFromMText(db, trans, mtext);
        }
        // Any other entity type contributes no text.
        return new List<IndexObjectProperty>();
    }

    private List<IndexObjectProperty> GetFullContentsFromAttributeReference(
        Database db, Transaction trans, AttributeReference attr) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        if (attr != null) {
            // A multiline attribute gives its unformatted MText; any other attribute gives its
            // plain text string.
            if (attr.IsMTextAttribute && attr.MTextAttribute != null) {
                pList.AddRange(
                GetFullContentsFromMText(db, trans, attr.MTextAttribute)
                );
            } else {
                pList.AddRange(
                GetFullContentsFromText(db, trans, attr)
                );
            }
        }
        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromAttributeDefinition(
        Database db, Transaction trans,
        AttributeDefinition attrDef) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        if (attrDef != null) {
            if (attrDef.IsMTextAttributeDefinition && attrDef.MTextAttributeDefinition != null) {
                pList.AddRange(
                GetFullContentsFromMText(db, trans, attrDef.MTextAttributeDefinition)
                );
            } else {
                pList.AddRange(
                GetFullContentsFromText(db, trans, attrDef)
                );
            }
        }
        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromBlockReference(
        Database db, Transaction trans, BlockReference br) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        if (br != null) {
            // Attribute references are reached only through the reference's attribute collection,
            // since they are not among the entities enumerated from a block table record.
            for (int i = 0; i < br.AttributeCollection.Count; i++) {
                ObjectId objId = br.AttributeCollection[i];
                using (
                    AttributeReference attr =
                        trans.GetObject(objId, OpenMode.ForRead) as AttributeReference) {
                    pList.AddRange(
                    GetFullContentsFromAttributeReference(db, trans, attr)
                    );
                }
            }
        }
        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromBlockTableRecord(
        Database db, Transaction trans,
        BlockTableRecord btr) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        // Enumerate block table records
        foreach (ObjectId objId in btr) {
            // The cast requires each member to be an entity. A non-entity throws here, and
            // GetFullContents catches it for this record.
            using (
                Entity ent =
                    (Entity)trans.GetObject(objId, OpenMode.ForRead)) {
                if (ent != null) {
                    pList.AddRange(
                    GetFullContentsFromEntity(db, trans, ent)
                    );
                }
            }
        }
        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromDimension(Database
        db, Transaction trans,
        Dimension dim) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        // One record holding the dimension's text, keyed by the drawing's file name rather than by
        // the entity.
        pList.Add(new IndexObjectProperty(
        db.Filename, "foo", "bar",
        IndexObjectPropertyType.String,
        dim.DimensionText)
        );

        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromFeatureControlFrame(
        Database db, Transaction trans,
        FeatureControlFrame fcf) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        pList.Add(new IndexObjectProperty(
        db.Filename, "foo", "bar",
        IndexObjectPropertyType.String,
        fcf.Text)
        );

        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromMLeader(Database
        db, Transaction trans,
        MLeader mleader) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        // Only multileaders with MText content contribute. Block content gives an empty list.
        if (mleader.HasContent()) {
            ContentType cType = mleader.ContentType;

            if (cType == ContentType.MTextContent) {
                pList = GetFullContentsFromMText(
                db, trans, mleader.MText
                );
            }
        }

        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromMText(Database db,
        Transaction trans,
        MText mtext) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        // The text with MText formatting codes removed, keyed by the drawing's file name.
        pList.Add(new IndexObjectProperty(
        db.Filename, "foo", "bar",
        IndexObjectPropertyType.String,
        MTextUnformatter.GetUnformattedText(mtext))
        );

        return pList;
    }

    private List<IndexObjectProperty> GetFullContentsFromText(Database db,
        Transaction trans,
        DBText text) {
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        pList.Add(new IndexObjectProperty(
        db.Filename, "foo", "bar",
        IndexObjectPropertyType.String,
        text.TextString)
        );

        return pList;
    }

    public List<IndexObjectProperty> IndexFile(string fileName,
        ACADIndexerOptions options,
        out IndexStatus raisedError) {
        // Returns the collected records together with a status. The status stays at its default
        // when no pass runs, and is set to Property after each pass that completes.
        raisedError = new IndexStatus();
        List<IndexObjectProperty> pList =
            new List<IndexObjectProperty>();

        // Without OpenDwgFile having found a working database, nothing is indexed and no error is
        // recorded.
        if (AcadDb == null) // No document specified for opening, and none active
            return pList;

        try {
            using (TransactionManager tm = AcadDb.TransactionManager) {
                // One transaction covers all passes and is committed only after the last requested
                // pass finishes.
                using (Transaction transa = tm.StartTransaction()) {
                    try {
                        System.Diagnostics.Stopwatch stopWatch = new
                        System.Diagnostics.Stopwatch();

                        stopWatch.Start();

                        // Each pass is tested as a separate bit, so any combination of the three
                        // can run in one call.
                        if ((options & ACADIndexerOptions.FileProperties)
                                == ACADIndexerOptions.FileProperties) {
                            List<Exception> raisederrors = new List<Exception>();

                            // Shared by every copy and version of the drawing, while the
                            // VersionGuid below identifies this saved version. Both are keyed by
                            // fileName.
                            string fingerprintGuid = AcadDb.FingerprintGuid;
                            // The guid for the entire drawing file - all versions
                            // (current and past) share this, as well as all copies
                            // (exact duplicate copies, as well as copies that are
                            // of different versions)

                            IndexObjectProperty propFingerprintGUID =
                                new IndexObjectProperty(fileName,
                                Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                                PropertyDefConstants.PROPERTYPROVIDER_NAME_PROPNAME,
                                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
                                ),
                                "FingerprintGUID",
                                IndexObjectPropertyType.String,
                                fingerprintGuid);

                            propFingerprintGUID.ThisPropProperties.SetLiteral(
                            true);
                            pList.Add(propFingerprintGUID);

                            string versionGuid = AcadDb.VersionGuid;

                            // The guid is for this particular version of the
                            // drawing file.

                            IndexObjectProperty propVersionGUID =
                                new IndexObjectProperty(fileName,
                                Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                                PropertyDefConstants.PROPERTYPROVIDER_NAME_PROPNAME,
                                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR
                                ),
                                "VersionGuid",
                                IndexObjectPropertyType.String,
                                versionGuid);

                            propVersionGUID.ThisPropProperties.SetLiteral(true);
                            pList.Add(propVersionGUID);

                            // File properties are read through their own transaction; only the
                            // version and fingerprint ids use this one.
                            pList.AddRange(GetFileProperties(fileName, AcadDb,
                            ref raisederrors));
                            raisedError.Status =
                                IndexStatus.IndexStatusCode.Property;
                            // Each pass's non-fatal errors are appended to the status without
                            // marking the run as failed.
                            raisedError.Exceptions.AddRange(raisederrors);
                        }

                        if ((options & ACADIndexerOptions.DeepIndex)
                                == ACADIndexerOptions.DeepIndex) {
                            List<Exception> raisederrors = new List<Exception>();

                            pList.AddRange(
                            DeepIndexFile(AcadDb, transa, ref raisederrors)
                            );

                            raisedError.Status =
                                IndexStatus.IndexStatusCode.Property;
                            raisedError.Exceptions.AddRange(raisederrors);
                        }

                        if ((options & ACADIndexerOptions.FullContents)
                                == ACADIndexerOptions.FullContents) {
                            List<Exception> raisederrors = new List<Exception>();

                            pList.AddRange(
                            GetFullContents(AcadDb, transa, ref raisederrors)
                            );

                            raisedError.Status =
                                IndexStatus.IndexStatusCode.Property;
                            raisedError.Exceptions.AddRange(raisederrors);
                        }

                        stopWatch.Stop();

                        transa.Commit();
                    } catch (System.Exception) {
                        // Any exception aborts the shared transaction and is rethrown, so the
                        // outer catch records it.
                        transa.Abort();
                        throw;
                    }
                }
            }
        } catch (System.Exception e) {
            // An error that IgnoreException accepts leaves the status untouched; any other marks
            // the run Failed. Records added before the error are still returned.
            if (!Utility.IgnoreException(e)) {
                raisedError.Exceptions.Add(e);
                raisedError.Status = IndexStatus.IndexStatusCode.Failed;
            }
        }

        return pList;
    }

    private bool ExtractBorderAndTitleBlockData(Database db,
        Transaction transaction) {
        // Dispose the list of objects if it exists

        if (m_BorderObjects != null)
            m_BorderObjects.Dispose();
        // Old id collections are disposed before Utils fills the fields again through the ref
        // arguments.
        if (m_TitleBlockObjects != null)
            m_TitleBlockObjects.Dispose();

        return
            Utils.ExtractBorderAndTitleBlocks(db,
            ref m_BorderObjects,
            ref m_TitleBlockObjects,
            ref m_TitleBlockTagsAndValues);
    }

    private bool GotTitleBlockTagsAndValues() {
        // True only when a tag list exists and has at least one entry.
        return m_TitleBlockTagsAndValues != null &&
               m_TitleBlockTagsAndValues.Count > 0;
    }

    private bool IsTitleBlockTag(ObjectId entId) {
        // Requires m_TitleBlockTagsAndValues to be set, as GotTitleBlockTagsAndValues checks. An
        // id counts as a tag only when it is the first element of one of the collections.
        bool returnValue = false;

        foreach (ObjectIdCollection tagAndValues in m_TitleBlockTagsAndValues) {
            if (tagAndValues.Count == 0)
                continue;

            ObjectId titleTagId = tagAndValues[0];

            if (titleTagId == entId) {
                returnValue = true;
                break;
            }
        }

        return returnValue;
    }

    private bool IsTitleBlockValue(ObjectId entId) {
        bool returnValue = false;

        foreach (ObjectIdCollection tagAndValues in m_TitleBlockTagsAndValues) {
            // Starts at index 1 so that only value ids match, never the tag at index 0.
            for (int i = 1; i < tagAndValues.Count; ++i) {
                ObjectId titleValueId = tagAndValues[i];

                if (titleValueId == entId) {
                    returnValue = true;
                    break;
                }
            }

            if (returnValue)
                break;
        }

        return returnValue;
    }

    private ObjectId GetTitleBlockTag(ObjectId valueId) {
        // Returns the first id of the collection holding valueId, or the null id when no
        // collection holds it. Passing a tag id returns that same tag.
        ObjectId returnTagId = ObjectId.Null;

        bool found = false;

        foreach (ObjectIdCollection tagAndValues in m_TitleBlockTagsAndValues) {
            ObjectId tagId = ObjectId.Null;
            bool bFirst = true;

            foreach (ObjectId itemId in tagAndValues) {
                if (bFirst) {
                    tagId = itemId;
                    bFirst = false;
                }

                if (itemId == valueId) {
                    returnTagId = tagId;
                    found = true;
                    break;
                }
            }

            if (found)
                break;
        }

        return returnTagId;
    }

    private ObjectId GetTitleBlockFirstValue(ObjectId tagId) {
        ObjectId returnValueId = ObjectId.Null;

        bool found = false;

        foreach (ObjectIdCollection tagAndValues in m_TitleBlockTagsAndValues) {
            bool bNextItemIsValueToUse = false;

            // Only the first two items are examined. If the first is the tag, the second is
            // returned as its value; otherwise the loop breaks and the next collection is checked.
            foreach (ObjectId itemId in tagAndValues) {
                if (tagId == itemId) {
                    bNextItemIsValueToUse = true;
                    continue;
                } else if (bNextItemIsValueToUse) {
                    returnValueId = itemId;
                    found = true;
                    break;
                } else
                    break;
            }

            if (found)
                break;
        }

        // The null id when the tag has no value or is not first in any collection. For example,
        // [T, V1, V2] gives V1 for T, and [T] alone gives the null id.
        return returnValueId;
    }

    private List<IndexObjectProperty> AddBorderAndTitleProperties(
        ObjectId entId, Layout layout) {
        List<IndexObjectProperty> retVal =
            new List<IndexObjectProperty>();
        IndexObjectProperty newProperty = null;

        // The entity's label, with the xref prefix while xref mode is on, so these records attach
        // to the same element as its other records.
        string elementId = getElementId(entId.Handle);

        // A border object is tagged with the name of the layout it was found for; without a
        // layout, no border record is written.
        if (layout != null && m_BorderObjects != null &&
                m_BorderObjects.Contains(entId)) {
            newProperty =
                new IndexObjectProperty(
                elementId, null /* No category, allow in normal workflow */,
                PropertyDefConstants.DEEPINDEX_BORDER_PROPNAME,
                IndexObjectPropertyType.String,
                layout.LayoutName);
            newProperty.ThisPropProperties.SetLiteral(true);

            retVal.Add(newProperty);
        }

        bool isTag = IsTitleBlockTag(entId);
        // An id that is a tag is never also treated as a value, so each entity gets at most one of
        // the two links below.
        bool isValue =
            (isTag == false) && IsTitleBlockValue(entId);

        if (layout != null && (isTag || isValue)) {
            newProperty =
                new IndexObjectProperty(
                elementId, null /* No category, allow in normal workflow */,
                PropertyDefConstants.DEEPINDEX_TITLEBLK_PROPNAME,
                IndexObjectPropertyType.String,
                layout.LayoutName);

            newProperty.ThisPropProperties.SetLiteral(true);

            retVal.Add(newProperty);
        }

        // Now do the tags and values as a bare essential data type - no
        // DeepIndex properties at all for simplicity (ignore usage as well!)

        const string NoTaggedElements = "_NA_";

        // A tag links to its first value's handle, or to the "_NA_" marker when it has none. In
        // xref mode the link gets the same prefix as the element.
        if (isTag) {
            ObjectId valueId = GetTitleBlockFirstValue(entId);
            string sValueId =
                (valueId.IsNull == false ? valueId.Handle.ToString() :
                 NoTaggedElements);

            if (useXrefBeingProcessed)
                sValueId = xrefBeingProcessed + "|" + sValueId;

            if (sValueId.Length > 0) {
                newProperty = new IndexObjectProperty(elementId,
                null,
                PropertyDefConstants.DEEPINDEX_TITLEBLOCKTAG_PROPNAME,
                IndexObjectPropertyType.String,
                sValueId
                );

                newProperty.ThisPropProperties.SetLiteral(true);

                retVal.Add(newProperty);
            }
        } else if (isValue) {
            // A value links back to its tag's handle, using the same "_NA_" marker and xref prefix
            // rules as the tag case.
            ObjectId tagId = GetTitleBlockTag(entId);
            string sTagId =
                (tagId.IsNull == false ? tagId.Handle.ToString() :
                 NoTaggedElements);
            if (useXrefBeingProcessed)
                sTagId = xrefBeingProcessed + "|" + sTagId;

            newProperty = new IndexObjectProperty(elementId,
            null,
            PropertyDefConstants.DEEPINDEX_TITLEBLOCKVALUE_PROPNAME,
            IndexObjectPropertyType.String,
            sTagId
            );

            newProperty.ThisPropProperties.SetLiteral(true);

            retVal.Add(newProperty);
        }

        return retVal;
    }
}
}
