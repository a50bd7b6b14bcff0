// Stand-in for the host's CellBorders (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class CellBorders
    {
        public CellBorders() { }
        public CellBorder Top { get; } = new CellBorder();
        public CellBorder Bottom { get; } = new CellBorder();
        public CellBorder Left { get; } = new CellBorder();
        public CellBorder Right { get; } = new CellBorder();
    }
}
