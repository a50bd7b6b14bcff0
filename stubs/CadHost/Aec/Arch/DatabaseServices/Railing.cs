// Stand-in for the host's Railing (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Railing : Autodesk.Aec.DatabaseServices.Geo
    {
        public Railing() { }
        private RailingComponents m_railComponents;
        public RailingComponents RailComponents { get => m_railComponents; set { AssertWriteEnabled(); m_railComponents = value; } }
    }
}
