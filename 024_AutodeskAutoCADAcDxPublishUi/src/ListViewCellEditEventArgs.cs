using System;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
    /// <summary>
    /// Arguments of ExListView's cell-edit events: the cell (row, column) and its label text. A handler
    /// may change Label or set CancelEdit to stop the edit.
    /// </summary>
    public class ListViewCellEditEventArgs : EventArgs
    {
        public ListViewCellEditEventArgs(int row, int column, string label)
        {
            Row = row;
            Column = column;
            Label = label;
        }

        public int Row { get; }
        public int Column { get; }
        public string Label { get; set; }
        public bool CancelEdit { get; set; }
    }
}
