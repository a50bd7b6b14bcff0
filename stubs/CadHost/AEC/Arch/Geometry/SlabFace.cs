// Stand-in for the building-design layer's slab face: not the real host. Holds its edges.
using System.Collections.Generic;

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabFace
    {
        private readonly List<SlabEdge> edges = new List<SlabEdge>();

        public int EdgeCount => edges.Count;

        public SlabEdge EdgeAt(int index) => edges[index];
    }
}
