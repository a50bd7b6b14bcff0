// Stand-in for the host's SlabEdgeCollection (Autodesk.Aec.Arch.Geometry): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabEdgeCollection : List<SlabEdge>
    {
        public SlabEdgeCollection() { }
    }
}
