// Stand-in for the host IFC export module's OpSpatialContainerBase: not the real host.
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>The spatial element (site, building, storey) the exported products are placed in.</summary>
    public class OpSpatialContainerBase : OpObjectBase
    {
        public OpSpatialContainerBase(FwSpatialElementBase fwObject) : base(fwObject) { }
        public override void Export() { }
        public override void Import() { }
    }
}
