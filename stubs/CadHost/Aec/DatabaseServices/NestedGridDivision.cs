// Stand-in for the host's NestedGridDivision (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivision
    {
        public NestedGridDivision() { }
    }
}
