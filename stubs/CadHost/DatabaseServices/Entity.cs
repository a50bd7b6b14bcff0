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

        /// <summary>Moves every point the entity keeps: the Point3d fields of its class and of the classes between
        /// it and Entity, and their arrays and lists. A class with lengths or angles also changes those.</summary>
        public virtual void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            for (var type = GetType(); type != typeof(Entity); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(this);
                    if (value is Point3d point) field.SetValue(this, point.TransformBy(transform));
                    else if (value is System.Collections.Generic.IList<Point3d> points) for (int i = 0; i < points.Count; i++) points[i] = points[i].TransformBy(transform);
                    else if (value is System.Collections.Generic.List<System.Collections.Generic.List<Point3d>> lines) foreach (var line in lines) for (int i = 0; i < line.Count; i++) line[i] = line[i].TransformBy(transform);
                }
        }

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

        private double linetypeScale = 1;
        private PlotStyleDescriptor plotStyleNameId = new PlotStyleDescriptor(ObjectId.Null, PlotStyleNameType.PlotStyleNameByLayer);

        public double LinetypeScale { get => linetypeScale; set { AssertWriteEnabled(); linetypeScale = value; } }
        public PlotStyleDescriptor PlotStyleNameId { get => plotStyleNameId; set { AssertWriteEnabled(); plotStyleNameId = value; } }

        /// <summary>The record of the entity's linetype (by name in its drawing's linetype table), or null.</summary>
        public ObjectId LinetypeId
        {
            get
            {
                if (database == null) return ObjectId.Null;
                var table = (LinetypeTable)database.Lookup(database.LinetypeTableId.Handle.Value);
                return table.Has(linetype) ? table[linetype] : ObjectId.Null;
            }
            set
            {
                AssertWriteEnabled();
                if (value.Database?.Lookup(value.Handle.Value) is LinetypeTableRecord r) linetype = r.Name;
            }
        }

        /// <summary>The stand-in's entities all lie in a plane.</summary>
        public virtual bool IsPlanar => true;

        public virtual void Explode(DBObjectCollection entitySet) => throw new Exception(ErrorStatus.NotApplicable, "eNotApplicable: cannot explode " + GetType().Name);

        public override int SetAttributes(GraphicsInterface.DrawableTraits traits)
        {
            traits.TrueColor = color.IsByColor ? new EntityColor(color.Red, color.Green, color.Blue) : new EntityColor(color.ColorMethod, color.ColorIndex);
            traits.Layer = layerId;
            traits.LineType = LinetypeId;
            traits.LineWeight = lineWeight;
            traits.LineTypeScale = linetypeScale;
            return 0;
        }
    }
}
