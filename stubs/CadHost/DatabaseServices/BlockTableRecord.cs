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
        public IEnumerator GetEnumerator()
        {
            foreach (var id in entities.ToArray())
                if (id.IsValid && !id.IsErased) yield return id;
        }

        public IEnumerable IncludingErased => entities.ToArray();

        internal void RemoveEntityId(ObjectId id) { AssertWriteEnabled(); entities.Remove(id); }

        /// <summary>Erasing a block erases the entities it owns (and unerasing gives them back).</summary>
        public override void Erase(bool erasing)
        {
            base.Erase(erasing);
            foreach (var id in entities)
                if (database?.Lookup(id.Handle.Value) is Entity e && e.IsErased != erasing) e.Erase(erasing);
        }

        /// <summary>The draw order table of this block (in its extension dictionary, created when first asked for).</summary>
        public ObjectId DrawOrderTableId
        {
            get
            {
                if (ExtensionDictionary.IsNull) CreateExtensionDictionary();
                var dict = (DBDictionary)database.Lookup(ExtensionDictionary.Handle.Value);
                return dict.Contains("ACAD_SORTENTS") ? dict.GetAt("ACAD_SORTENTS") : dict.SetAt("ACAD_SORTENTS", new DrawOrderTable());
            }
        }


        private string comments = "";
        private System.Drawing.Bitmap previewIcon;

        public string Comments { get => comments; set { AssertWriteEnabled(); comments = value; } }
        public System.Drawing.Bitmap PreviewIcon { get => previewIcon; set { AssertWriteEnabled(); previewIcon = value; } }
        public bool HasPreviewIcon => previewIcon != null;

        /// <summary>The inserts (BlockReference) of this block that are not erased.</summary>
        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool forceValidity)
        {
            var ids = new ObjectIdCollection();
            if (database == null) return ids;
            foreach (var obj in database.AllObjects())
                if (obj is BlockReference r && !r.IsErased && r.BlockTableRecord == ObjectId) ids.Add(r.ObjectId);
            return ids;
        }

        // ---- external references: the block's drawing is the text file PathName (relative to the host drawing) ----
        private string pathName = "";

        public string PathName { get => pathName; set { AssertWriteEnabled(); pathName = value ?? ""; } }

        internal string ResolvedPath()
        {
            if (pathName.Length == 0) return null;
            var dir = string.IsNullOrEmpty(database?.Filename) ? System.IO.Directory.GetCurrentDirectory() : System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(database.Filename));
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(dir, pathName.Replace('\\', System.IO.Path.DirectorySeparatorChar)));
        }

        public XrefStatus XrefStatus
        {
            get
            {
                if (!IsFromExternalReference) return XrefStatus.NotAnXref;
                var path = ResolvedPath();
                if (path == null) return XrefStatus.Unresolved;
                return System.IO.File.Exists(path) ? XrefStatus.Resolved : XrefStatus.FileNotFound;
            }
        }

        /// <summary>The referenced drawing read from its file, or null when it is not found.</summary>
        public Database GetXrefDatabase(bool includeUnresolved)
        {
            if (XrefStatus != XrefStatus.Resolved) return null;
            var db = new Database(false, true);
            db.ReadDwgFile(ResolvedPath(), System.IO.FileShare.Read, true, null);
            return db;
        }
    }
}
