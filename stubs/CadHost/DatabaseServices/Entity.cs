// Stand-in for the host CAD program's Entity: not the real host. An object with a layer, owned by a block.
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Entity : DBObject
    {
        private ObjectId layerId;
        private string pendingLayer;
        private Color color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        private string linetype = "ByLayer";
        private bool visible = true;

        /// <summary>The layer name; setting it looks the layer up in the drawing (eKeyNotFound if absent).</summary>
        public string Layer
        {
            get
            {
                if (database != null && layerId.IsValid && database.Lookup(layerId.Handle.Value) is LayerTableRecord r) return r.Name;
                return pendingLayer ?? "0";
            }
            set
            {
                AssertWriteEnabled();
                if (database == null) { pendingLayer = value; return; }
                layerId = database.FindLayer(value);
                if (layerId.IsNull) throw new Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: layer " + value);
                pendingLayer = null;
            }
        }

        public ObjectId LayerId
        {
            get => layerId;
            set { AssertWriteEnabled(); layerId = value; pendingLayer = null; }
        }

        public Color Color { get => color; set { AssertWriteEnabled(); color = value; } }
        public int ColorIndex
        {
            get => color.ColorIndex;
            set { AssertWriteEnabled(); color = Color.FromColorIndex(ColorMethod.ByAci, (short)value); }
        }
        public string Linetype { get => linetype; set { AssertWriteEnabled(); linetype = value; } }
        public bool Visible { get => visible; set { AssertWriteEnabled(); visible = value; } }

        public ObjectId BlockId => OwnerId;
        public string BlockName => database?.Lookup(OwnerId.Handle.Value) is BlockTableRecord b ? b.Name : "";

        /// <summary>Takes the drawing's current layer when none was given (as the host does on append).</summary>
        public void SetDatabaseDefaults() => SetDatabaseDefaults(database);
        public void SetDatabaseDefaults(Database db)
        {
            if (db == null) return;
            if (pendingLayer != null)
            {
                var id = db.FindLayer(pendingLayer);
                if (!id.IsNull) { layerId = id; pendingLayer = null; }
            }
            if (layerId.IsNull || layerId.Database != db) layerId = db.Clayer;
        }

        /// <summary>True when the entity's layer is locked.</summary>
        internal bool IsOnLockedLayer => database?.Lookup(layerId.Handle.Value) is LayerTableRecord r && r.IsLocked;

        public virtual void TransformBy(Matrix3d transform) { AssertWriteEnabled(); }

        public virtual Entity GetTransformedCopy(Matrix3d transform)
        {
            var copy = (Entity)Clone();
            copy.TransformBy(transform);
            return copy;
        }

        /// <summary>The point a pick at the prompt reports (PromptEntityResult.PickedPoint).</summary>
        public virtual Point3d PickPoint => Point3d.Origin;

        private LineWeight lineWeight = LineWeight.ByLayer;
        public LineWeight LineWeight { get => lineWeight; set { AssertWriteEnabled(); lineWeight = value; } }

        public void Highlight() { }
        public void Unhighlight() { }
        public void RecordGraphicsModified(bool setModified) { }

        /// <summary>The entity's bounding box; an entity without a shape here has none (eNotApplicable).</summary>
        public virtual Extents3d GeometricExtents => throw new Exception(ErrorStatus.NotApplicable, "eNotApplicable: no extents for " + GetType().Name);

        /// <summary>Takes the layer, colour, linetype and visibility of the other entity.</summary>
        public void SetPropertiesFrom(Entity entity)
        {
            AssertWriteEnabled();
            if (entity.database == database || database == null) { layerId = entity.layerId; pendingLayer = entity.pendingLayer; }
            color = entity.color;
            linetype = entity.linetype;
            visible = entity.visible;
        }
    
        // ---- added for parts 006 and 049 ----
        private HyperLinkCollection hyperlinks = new HyperLinkCollection();
        public HyperLinkCollection Hyperlinks => hyperlinks;
        public bool IsAProxy => this is ProxyEntity;
    

        /// <summary>Highlights a nested part: no graphics here, as Highlight().</summary>
        public void Highlight(FullSubentityPath subId, bool highlightAll) { }
    }
}
