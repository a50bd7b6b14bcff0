// Stand-in for the host's Wall (Autodesk.Aec.Arch.DatabaseServices): not the real host. It keeps the counts
// the ribbon reads (drawing text: "Wall WallModifierCount=2 WallCustomGeometryBodyCount=1 ...").
using System.Collections;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Wall : Autodesk.Aec.DatabaseServices.Geo
    {
        public Wall() { }
        private bool m_dontCleanup;
        public bool DontCleanup { get => m_dontCleanup; set { AssertWriteEnabled(); m_dontCleanup = value; } }
        public WallCustomGeometryCollection WallCustomGeometry { get; } = new WallCustomGeometryCollection();

        private int sweepCount, modifierCount, bodyCount, interferencesCount;

        public int WallCustomGeometrySweepCount { get => sweepCount; set { AssertWriteEnabled(); sweepCount = value; } }
        public int WallModifierCount { get => modifierCount; set { AssertWriteEnabled(); modifierCount = value; } }
        public int WallCustomGeometryBodyCount { get => bodyCount; set { AssertWriteEnabled(); bodyCount = value; } }
        public int WallInterferencesCount { get => interferencesCount; set { AssertWriteEnabled(); interferencesCount = value; } }

        /// <summary>The wall's component overrides (cleanup overrides made in place).</summary>
        public ICollection WallComponentOverrides { get; } = new ArrayList();

        /// <summary>The roof/floor line edits applied in place, in order, comma-separated
        /// (AddGable, AddStep, Reverse, Remove); empty when none.</summary>
        public string RoofLineEditOperations { get => roofLineEditOperations; set { AssertWriteEnabled(); roofLineEditOperations = value; } }
        private string roofLineEditOperations = "";
    }
}
