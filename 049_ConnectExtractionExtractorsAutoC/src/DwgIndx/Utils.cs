using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>The indexer's helpers: reports on the drawing opened (unresolved xrefs, missing fonts
    /// and plot style tables, clipped views, proxies), the saved layer state and view data, purge
    /// candidates, names, categories and the generic (ubiquity, xdata) properties of entities.</summary>
    public static class Utils
    {
        private static bool s_viewAndLayerStateDataSaved;

        /// <summary>The reports made since the last OnOpenDwg, one line each.</summary>
        public static List<string> Reports { get; } = new List<string>();

        /// <summary>The names of the layer states and views of the last drawing read.</summary>
        public static List<string> LayerStates { get; } = new List<string>();
        public static List<string> Views { get; } = new List<string>();

        /// <summary>Heartbeats sent to the caller while a long index runs.</summary>
        public static int Heartbeats { get; private set; }

        /// <summary>Whether the generic entity properties are indexed (the service's setting).</summary>
        public static bool SharePropertiesEnabled { get; set; } = true;

        private static IEnumerable<T> Records<T>(Database db, ObjectId tableId) where T : DBObject
        {
            var table = (SymbolTable)tableId.GetObject(OpenMode.ForRead);
            foreach (ObjectId id in table)
                if (id.GetObject(OpenMode.ForRead) is T record) yield return record;
        }

        private static IEnumerable<Entity> Entities(Database db)
        {
            foreach (var btr in Records<BlockTableRecord>(db, db.BlockTableId))
                foreach (ObjectId id in btr)
                    if (id.GetObject(OpenMode.ForRead) is Entity e) yield return e;
        }

        public static void ReportUnresolvedXrefs(Database db)
        {
            foreach (var btr in Records<BlockTableRecord>(db, db.BlockTableId))
                if (btr.XrefStatus != XrefStatus.NotAnXref && btr.XrefStatus != XrefStatus.Resolved)
                    Reports.Add("Unresolved xref: " + btr.Name + " (" + btr.PathName + ")");
        }

        public static void ReportMissingFonts(Database db)
        {
            foreach (var style in Records<TextStyleTableRecord>(db, db.TextStyleTableId))
                if (!string.IsNullOrEmpty(style.FileName) && !File.Exists(style.FileName))
                    Reports.Add("Missing font: " + style.FileName + " (text style " + style.Name + ")");
        }

        public static void ReportMissingPlotStyleTables(Database db)
        {
            if (!string.IsNullOrEmpty(db.StyleSheet) && !File.Exists(db.StyleSheet))
                Reports.Add("Missing plot style table: " + db.StyleSheet);
        }

        public static void ReportClippedView(Database db)
        {
            foreach (var e in Entities(db))
                if (e is Viewport vp && vp.NonRectClipOn)
                    Reports.Add("Clipped viewport: " + vp.Handle);
        }

        public static bool viewAndLayerStateDataSaved() => s_viewAndLayerStateDataSaved;

        /// <summary>The layer states are the entries of the named objects dictionary "ACAD_LAYERSTATES".</summary>
        public static void RetrieveLayerStateData(Database db)
        {
            LayerStates.Clear();
            var nod = (DBDictionary)db.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead);
            if (nod.Contains("ACAD_LAYERSTATES"))
                foreach (DBDictionaryEntry e in (DBDictionary)nod.GetAt("ACAD_LAYERSTATES").GetObject(OpenMode.ForRead))
                    LayerStates.Add(e.Key);
            s_viewAndLayerStateDataSaved = true;
        }

        public static void RetrieveViewData(Database db)
        {
            Views.Clear();
            foreach (var view in Records<ViewTableRecord>(db, db.ViewTableId))
                Views.Add(view.Name);
            s_viewAndLayerStateDataSaved = true;
        }

        /// <summary>A new drawing: the reports and saved data of the last one go.</summary>
        public static void OnOpenDwg(Database db)
        {
            Reports.Clear();
            s_viewAndLayerStateDataSaved = false;
        }

        public static void ReportProxyObject(Database db)
        {
            int count = Entities(db).Count(e => e.IsAProxy);
            Reports.Add("Proxy objects: " + count);
        }

        public static string GetStrippedMTextContents(MText mtext) => MTextUnformatter.GetUnformattedText(mtext);

        /// <summary>The records of the symbol tables that nothing uses (as the drawing's purge finds them).</summary>
        public static ObjectIdCollection CollectIdsForPurging(Database db, ObjectIdCollection ids)
        {
            ObjectId[] tables = { db.LayerTableId, db.LinetypeTableId, db.TextStyleTableId, db.DimStyleTableId, db.BlockTableId };
            foreach (ObjectId tableId in tables)
                foreach (ObjectId id in (SymbolTable)tableId.GetObject(OpenMode.ForRead))
                    ids.Add(id);
            db.Purge(ids);
            return ids;
        }

        public static void SendHeartbeat() { Heartbeats++; }

        /// <summary>The display name the object's class gives itself ([DisplayName]); else "".</summary>
        public static string GetObjectName(DBObject obj)
        {
            var attribute = (DisplayNameAttribute)Attribute.GetCustomAttribute(obj.GetType(), typeof(DisplayNameAttribute));
            return attribute == null ? "" : attribute.DisplayName;
        }

        public static string GetBlockName(BlockReference blockReference)
        {
            var btr = blockReference.BlockTableRecord.GetObject(OpenMode.ForRead) as BlockTableRecord;
            return btr == null ? "" : btr.Name;
        }

        /// <summary>The point clouds listed in the point cloud dictionary: name and handle of each.</summary>
        public static List<IndexObjectProperty> PointCloudDictionaryReader(DBObject obj)
        {
            var list = new List<IndexObjectProperty>();
            if (obj is DBDictionary dict)
                foreach (DBDictionaryEntry e in dict)
                    list.Add(new IndexObjectProperty(e.Value.Handle.ToString(), Extractor.NAME_MONIKER, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, IndexObjectPropertyType.String, e.Key));
            return list;
        }

        /// <summary>The category a class gives itself ([Category]); else "" (the indexer's table decides).</summary>
        public static string GetObjectCategoryPath(Entity entity)
        {
            var attribute = (CategoryAttribute)Attribute.GetCustomAttribute(entity.GetType(), typeof(CategoryAttribute));
            return attribute == null ? "" : attribute.Category;
        }

        /// <summary>The solid's kind as the drawing gives it (SolidType), else "3D Solid".</summary>
        public static string GetSolid3DTypeString(Solid3d solid) =>
            solid.ExtraProperties.TryGetValue("SolidType", out var type) && !string.IsNullOrEmpty(type) ? type : "3D Solid";

        /// <summary>Whether the class is a building-design entity (class names AecDb..., AecbDb...),
        /// of the given kind when one is named.</summary>
        public static bool IsAECEntity(RXClass entityClass, string kind = null)
        {
            string name = entityClass.Name;
            bool aec = name.StartsWith("AecDb", StringComparison.OrdinalIgnoreCase) || name.StartsWith("AecbDb", StringComparison.OrdinalIgnoreCase);
            if (!aec || kind == null) return aec;
            return name.EndsWith("Db" + kind, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ShareProperties() => SharePropertiesEnabled;

        /// <summary>The properties every entity has: layer, color, linetype.</summary>
        public static List<IndexObjectProperty> GetUbiquityProperties(Entity entity, string elementId)
        {
            var list = new List<IndexObjectProperty>();
            list.Add(Literal(elementId, "Layer", entity.Layer));
            list.Add(Literal(elementId, "Color", entity.Color.ToString()));
            list.Add(Literal(elementId, "Linetype", entity.Linetype));
            return list;
        }

        /// <summary>One property a value of the entity's extended data, named application.index.</summary>
        public static List<IndexObjectProperty> GetXDataProperties(Entity entity, string elementId)
        {
            var list = new List<IndexObjectProperty>();
            ResultBuffer xdata = entity.XData;
            if (xdata == null) return list;
            string app = "";
            int index = 0;
            foreach (TypedValue tv in xdata)
            {
                if (tv.TypeCode == (int)DxfCode.ExtendedDataRegAppName) { app = tv.Value as string; index = 0; continue; }
                list.Add(Literal(elementId, app + "." + (++index), Convert.ToString(tv.Value, System.Globalization.CultureInfo.InvariantCulture)));
            }
            return list;
        }

        /// <summary>Borders and title blocks are the block references of paper space layouts whose block
        /// name says so ("border", "title"); a title block's tags and values are its attributes: one
        /// collection an attribute, its id first. True when any was found.</summary>
        public static bool ExtractBorderAndTitleBlocks(Database db, ref ObjectIdCollection borders, ref ObjectIdCollection titleBlocks, ref ArrayList tagsAndValues)
        {
            borders = new ObjectIdCollection();
            titleBlocks = new ObjectIdCollection();
            tagsAndValues = new ArrayList();
            foreach (var btr in Records<BlockTableRecord>(db, db.BlockTableId))
            {
                if (!btr.IsLayout || btr.Name.Equals(BlockTableRecord.ModelSpace, StringComparison.OrdinalIgnoreCase)) continue;
                foreach (ObjectId id in btr)
                {
                    if (!(id.GetObject(OpenMode.ForRead) is BlockReference r)) continue;
                    string name = GetBlockName(r);
                    if (name.IndexOf("border", StringComparison.OrdinalIgnoreCase) >= 0) borders.Add(id);
                    if (name.IndexOf("title", StringComparison.OrdinalIgnoreCase) < 0) continue;
                    titleBlocks.Add(id);
                    foreach (ObjectId attId in r.AttributeCollection)
                        tagsAndValues.Add(new ObjectIdCollection(new[] { attId }));
                }
            }
            return borders.Count > 0 || titleBlocks.Count > 0;
        }

        private static IndexObjectProperty Literal(string elementId, string name, string value)
        {
            var p = new IndexObjectProperty(elementId, null, name, IndexObjectPropertyType.String, value);
            p.ThisPropProperties.SetLiteral(true);
            return p;
        }
    }
}
