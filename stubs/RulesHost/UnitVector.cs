// Stand-in for the second CAD host's UnitVector: not the real host.
namespace Inventor
{
    public class UnitVector
    {
        public UnitVector(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
