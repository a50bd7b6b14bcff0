using System.Windows.Forms;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
    /// <summary>A column of ExListView: a column header whose cells may be edited in place.</summary>
    public class ExColumnHeader : ColumnHeader
    {
        /// <summary>Whether the cells of this column open the in-place editor.</summary>
        public bool AllowCellEdit { get; set; }
    }
}
