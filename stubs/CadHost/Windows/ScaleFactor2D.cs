// Stand-in for the host's two-way scale factor (dialog scaling): not the real host.
namespace Autodesk.Windows
{
    public struct ScaleFactor2D
    {
        public ScaleFactor2D(double x, double y) { X = new ScaleFactor(x); Y = new ScaleFactor(y); }

        public static ScaleFactor2D One => new ScaleFactor2D(1.0, 1.0);

        public ScaleFactor X { get; }
        public ScaleFactor Y { get; }
    }
}
