// Stand-in for the host CAD program's Line: not the real host.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Line : Curve
    {
        private Point3d startPoint;
        private Point3d endPoint;

        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { startPoint = pointer1; endPoint = pointer2; }

        public Point3d StartPoint { get => startPoint; set { AssertWriteEnabled(); startPoint = value; } }
        public Point3d EndPoint { get => endPoint; set { AssertWriteEnabled(); endPoint = value; } }
        public Vector3d Delta => endPoint - startPoint;
        public double Length => Delta.Length;
        /// <summary>
        /// Atan2 gives values from -π to π, so a line pointing downward has a negative angle here;
        /// AutoCAD gives 0 to 2π.
        /// </summary>
        public double Angle => Math.Atan2(Delta.Y, Delta.X);
        public override Point3d PickPoint => startPoint;

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            startPoint = startPoint.TransformBy(transform);
            endPoint = endPoint.TransformBy(transform);
        }

        public override Extents3d GeometricExtents
        {
            get { var e = new Extents3d(startPoint, startPoint); e.AddPoint(endPoint); return e; }
        }
    }
}
