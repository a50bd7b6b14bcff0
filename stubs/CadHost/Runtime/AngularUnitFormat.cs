// Stand-in for the host CAD program's AngularUnitFormat (the AUNITS values): not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public enum AngularUnitFormat
    {
        Current = -1,
        Degrees = 0,
        DegreesMinutesSeconds = 1,
        Gradians = 2,
        Radians = 3,
        Surveyor = 4
    }
}
