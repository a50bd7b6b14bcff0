// Stand-in for the host's SlabLoopCollection (Autodesk.Aec.Arch.Geometry): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabLoopCollection : List<SlabLoop>
    {
        public SlabLoopCollection() { }
    }
}
