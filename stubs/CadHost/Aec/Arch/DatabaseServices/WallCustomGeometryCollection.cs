// Stand-in for the host's WallCustomGeometryCollection (Autodesk.Aec.Arch.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class WallCustomGeometryCollection : List<object>
    {
        public WallCustomGeometryCollection() { }
    }
}
