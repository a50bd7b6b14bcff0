// Stand-in for the host's WallCustomGeometryBody (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class WallCustomGeometryBody
    {
        public WallCustomGeometryBody() { }
    }
}
