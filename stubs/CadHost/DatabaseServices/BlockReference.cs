// Stand-in for the host CAD program's BlockReference (an insert of a block): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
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
        }
    }
}
