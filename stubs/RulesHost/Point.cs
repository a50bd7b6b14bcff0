// Stand-in for the second CAD host's Point: not the real host.
using System;

namespace Inventor
{
    public class Point
    {
        /// <summary>
        /// Inventor makes points through TransientGeometry.CreatePoint, not a constructor.
        /// </summary>
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point Copy() { return new Point(X, Y, Z); }

        public double DistanceTo(Point point) { return VectorTo(point).Length; }

        public void GetPointData(ref double[] Coords) { Coords = new[] { X, Y, Z }; }

        public void PutPointData(ref double[] Coords) { X = Coords[0]; Y = Coords[1]; Z = Coords[2]; }

        public bool IsEqualTo(Point point, double Tolerance = 0) { return DistanceTo(point) <= Tolerance; }

        public void TransformBy(Matrix Matrix)
        {
            double[] r = Matrix.Apply(X, Y, Z, 1.0);
            X = r[0]; Y = r[1]; Z = r[2];
        }

        public void TranslateBy(Vector Vector) { X += Vector.X; Y += Vector.Y; Z += Vector.Z; }

        public Vector VectorTo(Point point) { return new Vector(point.X - X, point.Y - Y, point.Z - Z); }
    }
}
