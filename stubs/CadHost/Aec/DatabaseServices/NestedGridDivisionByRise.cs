// Stand-in for the host's NestedGridDivisionByRise (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionByRise : NestedGridDivision
    {
        public NestedGridDivisionByRise() { }
    }
}
