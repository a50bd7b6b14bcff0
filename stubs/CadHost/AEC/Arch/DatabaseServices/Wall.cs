// Stand-in for the host's Wall (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Wall : Autodesk.Aec.DatabaseServices.Geo
    {
        public Wall() { }
        private bool m_dontCleanup;
        public bool DontCleanup { get => m_dontCleanup; set { AssertWriteEnabled(); m_dontCleanup = value; } }
        public WallCustomGeometryCollection WallCustomGeometry { get; } = new WallCustomGeometryCollection();
    }
}
