// Stand-in for the building-design layer's solid modeler Body: not the real host. It keeps the solid as
using System.Collections;
// its corner points (a box is 8 corners) and moves them with Transform.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Modeler
{
    public class Body
    {
        public Body() { }

        /// <summary>A box from min to max (its 8 corners).</summary>
        public static Body Box(Point3d min, Point3d max)
        {
            var b = new Body();
            foreach (var x in new[] { min.X, max.X })
                foreach (var y in new[] { min.Y, max.Y })
                    foreach (var z in new[] { min.Z, max.Z })
                        b.Vertices.Add(new Point3d(x, y, z));
            return b;
        }

        public IList<Point3d> Vertices { get; } = new List<Point3d>();
        public bool IsNull => Vertices.Count == 0;
        public bool IsValid => true;

        public void Transform(Matrix3d m)
        {
            for (int i = 0; i < Vertices.Count; i++) Vertices[i] = Vertices[i].TransformBy(m);
        }
    

        public Point3d Centroid { get; set; }

        // ---- its faces (drawing text: "Body=4" = a body of four faces) ----
        public ICollection Faces { get; } = new ArrayList();

        public static Body Parse(string faceCount)
        {
            var body = new Body();
            for (int i = 0, n = int.Parse(faceCount); i < n; i++) ((ArrayList)body.Faces).Add(new object());
            return body;
        }

        public override string ToString() => Faces.Count.ToString();
    }
}
