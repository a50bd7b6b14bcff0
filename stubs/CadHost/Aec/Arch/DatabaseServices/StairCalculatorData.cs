// Stand-in for the host's StairCalculatorData (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class StairCalculatorData
    {
        public StairCalculatorData() { }
        public double LeftSideClearance { get; set; }
        public double RightSideClearance { get; set; }
    }
}
