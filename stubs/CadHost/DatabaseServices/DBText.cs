// Stand-in for the host CAD program's DBText (single-line text): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBText : Entity
    {
        private Point3d position;
        private string textString = "";
        private double height = 2.5;
        private ObjectId textStyleId;

        public Point3d Position { get => position; set { AssertWriteEnabled(); position = value; } }
        public string TextString { get => textString; set { AssertWriteEnabled(); textString = value ?? ""; } }
        public double Height { get => height; set { AssertWriteEnabled(); height = value; } }
        public ObjectId TextStyleId { get => textStyleId; set { AssertWriteEnabled(); textStyleId = value; } }
        public override Point3d PickPoint => position;

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            var p = position.TransformBy(transform);
            height *= transform.Transform(new Vector3d(0, 1, 0)).Length;
            position = p;
        }
    }
}
