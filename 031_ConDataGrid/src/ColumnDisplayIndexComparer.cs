/*
 * Orders grid columns by their on-screen position, so sorting with it lists columns left to right
 * as shown.
 */
namespace ConDataGrid
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class ColumnDisplayIndexComparer : IComparer<DataGridViewColumn>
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

            // For example, DisplayIndex 5 against 2 gives 3, which places x after y.
            int rlt = x.DisplayIndex - y.DisplayIndex;
            return rlt;
        }

        #endregion
    }
}
