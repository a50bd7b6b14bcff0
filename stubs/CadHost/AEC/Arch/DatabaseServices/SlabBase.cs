// Stand-in for the building-design layer's slab base class: not the real host. Holds its face (edges with styles).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public abstract class SlabBase : Entity
    {
        public Autodesk.Aec.Arch.Geometry.SlabFace Face { get; } = new Autodesk.Aec.Arch.Geometry.SlabFace();

        /// <summary>The roof/floor line edits applied in place, in order, comma-separated
        /// (AddGable, AddStep, Reverse, Remove); empty when none.</summary>
        public string RoofLineEditOperations { get => roofLineEditOperations; set { AssertWriteEnabled(); roofLineEditOperations = value; } }
        private string roofLineEditOperations = "";
    }
}
