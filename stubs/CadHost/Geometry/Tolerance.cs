// Stand-in for the host CAD program's Tolerance (geometric comparison tolerances): not the real host.
namespace Autodesk.AutoCAD.Geometry
{
    public struct Tolerance
    {
        public Tolerance(double equalVector, double equalPoint) { EqualVector = equalVector; EqualPoint = equalPoint; }
        public static Tolerance Global => new Tolerance(1e-10, 1e-10);
        public double EqualVector { get; }
        public double EqualPoint { get; }
    }
}
