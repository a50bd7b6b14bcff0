// Stand-in for the host CAD program's BlockReference (an insert of a block): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Places a block's entities by Position, rotation about Z and ScaleFactors, all combined in
    /// BlockTransform, which shifts the block's origin to 0,0,0, then scales, rotates and moves it
    /// to Position. TransformBy also multiplies the Z scale by the length of the transformed Z
    /// axis. GeometricExtents joins each entity's box under BlockTransform, skips entities whose
    /// box throws, and throws NotApplicable when no box is left. Explode adds transformed clones of
    /// the block's entities. DynamicProperties reads "Width=2.5;Label=A" as Width, the double 2.5,
    /// and Label, the string A, using the invariant culture.
    /// </summary>
    public class BlockReference : Entity
    {
        private Point3d position;
        private ObjectId blockTableRecord;
        private double rotation;
        private AttributeCollection attributeCollection = new AttributeCollection();

        public BlockReference() { }
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            this.position = position;
            this.blockTableRecord = blockTableRecord;
        }

        public Point3d Position { get => position; set { AssertWriteEnabled(); position = value; } }
        public ObjectId BlockTableRecord { get => blockTableRecord; set { AssertWriteEnabled(); blockTableRecord = value; } }
        public double Rotation { get => rotation; set { AssertWriteEnabled(); rotation = value; } }
        public AttributeCollection AttributeCollection => attributeCollection;
        public string Name => database?.Lookup(blockTableRecord.Handle.Value) is BlockTableRecord b ? b.Name : "";
        public override Point3d PickPoint => position;

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            position = position.TransformBy(transform);
            // The insert's own axes follow the transform: their new direction is the rotation, their new lengths the scales.
            var x = transform.Transform(new Vector3d(System.Math.Cos(rotation), System.Math.Sin(rotation), 0));
            var y = transform.Transform(new Vector3d(-System.Math.Sin(rotation), System.Math.Cos(rotation), 0));
            rotation = System.Math.Atan2(x.Y, x.X);
            m_scaleFactors = new Scale3d(m_scaleFactors.X * x.Length, m_scaleFactors.Y * y.Length, m_scaleFactors.Z * transform.Transform(Vector3d.ZAxis).Length);
        }

        /// <summary>From the block's own coordinates (its origin at 0,0,0) to where the insert shows it.</summary>
        public Matrix3d BlockTransform
        {
            get
            {
                var origin = database?.Lookup(blockTableRecord.Handle.Value) is BlockTableRecord b ? b.Origin : Point3d.Origin;
                var scale = Matrix3d.FromRows(new double[] { m_scaleFactors.X, 0, 0, 0, 0, m_scaleFactors.Y, 0, 0, 0, 0, m_scaleFactors.Z, 0, 0, 0, 0, 1 });
                return Matrix3d.Displacement(position.GetAsVector()) * Matrix3d.Rotation(rotation, Vector3d.ZAxis, Point3d.Origin) * scale * Matrix3d.Displacement(-origin.GetAsVector());
            }
        }

        /// <summary>The box of the block's entities as the insert shows them.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var block = database?.Lookup(blockTableRecord.Handle.Value) as BlockTableRecord;
                Extents3d? box = null;
                if (block != null)
                    foreach (ObjectId id in block)
                        if (database.Lookup(id.Handle.Value) is Entity e)
                        {
                            Extents3d part;
                            try { part = e.GeometricExtents; } catch (Runtime.Exception) { continue; }
                            part.TransformBy(BlockTransform);
                            if (box == null) box = part; else { var b = box.Value; b.AddExtents(part); box = b; }
                        }
                if (box == null) throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable, "eNotApplicable: empty block");
                return box.Value;
            }
        }

        /// <summary>Copies of the block's entities where the insert shows them.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            if (!(database?.Lookup(blockTableRecord.Handle.Value) is BlockTableRecord block)) throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable, "eNotApplicable: no block");
            var transform = BlockTransform;
            foreach (ObjectId id in block)
                if (database.Lookup(id.Handle.Value) is Entity e)
                {
                    var copy = (Entity)e.Clone();
                    copy.TransformBy(transform);
                    entitySet.Add(copy);
                }
        }

        // added for part 006
        private Scale3d m_scaleFactors = new Scale3d(1);
        public Scale3d ScaleFactors { get => m_scaleFactors; set { AssertWriteEnabled(); m_scaleFactors = value; } }

        // added for part 020: a dynamic block's insert. Its block is its dynamic block (no anonymous copies here), and
        // its dynamic properties are named values, in the drawing text DynamicProperties="Name=value;..."
        private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> dynamicProperties = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>();
        public ObjectId DynamicBlockTableRecord => blockTableRecord;
        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection => new DynamicBlockReferencePropertyCollection(this, dynamicProperties.Count);

        internal string DynamicPropertyName(int index) => dynamicProperties[index].Key;
        internal object GetDynamicValue(int index) => dynamicProperties[index].Value;
        internal void SetDynamicValue(int index, object value)
        {
            AssertWriteEnabled();
            dynamicProperties[index] = new System.Collections.Generic.KeyValuePair<string, object>(dynamicProperties[index].Key, value);
        }

        public string DynamicProperties
        {
            get => string.Join(";", dynamicProperties.ConvertAll(p => p.Key + "=" + (p.Value is System.IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.InvariantCulture) : p.Value)));
            set
            {
                AssertWriteEnabled();
                dynamicProperties.Clear();
                foreach (var item in (value ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = item.Split(new[] { '=' }, 2);
                    object v = pair.Length < 2 ? "" : pair[1];
                    if (double.TryParse((string)v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number)) v = number;
                    dynamicProperties.Add(new System.Collections.Generic.KeyValuePair<string, object>(pair[0], v));
                }
            }
        }
    }
}
