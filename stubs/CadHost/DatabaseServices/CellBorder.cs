// Stand-in for the host's CellBorder (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class CellBorder
    {
        public CellBorder() { }
        public double? Margin { get; set; }
    }
}
