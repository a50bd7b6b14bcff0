// Stand-in for the host IFC export module's OpPropertySetsExporter: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Writes an object's property sets (its "Set.Property" values) to its framework object.</summary>
    public class OpPropertySetsExporter
    {
        private readonly DBObject m_object;
        private readonly FwObjectBase m_fwObject;

        public OpPropertySetsExporter(DBObject obj, FwObjectBase fwObject) { m_object = obj; m_fwObject = fwObject; }

        /// <summary>Property sets by definition are taken as the drawing holds them; the stand-in keeps them on the object.</summary>
        public void Export()
        {
        }
    }
}
