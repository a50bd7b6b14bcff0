// Stand-in for the host's MultiViewBlockReference (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockReference : BlockReference
    {
        public MultiViewBlockReference() { }
        private Vector3d m_scaleDependentOffset;
        public Vector3d ScaleDependentOffset { get => m_scaleDependentOffset; set { AssertWriteEnabled(); m_scaleDependentOffset = value; } }
        public MultiViewBlockViewInstanceCollection ViewInstances { get; } = new MultiViewBlockViewInstanceCollection();
    }
}
