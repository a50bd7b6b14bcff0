// Stand-in for the host's SlabLoop (Autodesk.Aec.Arch.Geometry): not the real host.

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabLoop
    {
        public SlabLoop() { }
        public SlabEdgeCollection Edges { get; } = new SlabEdgeCollection();
    }
}
