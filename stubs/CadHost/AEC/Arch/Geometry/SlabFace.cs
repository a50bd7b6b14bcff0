// Stand-in for the host's SlabFace (Autodesk.Aec.Arch.Geometry): not the real host.

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabFace
    {
        public SlabFace() { }
        public SlabLoopCollection Loops { get; } = new SlabLoopCollection();
    

        private readonly System.Collections.Generic.List<SlabEdge> edges = new System.Collections.Generic.List<SlabEdge>();
        public int EdgeCount => edges.Count;
        public SlabEdge EdgeAt(int index) => edges[index];
    }
}
