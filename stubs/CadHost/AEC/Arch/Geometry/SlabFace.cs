// Stand-in for the host's SlabFace (Autodesk.Aec.Arch.Geometry): not the real host.

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabFace
    {
        public SlabFace() { }
        public SlabLoopCollection Loops { get; } = new SlabLoopCollection();
    }
}
