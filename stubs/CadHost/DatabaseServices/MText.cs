// Stand-in for the host CAD program's MText (multiline text): not the real host. Its box is the
// stored width and height below the location (top-left attachment); columns split the width evenly.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MText : Entity
    {
        private Point3d location;
        private string contents = "";
        private double actualWidth, actualHeight, rotation, textHeight = 2.5;
        private Vector3d normal = Vector3d.ZAxis;
        private ColumnType columnType = ColumnType.NoColumns;
        private int columnCount = 1;

        public Point3d Location { get => location; set { AssertWriteEnabled(); location = value; } }
        public string Contents { get => contents; set { AssertWriteEnabled(); contents = value ?? ""; } }
        public double ActualWidth { get => actualWidth; set { AssertWriteEnabled(); actualWidth = value; } }
        public double ActualHeight { get => actualHeight; set { AssertWriteEnabled(); actualHeight = value; } }
        public double TextHeight { get => textHeight; set { AssertWriteEnabled(); textHeight = value; } }
        public double Rotation { get => rotation; set { AssertWriteEnabled(); rotation = value; } }
        public Vector3d Normal { get => normal; set { AssertWriteEnabled(); normal = value; } }
        public ColumnType ColumnType { get => columnType; set { AssertWriteEnabled(); columnType = value; } }
        public int ColumnCount { get => columnCount; set { AssertWriteEnabled(); columnCount = value; } }
        public override Point3d PickPoint => location;

        public override Extents3d GeometricExtents
        {
            get { var e = new Extents3d(location, location); e.AddPoint(new Point3d(location.X + actualWidth, location.Y - actualHeight, location.Z)); return e; }
        }

        /// <summary>One MText a column, side by side.</summary>
        public void Explode(DBObjectCollection entitySet)
        {
            int n = columnType == ColumnType.NoColumns || columnCount < 1 ? 1 : columnCount;
            for (int i = 0; i < n; i++)
                entitySet.Add(new MText { location = new Point3d(location.X + i * actualWidth / n, location.Y, location.Z), contents = contents, actualWidth = actualWidth / n, actualHeight = actualHeight, rotation = rotation, normal = normal, textHeight = textHeight });
        }

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            location = location.TransformBy(transform);
        }

        private ObjectId textStyleId;

        public ObjectId TextStyleId { get => textStyleId; set { AssertWriteEnabled(); textStyleId = value; } }
    }
}
