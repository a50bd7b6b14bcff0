// Stand-in for the host's NestedGridCellAssignment (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridCellAssignment
    {
        public NestedGridCellAssignment() { }
        public IndexSpecifier CellSpecifier { get; set; }
    }
}
