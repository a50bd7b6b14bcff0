// Stand-in for the host's NestedGridCellMergeData (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridCellMergeData
    {
        public NestedGridCellMergeData() { }
        public IntegerCollection PrimaryCellPath { get; } = new IntegerCollection();
        public IntegerCollection SecondaryCellPath { get; } = new IntegerCollection();
    }
}
