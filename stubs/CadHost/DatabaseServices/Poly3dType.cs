// Stand-in for the host's Poly3dType (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum Poly3dType
    {
        SimplePoly,
        QuadSplinePoly,
        CubicSplinePoly,
    }
}
