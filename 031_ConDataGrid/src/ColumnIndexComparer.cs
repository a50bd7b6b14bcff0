/*
 * Orders grid columns by their position in the grid's column collection, whatever order the user
 * has dragged them into on screen.
 */
namespace ConDataGrid
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class ColumnIndexComparer : IComparer<DataGridViewColumn>
    {
        #region IComparer<DataGridViewColumn> 成员

        public int Compare(DataGridViewColumn x, DataGridViewColumn y)
        {
            // A null column sorts before any non-null one, and two nulls compare equal.
            if (x == null)
            {
                if (y == null) return 0;
                return -1;
            }
            
            if (y == null) return 1;

            // For example, Index 1 against 4 gives -3, which places x first.
            int rlt = x.Index - y.Index;
            return rlt;
        }

        #endregion
    }
}
