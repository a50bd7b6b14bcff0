// Stand-in for the host CAD program's BlockTableRecord: not the real host. Holds its entities in order.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        private List<ObjectId> entities = new List<ObjectId>();
        private ObjectId layoutId;
        private Point3d origin;
        private bool isFromExternalReference, isFromOverlayReference;

        public ObjectId LayoutId { get => layoutId; set { AssertWriteEnabled(); layoutId = value; } }
        public bool IsLayout => !layoutId.IsNull;
        public bool IsAnonymous => Name.StartsWith("*") && !IsLayout;
        public Point3d Origin { get => origin; set { AssertWriteEnabled(); origin = value; } }
        public bool IsFromExternalReference { get => isFromExternalReference; set { AssertWriteEnabled(); isFromExternalReference = value; } }
        public bool IsFromOverlayReference { get => isFromOverlayReference; set { AssertWriteEnabled(); isFromOverlayReference = value; } }

        /// <summary>Adds the entity to the drawing and to this block; it takes the current layer if it has none.</summary>
        public ObjectId AppendEntity(Entity entity)
        {
            if (database == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            AssertWriteEnabled();
            var id = entity.database == database ? entity.ObjectId : database.AddDBObject(entity);
            entity.SetDatabaseDefaults(database);
            entity.OwnerId = ObjectId;
            entities.Add(id);
            return id;
        }

        /// <summary>Entities that are not erased, in order.</summary>
        public BlockTableRecordEnumerator GetEnumerator() => new BlockTableRecordEnumerator(Live());
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private IEnumerable<ObjectId> Live()
        {
            foreach (var id in entities.ToArray())
                if (id.IsValid && !id.IsErased) yield return id;
        }

        public IEnumerable IncludingErased => entities.ToArray();

        internal void RemoveEntityId(ObjectId id) { AssertWriteEnabled(); entities.Remove(id); }
    
        // ---- added for parts 006 and 049 ----
        private string pathName = "";
        private string comments = "";
        private System.Drawing.Bitmap previewIcon;

        public string PathName { get => pathName; set { AssertWriteEnabled(); pathName = value; } }
        public string Comments { get => comments; set { AssertWriteEnabled(); comments = value; } }
        public System.Drawing.Bitmap PreviewIcon { get => previewIcon; set { AssertWriteEnabled(); previewIcon = value; } }
        public bool HasPreviewIcon => previewIcon != null;

        /// <summary>NotAnXref for a plain block; an xref is Resolved when its file is there.</summary>
        public XrefStatus XrefStatus =>
            !IsFromExternalReference ? XrefStatus.NotAnXref
            : System.IO.File.Exists(pathName) ? XrefStatus.Resolved : XrefStatus.FileNotFound;

        /// <summary>The block references (not erased) that insert this block.</summary>
        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool forceValidity)
        {
            var ids = new ObjectIdCollection();
            if (database == null) return ids;
            foreach (var obj in database.AllObjects())
                if (obj is BlockReference r && !r.IsErased && r.BlockTableRecord == ObjectId) ids.Add(r.ObjectId);
            return ids;
        }
        // ---- added for part 006 ----
        private UnitsValue m_units;
        public UnitsValue Units { get => m_units; set { AssertWriteEnabled(); m_units = value; } }
        public bool HasAttributeDefinitions { get { foreach (ObjectId id in entities) if (id.IsValid && !id.IsErased && database.Lookup(id.Handle.Value) is AttributeDefinition) return true; return false; } }
    }
}
