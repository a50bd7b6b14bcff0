// Stand-in for the host's AnchorEntityToGridAssembly (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class AnchorEntityToGridAssembly : ImpObject
    {
        public AnchorEntityToGridAssembly() { }
        private bool m_flipX;
        public bool FlipX { get => m_flipX; set { AssertWriteEnabled(); m_flipX = value; } }
        private bool m_flipY;
        public bool FlipY { get => m_flipY; set { AssertWriteEnabled(); m_flipY = value; } }
        private bool m_flipZ;
        public bool FlipZ { get => m_flipZ; set { AssertWriteEnabled(); m_flipZ = value; } }
        public void GetOrientation(out bool flipX, out bool flipY, out bool flipZ) { flipX = m_flipX; flipY = m_flipY; flipZ = m_flipZ; }
    }
}
