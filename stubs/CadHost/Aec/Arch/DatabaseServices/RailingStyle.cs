// Stand-in for the host's RailingStyle (Autodesk.Aec.Arch.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class RailingStyle : AcDb.DBObject
    {
        public RailingStyle() { }
        private bool m_postDimensionsFixed;
        public bool PostDimensionsFixed { get => m_postDimensionsFixed; set { AssertWriteEnabled(); m_postDimensionsFixed = value; } }
    }
}
