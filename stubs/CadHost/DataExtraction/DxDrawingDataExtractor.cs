// Stand-in for the host's data-extraction API (the drawing data extractor): not the real host. It reads the plain drawing text
// of each listed drawing and finds its block definitions: a block inserted in model space (or, with
// kIncludeNestedBlocks, inside another block) is in use; its properties are the general ones of an insert and
// one per attribute tag of its inserts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxDrawingDataExtractor : IDxDrawingDataExtractor
    {
        private static readonly string[] GeneralProperties =
            { "AcDxObjectTypeName", "AcDxObjectTypeGlobalName", "Color", "Layer", "Linetype", "Position.X", "Position.Y", "Position.Z", "Rotation" };

        public IDxExtractionSettings Settings { get; } = new DxExtractorSettings();
        public List<IDxTypeDescriptor> DiscoveredTypesAndProperties { get; private set; } = new List<IDxTypeDescriptor>();

        /// <summary>Finds the types of every listed drawing (false when a drawing cannot be read).</summary>
        public bool DiscoverTypesAndProperties(string rootDirectory)
        {
            DiscoveredTypesAndProperties = new List<IDxTypeDescriptor>();
            foreach (var file in Settings.DrawingList.Files)
            {
                var path = File.Exists(file.FullPath) ? file.FullPath : Path.Combine(rootDirectory ?? "", file.RelativePath);
                using (var db = new Database(false, true))
                {
                    try { db.ReadDwgFile(path, FileShare.Read, true, ""); }
                    catch (System.Exception) { return false; }
                    Discover(db);
                }
            }
            return true;
        }

        /// <summary>Adds the types of an open drawing (one not saved yet) to what was found.</summary>
        public void DiscoverTypesAndProperties(Database db) => Discover(db);

        private void Discover(Database db)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                bool nested = (Settings.ExtractFlags & ExtractFlags.kIncludeNestedBlocks) != 0;
                foreach (ObjectId blockId in blocks)
                {
                    var block = (BlockTableRecord)tr.GetObject(blockId, OpenMode.ForRead);
                    if (block.IsLayout || block.IsAnonymous) continue;
                    var type = Find(block.Name);
                    foreach (ObjectId insertId in block.GetBlockReferenceIds(true, true))
                    {
                        var insert = (BlockReference)tr.GetObject(insertId, OpenMode.ForRead);
                        if (insert.OwnerId == model.ObjectId || nested) type.IsInUse = true;
                        foreach (ObjectId attId in insert.AttributeCollection)
                        {
                            if (!(tr.GetObject(attId, OpenMode.ForRead) is AttributeReference att)) continue;
                            if (type.Properties.Any(p => p.PropertyDescriptor is BlockAttributePropertyDescriptor a && a.Tag == att.Tag)) continue;
                            type.Properties.Add(new DxPropertyDescriptor("BL_" + att.Tag, att.Tag, new BlockAttributePropertyDescriptor(att.Tag)));
                        }
                    }
                }
                tr.Commit();
            }
        }

        private DxTypeDescriptor Find(string blockName)
        {
            var type = DiscoveredTypesAndProperties.OfType<DxTypeDescriptor>().FirstOrDefault(t => string.Equals(t.GlobalName, blockName, StringComparison.OrdinalIgnoreCase));
            if (type != null) return type;
            type = new DxTypeDescriptor(typeof(BlockReference), blockName, blockName);
            foreach (var name in GeneralProperties) type.Properties.Add(new DxPropertyDescriptor(name, name, null));
            DiscoveredTypesAndProperties.Add(type);
            return type;
        }
    }
}
