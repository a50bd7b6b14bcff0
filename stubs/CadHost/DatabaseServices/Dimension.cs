// Stand-in for the host CAD program's Dimension (base of the dimension entities): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Dimension : Entity
    {
        private double dimscale = 1;
        private string dimensionText = "";
        private int blockVersion;

        public double Dimscale { get => dimscale; set { AssertWriteEnabled(); dimscale = value; } }
        public string DimensionText { get => dimensionText; set { AssertWriteEnabled(); dimensionText = value ?? ""; } }

        /// <summary>Computes the dimension's drawn block again (the stand-in counts the computations).</summary>
        public void RecomputeDimensionBlock(bool forceUpdate) { AssertWriteEnabled(); blockVersion++; }
    }
}
