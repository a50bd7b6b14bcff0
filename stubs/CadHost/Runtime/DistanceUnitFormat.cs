// Stand-in for the host CAD program's DistanceUnitFormat (the LUNITS values): not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public enum DistanceUnitFormat
    {
        Current = -1,
        Scientific = 1,
        Decimal = 2,
        Engineering = 3,
        Architectural = 4,
        Fractional = 5
    }
}
