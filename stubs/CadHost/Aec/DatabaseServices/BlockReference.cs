// Stand-in for the host's BlockReference (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class BlockReference : Geo
    {
        protected BlockReference() { }

        private Scale3d m_scale = new Scale3d(1);
        public Scale3d Scale { get => m_scale; set { AssertWriteEnabled(); m_scale = value; } }
    }
}
