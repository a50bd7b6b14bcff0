// Stand-in for the host's SlabBase (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class SlabBase : Autodesk.Aec.DatabaseServices.Geo
    {
        public SlabBase() { }
        public Autodesk.Aec.Arch.Geometry.SlabFace Face { get; } = new Autodesk.Aec.Arch.Geometry.SlabFace();
    

        private string roofLineEditOperations = "";
        public string RoofLineEditOperations { get => roofLineEditOperations; set { AssertWriteEnabled(); roofLineEditOperations = value; } }
    }
}
