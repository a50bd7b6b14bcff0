// Stand-in for the host's SlabFace (Autodesk.Aec.Arch.Geometry): not the real host.

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabFace
    {
        public SlabFace() { }
        public SlabLoopCollection Loops { get; } = new SlabLoopCollection();

        /// <summary>The face's edges are its loops' edges, loop after loop.</summary>
        public int EdgeCount => System.Linq.Enumerable.Sum(Loops, loop => loop.Edges.Count);
        public SlabEdge EdgeAt(int index) => System.Linq.Enumerable.ElementAt(System.Linq.Enumerable.SelectMany(Loops, loop => loop.Edges), index);
    }
}
