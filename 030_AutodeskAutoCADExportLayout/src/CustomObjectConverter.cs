/*
 * Builds a converted copy of a drawing. Convert wblocks the source database, then in one
 * transaction walks each layout block record of the copy and collects its custom objects. For each
 * one, a DrawnGeometryCollector appends the plain entities it draws to the same record, and then
 * the original is erased. When the wblock throws, its error is kept in ConverterErrorStatus and
 * null is returned.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ExportLayout.Wrappers;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Makes the working copy of a drawing that the export reads: a copy in which each custom
    /// object of model and paper space is replaced by the plain entities it draws.
    /// </summary>
    internal sealed class CustomObjectConverter
    {
        internal CustomObjectConverter()
        {
            ConverterErrorStatus = ErrorStatus.OK;
        }

        internal ErrorStatus ConverterErrorStatus { get; private set; }

        /// <summary>The converted copy, or null (with ConverterErrorStatus) when it cannot be made.</summary>
        internal Database Convert(Database sourceDb)
        {
            Database copy;
            try
            {
                copy = sourceDb.Wblock();
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
                ConverterErrorStatus = e.ErrorStatus;
                return null;
            }
            // One ObjectId-to-ObjectId map is handed to every collector, so all layouts of this
            // conversion share it.
            Dictionary<ObjectId, ObjectId> linetypes = new Dictionary<ObjectId, ObjectId>();
            using (Transaction trans = copy.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)trans.GetObject(copy.BlockTableId, OpenMode.ForRead);
                foreach (ObjectId btrId in bt)
                {
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(btrId, OpenMode.ForRead);
                    if (!btr.IsLayout)
                    {
                        continue;
                    }
                    // Ids are gathered first and changed only afterwards, so the record is not
                    // altered while it is being enumerated.
                    List<ObjectId> custom = new List<ObjectId>();
                    foreach (ObjectId id in btr)
                    {
                        if (DatabaseHelper.IsCustomObject(id))
                        {
                            custom.Add(id);
                        }
                    }
                    foreach (ObjectId id in custom)
                    {
                        Entity ent = trans.GetObject(id, OpenMode.ForWrite) as Entity;
                        if (ent == null)
                        {
                            continue;
                        }
                        // Each entity gets its own collector with an empty viewport cache, writing
                        // into the copy and the layout record it came from.
                        DrawnGeometryCollector collector = new DrawnGeometryCollector(ent, new ViewportDataCache(ObjectId.Null), copy, btr, linetypes);
                        collector.GenerateAndAppend();
                        // Erased only after its drawn entities are appended, so each replaced
                        // object leaves its geometry behind in the layout.
                        ent.Erase();
                    }
                }
                trans.Commit();
            }
            return copy;
        }
    }
}
