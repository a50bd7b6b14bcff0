// Stand-in for the building-design layer's units: not the real host.
namespace Autodesk.Aec.DatabaseServices
{
    public enum BuiltInUnit
    {
        Inch,
        Foot,
        Millimeter,
        Centimeter,
        Meter,
    }
}
