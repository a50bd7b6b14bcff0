// Stand-in for the host's NestedGridDivisionPolyline (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionPolyline : NestedGridDivision
    {
        public NestedGridDivisionPolyline() { }
    }
}
