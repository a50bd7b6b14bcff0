// Stand-in for the host's NestedGridCellOverride (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridCellOverride
    {
        public NestedGridCellOverride() { }
        public IntegerCollection CellPath { get; } = new IntegerCollection();
    }
}
