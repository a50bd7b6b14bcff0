using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// Column of the block properties table for a parameter whose value set is an increment: a text
    /// column that keeps the increment; the values are checked against the value set when a cell
    /// is validated.
    /// </summary>
    internal class IncrementValueSetColumn : DataGridViewPasteTextBoxColumn
    {
        public double Increment { get; set; }

        public override object Clone()
        {
            IncrementValueSetColumn col = (IncrementValueSetColumn)base.Clone();
            col.Increment = Increment;
            return col;
        }
    }
}
