// Stand-in for the host's WallCustomGeometrySweep (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class WallCustomGeometrySweep
    {
        public WallCustomGeometrySweep() { }
    }
}
