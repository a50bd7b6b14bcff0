// Stand-in for the host CAD program's Polyline (lightweight polyline): not the real host. Vertices in the
// drawing text as "x,y;x,y;...".
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline : Curve
    {
        private List<Point2d> vertices = new List<Point2d>();
        private bool closed;
        private double elevation;

        public int NumberOfVertices => vertices.Count;
        public bool Closed { get => closed; set { AssertWriteEnabled(); closed = value; } }
        public double Elevation { get => elevation; set { AssertWriteEnabled(); elevation = value; } }

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            AssertWriteEnabled();
            vertices.Insert(index, pt);
        }

        public Point2d GetPoint2dAt(int index) => vertices[index];
        public Point3d GetPoint3dAt(int index) => new Point3d(vertices[index].X, vertices[index].Y, elevation);

        public string Vertices
        {
            get
            {
                var parts = new List<string>();
                foreach (var v in vertices) parts.Add(string.Format(CultureInfo.InvariantCulture, "{0},{1}", v.X, v.Y));
                return string.Join(";", parts);
            }
            set
            {
                AssertWriteEnabled();
                vertices = new List<Point2d>();
                foreach (var part in (value ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    var xy = part.Split(',');
                    vertices.Add(new Point2d(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
                }
            }
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (vertices.Count == 0) throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable, "eNotApplicable: no vertices");
                var e = new Extents3d(GetPoint3dAt(0), GetPoint3dAt(0));
                for (int i = 1; i < vertices.Count; i++) e.AddPoint(GetPoint3dAt(i));
                return e;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            for (int i = 0; i < vertices.Count; i++)
            {
                var p = GetPoint3dAt(i).TransformBy(transform);
                vertices[i] = new Point2d(p.X, p.Y);
            }
            elevation = new Point3d(0, 0, elevation).TransformBy(transform).Z;
        }
    }
}
