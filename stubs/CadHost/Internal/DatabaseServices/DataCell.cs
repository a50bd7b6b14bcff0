// Stand-in for the host CAD program's table cell value: not the real host. Holds one integer, real or text.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class DataCell
    {
        public CellType CellType { get; private set; }
        public object Value { get; private set; }

        public void SetInteger(int value) { CellType = CellType.Integer; Value = value; }
        public void SetDouble(double value) { CellType = CellType.Double; Value = value; }
        public void SetString(string value) { CellType = CellType.CharPtr; Value = value; }
    }
}
