// Stand-in for the host's NestedGridDivisionDivideBy (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionDivideBy : NestedGridDivision
    {
        public NestedGridDivisionDivideBy() { }
    }
}
