// Stand-in for the second CAD host's UnitVector2d: not the real host.
namespace Inventor
{
    public class UnitVector2d
    {
        public UnitVector2d(double x, double y) { X = x; Y = y; }

        public double X { get; }
        public double Y { get; }
    }
}
