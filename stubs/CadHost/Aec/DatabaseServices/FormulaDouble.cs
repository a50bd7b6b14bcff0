// Stand-in for the host's FormulaDouble (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class FormulaDouble
    {
        public FormulaDouble() { }
        public double Value { get; set; }
        public string FormulaDescription { get; set; } = "";
    }
}
