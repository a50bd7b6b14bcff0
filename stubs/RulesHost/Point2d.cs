// Stand-in for the second CAD host's Point2d: not the real host.
namespace Inventor
{
    public class Point2d
    {
        /// <summary>
        /// Inventor makes these through TransientGeometry.CreatePoint2d, not a constructor.
        /// </summary>
        public Point2d(double x, double y) { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }

        public Point2d Copy() { return new Point2d(X, Y); }

        public double DistanceTo(Point2d point) { return VectorTo(point).Length; }

        public void GetPointData(ref double[] Coords) { Coords = new[] { X, Y }; }

        public void PutPointData(ref double[] Coords) { X = Coords[0]; Y = Coords[1]; }

        public bool IsEqualTo(Point2d point, double Tolerance = 0) { return DistanceTo(point) <= Tolerance; }

        public void TransformBy(Matrix2d Matrix)
        {
            double[] r = Matrix.Apply(X, Y, 1.0);
            X = r[0]; Y = r[1];
        }

        public void TranslateBy(Vector2d Vector) { X += Vector.X; Y += Vector.Y; }

        public Vector2d VectorTo(Point2d point) { return new Vector2d(point.X - X, point.Y - Y); }
    }
}
