namespace ConDataGrid
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Reports a user's request to sort one column, with the column index and sort order; being a
    /// HandledEventArgs, it lets a handler set Handled.
    /// </summary>
    public class UserSortingOnColumnEventArgs : HandledEventArgs
    {
        private int indexOfColumnSorted;
        private SortOrder sortOrder;

        /// <summary>
        /// Handled starts false here, as with the parameterless HandledEventArgs constructor.
        /// </summary>
        public UserSortingOnColumnEventArgs(int indexOfColumnSorted, SortOrder sortOrder)
        {
            this.indexOfColumnSorted = indexOfColumnSorted;
            this.sortOrder = sortOrder;
        }

        /// <summary>
        /// Lets the raiser choose the starting value of Handled.
        /// </summary>
        public UserSortingOnColumnEventArgs(int indexOfColumnSorted, SortOrder sortOrder, bool defaultHandledValue) : base(defaultHandledValue)
        {
            this.indexOfColumnSorted = indexOfColumnSorted;
            this.sortOrder = sortOrder;
        }

        public int IndexOfColumnSorted =>
            this.indexOfColumnSorted;

        public SortOrder SortOrder =>
            this.sortOrder;
    }
}
