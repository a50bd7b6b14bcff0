// Stand-in for the second CAD host's TransientGeometry: not the real host.
namespace Inventor
{
    /// <summary>Makes free-standing geometry objects.</summary>
    public class TransientGeometry
    {
        public Point CreatePoint(double XCoord = 0, double YCoord = 0, double ZCoord = 0) { return new Point(XCoord, YCoord, ZCoord); }

        public Point2d CreatePoint2d(double XCoord = 0, double YCoord = 0) { return new Point2d(XCoord, YCoord); }

        public Vector CreateVector(double XCoord = 0, double YCoord = 0, double ZCoord = 0) { return new Vector(XCoord, YCoord, ZCoord); }

        public Vector2d CreateVector2d(double XCoord = 0, double YCoord = 0) { return new Vector2d(XCoord, YCoord); }

        public Matrix CreateMatrix() { return new Matrix(); }

        public Matrix2d CreateMatrix2d() { return new Matrix2d(); }
    }
}
