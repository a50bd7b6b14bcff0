/*
 * Compares ListView rows by one subitem column's text, reading column and direction on each
 * comparison.
 */
using System.Collections;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    class ListViewItemComparer : IComparer
    {
        SortOrder _order;
        public SortOrder SortOrder { get { return _order; } set { _order = value; } }
        int _column = -1;
        public int ColumnIndex { get { return _column; } set { _column = value; } }

        public int Compare(object x, object y)
        {
            ListViewItem lvi1 = (ListViewItem)x;
             // A negative index, the default, or one past this row's subitems gives empty text.
             string text1 = _column >= 0 && _column < lvi1.SubItems.Count ?
                lvi1.SubItems[_column].Text : string.Empty;
            ListViewItem lvi2 = (ListViewItem)y;
             string text2 = _column >= 0 && _column < lvi2.SubItems.Count ?
                lvi2.SubItems[_column].Text : string.Empty;

            // Any order but Ascending, None included, sorts descending by swapping operands.
            if(_order == SortOrder.Ascending)
                return string.Compare(text1, text2);
            return string.Compare(text2, text1);
        }
    }
}
