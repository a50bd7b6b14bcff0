/*
 * Carries the reason a grid's horizontal scroll range changed, so ConDataGridControl can keep its
 * own scroll position when a column is unfrozen and copy the grid's bar otherwise.
 */
namespace ConDataGrid
{
    using System;

    internal class HScrollBarRangeChangedEventArgs : EventArgs
    {
        private HScrollBarRangeChangedReason reason;

        public HScrollBarRangeChangedEventArgs(HScrollBarRangeChangedReason reason)
        {
            this.reason = reason;
        }

        public HScrollBarRangeChangedReason Reason
        {
            get => 
                this.reason;
            set
            {
                this.reason = value;
            }
        }
    }
}
