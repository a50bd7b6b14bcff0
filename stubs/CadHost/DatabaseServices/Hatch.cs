// Stand-in for the host CAD program's Hatch: not the real host. Only its pattern scale and whether it follows its boundary.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Hatch : Entity
    {
        private bool associative;
        private double patternScale = 1;

        public bool Associative { get => associative; set { AssertWriteEnabled(); associative = value; } }
        public double PatternScale { get => patternScale; set { AssertWriteEnabled(); patternScale = value; } }

        private int evaluations;

        /// <summary>Computes the hatch lines again from the boundary (the stand-in counts the evaluations).</summary>
        public void EvaluateHatch(bool underEstimateNumLines) { AssertWriteEnabled(); evaluations++; }
    }
}
