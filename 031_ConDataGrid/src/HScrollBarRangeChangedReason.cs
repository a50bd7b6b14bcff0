/*
 * Lists the reasons the horizontal scroll bar's range may need recomputing, and declares the
 * delegate for handlers that take HScrollBarRangeChangedEventArgs.
 */
namespace ConDataGrid
{
    internal enum HScrollBarRangeChangedReason
    {
        InitScrollBars, 
        ClientSizeChanged,
        ColumnWidthChanged, 
        ColumnDividerWidthChanged,
        ColumnIndexChanged, 
        ColumnVisibled, 
        ColumnUnvisibled,
        ColumnFrozen,
        ColumnUnfrozen,
        ColumnInDefaultState,
        RowHeadersWidthChanged
    }

    internal delegate void HScrollBarRangeChangedEventHandler(object sender, HScrollBarRangeChangedEventArgs e);
}
