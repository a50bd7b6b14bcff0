// Stand-in for the host's CellContent (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class CellContent
    {
        public CellContent() { }
        public double Rotation { get; set; }
        public string TextString { get; set; } = "";
    }
}
