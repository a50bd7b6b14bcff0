// Stand-in for the host IFC export module's OpStylePropertySetsExporter: not the real host.
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Writes the property sets of an object's style (as OpPropertySetsExporter does for objects) to the framework type.</summary>
    public class OpStylePropertySetsExporter
    {
        private readonly DBObject m_object;
        private readonly FwStyleBase m_fwStyle;

        public OpStylePropertySetsExporter(DBObject obj, FwStyleBase fwStyle) { m_object = obj; m_fwStyle = fwStyle; }

        public void Export()
        {
            if (!(m_object is Member member) || m_fwStyle == null || member.StyleId.IsNull) return;
            m_fwStyle.PropertySets = OpPropertySetsExporter.Collect(member.StyleId.GetObject(OpenMode.ForRead));
        }
    }
}
