/*
 * Wraps a ConDataGridView in a user control that draws its own vertical scroll bar on the right
 * and a navigation bar along the bottom, and keeps both in step with the grid. Grid events about
 * scroll range, scroll position, current cell and blank area flow outward into those controls.
 * Scrolls, first/previous/next/last presses and a typed record number flow back into grid calls.
 * The isUserDoVScroll and isUserDoHScroll flags mark a user-driven scroll so the grid's resulting
 * position event does not reset the bar mid-scroll. The navigation bar counts rows from 1, with 0
 * meaning no current row.
 */
namespace ConDataGrid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Autodesk.Windows.Forms;

    public class ConDataGridControl : UserControl
    {
        private IContainer components;
        private ConDataGridView dataGridView1;
        private NavigationBar navigationBar1;
        private VScrollBar vScrollBar1;
        /// <summary>
        /// Overlay placed over the grid's BlankBounds and painted in the grid background colour;
        /// shown only while the grid has rows and that rectangle is not empty.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Zero-based row last pushed to the navigation bar, or -1 for none; starting at -1 means a
        /// grid with no current row causes no update in dataGridView1_CurrentCellChanged.
        /// </summary>
        private int curRowIndex;
        /// <summary>
        /// True only while vScrollBar1_Scroll is driving the grid, so
        /// dataGridView1_VScrollBarPosChanged ignores the position change that scroll causes.
        /// </summary>
        private bool isUserDoVScroll;
        /// <summary>
        /// Same role for the horizontal scroll item: set during ScrollItem_Scroll so
        /// dataGridView1_HScrollBarPosChanged does not write back into the item.
        /// </summary>
        private bool isUserDoHScroll;
        /// <summary>
        /// Started when the grid's horizontal bar shows or hides; each tick relays out the grid,
        /// and the timer stops after a pass that changes no size.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Overlay sized to the grid's own horizontal bar bounds and painted in the grid background
        /// colour while that bar is visible.
        /// </summary>
        private Label label2;

        public ConDataGridControl()
        {
            this.curRowIndex = -1;
            this.InitializeComponent();
            // Turns off the user control's own scrolling; the grid keeps only its horizontal bar
            // because vertical scrolling goes through vScrollBar1.
            this.HScroll = false;
            this.VScroll = false;
            this.vScrollBar1.Width = SystemInformation.VerticalScrollBarWidth;
            this.dataGridView1.ScrollBars = ScrollBars.Horizontal;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = true;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            DataGridViewCellStyle defaultCellStyle = this.dataGridView1.DefaultCellStyle;
            if (defaultCellStyle != null)
            {
                defaultCellStyle.WrapMode = DataGridViewTriState.False;
            }
            defaultCellStyle = this.dataGridView1.ColumnHeadersDefaultCellStyle;
            if (defaultCellStyle != null)
            {
                defaultCellStyle.WrapMode = DataGridViewTriState.False;
            }
            Font defaultStyleFont = this.dataGridView1.StyleFont;
            this.dataGridView1.DefaultStyleFont = defaultStyleFont;
            Color styleForeColor = this.dataGridView1.StyleForeColor;
            this.dataGridView1.StyleForeColor = styleForeColor;
            // Handlers are attached only after InitializeComponent has created every child. The
            // grid's range, position and current-cell events feed the outer controls, and
            // navigation bar and vScrollBar1 events feed back into the grid.
            this.ClientSizeChanged += new EventHandler(this.ConDataGridControl_ClientSizeChanged);
            this.dataGridView1.HScrollBar.VisibleChanged += new EventHandler(this.HScrollBar_VisibleChanged);
            this.dataGridView1.HScrollBar.SizeChanged += new EventHandler(this.HScrollBar_SizeChanged);
            this.dataGridView1.HScrollBar.LocationChanged += new EventHandler(this.HScrollBar_LocationChanged);
            this.navigationBar1.MoveFirstItem.MouseDown += new MouseEventHandler(this.MoveFirstItem_MouseDown);
            this.navigationBar1.MoveLastItem.MouseDown += new MouseEventHandler(this.MoveLastItem_MouseDown);
            this.navigationBar1.MoveNextItem.MoveTo += new EventHandler(this.MoveNextItem_MoveTo);
            this.navigationBar1.MoveNextItem.EndMove += new EventHandler(this.MoveNextItem_EndMove);
            this.navigationBar1.MovePrevItem.MoveTo += new EventHandler(this.MovePrevItem_MoveTo);
            this.navigationBar1.MovePrevItem.EndMove += new EventHandler(this.MovePrevItem_EndMove);
            this.navigationBar1.EditItem.PreviewKeyDown += new PreviewKeyDownEventHandler(this.EditItem_PreviewKeyDown);
            this.navigationBar1.EditItem.Leave += new EventHandler(this.EditItem_Leave);
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.VScrollBarRangeChanged += new EventHandler(this.dataGridView1_VScrollBarRangeChanged);
            this.dataGridView1.VScrollBarPosChanged += new EventHandler(this.dataGridView1_VScrollBarPosChanged);
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
            this.dataGridView1.BlankAreaNeedRedrawed += new HandledEventHandler(this.dataGridView1_BlankAreaNeedRedrawed);
            this.dataGridView1.HScrollBarRangeChanged += new HScrollBarRangeChangedEventHandler(this.dataGridView1_HScrollBarRangeChanged);
            this.dataGridView1.HScrollBarPosChanged += new EventHandler(this.dataGridView1_HScrollBarPosChanged);
            this.navigationBar1.ScrollItem.Scroll += new ScrollEventHandler(this.ScrollItem_Scroll);
        }

        /// <summary>
        /// Passes the same scale factor on to OnScaleControl after the base scaling has run.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            this.OnScaleControl(factor);
        }

        /// <summary>
        /// Keeps label1 over the rectangle the grid reports as BlankBounds. It is hidden when the
        /// grid has no rows or that rectangle is empty; otherwise it takes those bounds and the
        /// grid background colour. Called after vertical range and position changes so the overlay
        /// follows scrolling.
        /// </summary>
        private void CleanBlankArea()
        {
            if (this.dataGridView1.RowCount <= 0)
            {
                this.label1.Visible = false;
            }
            else
            {
                Rectangle blankBounds = this.dataGridView1.BlankBounds;
                if (blankBounds.IsEmpty)
                {
                    this.label1.Visible = false;
                }
                else
                {
                    this.dataGridView1.RectangleToScreen(blankBounds);
                    this.label1.BackColor = this.dataGridView1.BackgroundColor;
                    this.RectangleToClient(blankBounds);
                    this.label1.Bounds = blankBounds;
                    this.label1.Visible = true;
                }
            }
        }

        private void InvalidateBlankArea()
        {
            if (this.label1.Visible)
            {
                this.label1.Invalidate();
            }
        }

        /// <summary>
        /// Skips the work if an earlier handler already set Handled; otherwise repaints label1 when
        /// it is shown and marks the request as served.
        /// </summary>
        private void dataGridView1_BlankAreaNeedRedrawed(object sender, HandledEventArgs e)
        {
            if (!e.Handled)
            {
                this.InvalidateBlankArea();
                e.Handled = true;
            }
        }

        /// <summary>
        /// A range change can alter both the limits and the position, so the whole vertical bar is
        /// rebuilt from the grid's heights before the overlay is refitted.
        /// </summary>
        private void dataGridView1_VScrollBarRangeChanged(object sender, EventArgs e)
        {
            this.ResetVScrollBar();
            this.CleanBlankArea();
        }

        /// <summary>
        /// A position change caused by a user scroll is ignored here, because vScrollBar1_Scroll
        /// sets the final thumb value itself.
        /// </summary>
        private void dataGridView1_VScrollBarPosChanged(object sender, EventArgs e)
        {
            if (!this.isUserDoVScroll)
            {
                this.ResetVScrollBarPos();
                this.CleanBlankArea();
            }
        }

        /// <summary>
        /// Translates the outer bar's events into grid scrolling. Arrow clicks move one row and
        /// track clicks move one page. Thumb, first, last and end events jump to the row at the new
        /// value. Nothing happens until the grid reports its scroll bars initialised.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.dataGridView1.IsScrollBarsInit)
            {
                this.isUserDoVScroll = true;
                int value = 0;
                switch (e.Type)
                {
                    case ScrollEventType.SmallDecrement:
                        this.dataGridView1.ScrollToPrevRow();
                        break;

                    case ScrollEventType.LargeDecrement:
                        this.dataGridView1.ScrollToPrevPage();
                        break;

                    case ScrollEventType.SmallIncrement:
                        this.dataGridView1.ScrollToNextRow();
                        break;

                    case ScrollEventType.LargeIncrement:
                        this.dataGridView1.ScrollToNextPage();
                        break;

                    case ScrollEventType.ThumbPosition:
                    case ScrollEventType.ThumbTrack:
                    case ScrollEventType.First:
                    case ScrollEventType.Last:
                    case ScrollEventType.EndScroll:
                        this.dataGridView1.ScrollToRowAtPos(e.NewValue);
                        break;
                }
                // The thumb is then snapped to where the grid actually stopped. For example,
                // dragging on a bar with Maximum 999 and LargeChange 200 leaves the value at the
                // grid's VScrolBarPos, clamped to no more than 800.
                value = TestScrollBarPos(this.vScrollBar1, this.dataGridView1.VScrolBarPos);
                e.NewValue = value;
                this.CleanBlankArea();
                this.isUserDoVScroll = false;
            }
        }

        /// <summary>
        /// After a column is unfrozen, the scroll item keeps its own position, clamped to the new
        /// range and pushed back into the grid. For any other reason it copies the grid's bar,
        /// including its value.
        /// </summary>
        private void dataGridView1_HScrollBarRangeChanged(object sender, HScrollBarRangeChangedEventArgs e)
        {
            if (e.Reason == HScrollBarRangeChangedReason.ColumnUnfrozen)
            {
                this.ResetScrollItemRange();
            }
            else
            {
                this.ResetScrollItem();
            }
        }

        private void dataGridView1_HScrollBarPosChanged(object sender, EventArgs e)
        {
            if (!this.isUserDoHScroll)
            {
                this.ResetScrollItemPos();
            }
        }

        /// <summary>
        /// Small and large steps both move exactly one column, and the thumb then takes the grid's
        /// resulting offset. Thumb, first, last and end events set the horizontal offset directly,
        /// with negatives treated as 0.
        /// </summary>
        private void ScrollItem_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.dataGridView1.IsScrollBarsInit)
            {
                this.isUserDoHScroll = true;
                int value = 0;
                switch (e.Type)
                {
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.LargeDecrement:
                        this.dataGridView1.ScrollToPrevColumn();
                        value = TestScrollBarPos(this.navigationBar1.ScrollItem, this.dataGridView1.HorizontalScrollingOffset);
                        e.NewValue = value;
                        break;

                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeIncrement:
                        this.dataGridView1.ScrollToNextColumn();
                        value = TestScrollBarPos(this.navigationBar1.ScrollItem, this.dataGridView1.HorizontalScrollingOffset);
                        e.NewValue = value;
                        break;

                    case ScrollEventType.ThumbPosition:
                    case ScrollEventType.ThumbTrack:
                    case ScrollEventType.First:
                    case ScrollEventType.Last:
                    case ScrollEventType.EndScroll:
                        this.dataGridView1.HorizontalScrollingOffset = (e.NewValue >= 0) ? e.NewValue : 0;
                        break;
                }
                this.isUserDoHScroll = false;
            }
        }

        /// <summary>
        /// Sets up a bar so its thumb covers avail of requested units: Minimum 0, Maximum requested
        /// - 1 and LargeChange avail. For avail 200 and requested 1000 the bar runs from 0 to 999
        /// and the highest reachable value is 800. When avail is not positive or requested is not
        /// above avail, the bar collapses to 0 with steps of 1.
        /// </summary>
        private static void SetScrollBarRangePos(ScrollBar scrollBar, int avail, int requested, int pos)
        {
            if (scrollBar != null)
            {
                if ((avail <= 0) || ((requested - avail) <= 0))
                {
                    scrollBar.Minimum = 0;
                    scrollBar.Maximum = 0;
                    scrollBar.SmallChange = 1;
                    scrollBar.LargeChange = 1;
                    scrollBar.Value = 0;
                }
                else
                {
                    scrollBar.Minimum = 0;
                    scrollBar.Maximum = requested - 1;
                    scrollBar.SmallChange = 1;
                    scrollBar.LargeChange = avail;
                    SetScrollBarPos(scrollBar, pos);
                }
            }
        }

        /// <summary>
        /// Same as SetScrollBarRangePos but keeps the bar's current value, re-clamped to the new
        /// range.
        /// </summary>
        private static void SetScrollBarRange(ScrollBar scrollBar, int avail, int requested)
        {
            if (scrollBar != null)
            {
                int pos = scrollBar.Value;
                SetScrollBarRangePos(scrollBar, avail, requested, pos);
            }
        }

        private static void SetScrollBarPos(ScrollBar scrollBar, int pos)
        {
            if (scrollBar != null)
            {
                pos = TestScrollBarPos(scrollBar, pos);
                scrollBar.Value = pos;
            }
        }

        /// <summary>
        /// Clamps pos to the values a user can reach, from Minimum up to Maximum - LargeChange + 1.
        /// The upper limit is applied first, so when the range is smaller than LargeChange the
        /// lower limit wins; with Maximum 0 and LargeChange 1, every pos becomes 0.
        /// </summary>
        private static int TestScrollBarPos(ScrollBar scrollBar, int pos)
        {
            if (scrollBar != null)
            {
                if (pos > ((scrollBar.Maximum - scrollBar.LargeChange) + 1))
                {
                    pos = (scrollBar.Maximum - scrollBar.LargeChange) + 1;
                }
                if (pos < scrollBar.Minimum)
                {
                    pos = scrollBar.Minimum;
                }
            }
            return pos;
        }

        /// <summary>
        /// Rebuilds vScrollBar1 from the grid's available and requested display heights and its
        /// current vertical position.
        /// </summary>
        private void ResetVScrollBar()
        {
            SetScrollBarRangePos(this.vScrollBar1, this.dataGridView1.AvailDispHeight, this.dataGridView1.RequestedDispHeight, this.dataGridView1.VScrolBarPos);
        }

        private void ResetVScrollBarPos()
        {
            SetScrollBarPos(this.vScrollBar1, this.dataGridView1.VScrolBarPos);
        }

        /// <summary>
        /// Mirrors the grid's horizontal bar onto the navigation bar's scroll item field by field;
        /// when the grid bar is hidden, the item is collapsed to 0.
        /// </summary>
        private void ResetScrollItem()
        {
            ScrollBar scrollItem = this.navigationBar1.ScrollItem;
            ScrollBar hScrollBar = this.dataGridView1.HScrollBar;
            if ((scrollItem != null) && (hScrollBar != null))
            {
                if (hScrollBar.Visible)
                {
                    scrollItem.Minimum = hScrollBar.Minimum;
                    scrollItem.Maximum = hScrollBar.Maximum;
                    scrollItem.SmallChange = hScrollBar.SmallChange;
                    scrollItem.LargeChange = hScrollBar.LargeChange;
                    scrollItem.Value = hScrollBar.Value;
                }
                else
                {
                    SetScrollBarRangePos(scrollItem, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Unlike ResetScrollItem, this keeps the item's own position. The value read before the
        /// range copy is clamped into the new range, and the result becomes the grid's horizontal
        /// offset, so grid and item agree.
        /// </summary>
        private void ResetScrollItemRange()
        {
            ScrollBar scrollItem = this.navigationBar1.ScrollItem;
            ScrollBar hScrollBar = this.dataGridView1.HScrollBar;
            if ((scrollItem != null) && (hScrollBar != null))
            {
                if (hScrollBar.Visible)
                {
                    int pos = scrollItem.Value;
                    scrollItem.Minimum = hScrollBar.Minimum;
                    scrollItem.Maximum = hScrollBar.Maximum;
                    scrollItem.SmallChange = hScrollBar.SmallChange;
                    scrollItem.LargeChange = hScrollBar.LargeChange;
                    SetScrollBarPos(scrollItem, pos);
                    int curPos = scrollItem.Value;
                    this.dataGridView1.HorizontalScrollingOffset = (curPos >= 0) ? curPos : 0;
                }
                else
                {
                    SetScrollBarRangePos(scrollItem, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Moves the scroll item to the grid bar's value, clamped, without touching its range.
        /// </summary>
        private void ResetScrollItemPos()
        {
            ScrollBar scrollItem = this.navigationBar1.ScrollItem;
            ScrollBar hScrollBar = this.dataGridView1.HScrollBar;
            if ((scrollItem != null) && (hScrollBar != null))
            {
                SetScrollBarPos(scrollItem, hScrollBar.Value);
            }
        }

        /// <summary>
        /// Sizes the grid to the client area minus the vertical bar's width and the navigation
        /// bar's height, then adds back the grid's horizontal bar height when that bar is visible.
        /// For a 400 x 300 client, a 17-wide vertical bar, a 25-high navigation bar and a visible
        /// 17-high grid bar, the grid becomes 383 x 292. sizeChanged reports whether either
        /// dimension was written, which timer1_Tick uses to decide whether to keep going.
        /// </summary>
        private void RelayoutDataGridView(out bool sizeChanged)
        {
            sizeChanged = false;
            Size clientSize = this.ClientSize;
            int navigationBarHeight = this.navigationBar1.Height;
            int verticalScrollBarWidth = this.vScrollBar1.Width;
            int dataGridViewWidth = clientSize.Width - verticalScrollBarWidth;
            int dataGridViewHeight = clientSize.Height - navigationBarHeight;
            if ((this.dataGridView1.HScrollBar != null) && this.dataGridView1.HScrollBar.Visible)
            {
                dataGridViewHeight += this.dataGridView1.HScrollBar.Height;
            }
            if (dataGridViewWidth <= 0)
            {
                dataGridViewWidth = 0;
            }
            if (dataGridViewHeight <= 0)
            {
                dataGridViewHeight = 0;
            }
            if (dataGridViewWidth != this.dataGridView1.Width)
            {
                this.dataGridView1.Width = dataGridViewWidth;
                sizeChanged = true;
            }
            if (dataGridViewHeight != this.dataGridView1.Height)
            {
                this.dataGridView1.Height = dataGridViewHeight;
                sizeChanged = true;
            }
        }

        /// <summary>
        /// Lays out the fixed frame: the navigation bar along the bottom, stopping short of the
        /// vertical bar column, and vScrollBar1 on the right from the top down to the navigation
        /// bar. Negative sizes from a tiny client become 0. The grid is sized last because its size
        /// depends on both, and layout is suspended around the moves.
        /// </summary>
        private void ConDataGridControl_ClientSizeChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            Size clientSize = this.ClientSize;
            int navigationBarHeight = this.navigationBar1.Height;
            int verticalScrollBarWidth = this.vScrollBar1.Width;
            int navigationBarLeft = 0;
            int navigationBarTop = clientSize.Height - navigationBarHeight;
            int navigationBarWidth = clientSize.Width - verticalScrollBarWidth;
            if (navigationBarWidth < 0)
            {
                navigationBarWidth = 0;
            }
            this.navigationBar1.Location = new Point(navigationBarLeft, navigationBarTop);
            this.navigationBar1.Width = navigationBarWidth;
            int verticalScrollBarLeft = clientSize.Width - verticalScrollBarWidth;
            int verticalScrollBarTop = 0;
            int verticalScrollBarHeight = clientSize.Height - navigationBarHeight;
            if (verticalScrollBarHeight < 0)
            {
                verticalScrollBarHeight = 0;
            }
            this.vScrollBar1.Location = new Point(verticalScrollBarLeft, verticalScrollBarTop);
            this.vScrollBar1.Height = verticalScrollBarHeight;
            this.RelayoutDataGridView(out bool sizeChanged);
            this.ResumeLayout();
        }

        /// <summary>
        /// Keeps label2 over the grid's horizontal bar bounds, painted in the grid background
        /// colour, while that bar is visible, and hides it otherwise.
        /// </summary>
        private void ShowLabel2()
        {
            if (this.dataGridView1.HScrollBar.Visible)
            {
                this.SuspendLayout();
                this.label2.BackColor = this.dataGridView1.BackgroundColor;
                Rectangle hScrollBarBound = this.dataGridView1.HScrollBar.Bounds;
                this.dataGridView1.RectangleToScreen(hScrollBarBound);
                this.RectangleToClient(hScrollBarBound);
                this.label2.Bounds = hScrollBarBound;
                this.label2.Visible = true;
                this.ResumeLayout();
            }
            else
            {
                this.label2.Visible = false;
            }
        }

        /// <summary>
        /// Showing or hiding the grid's bar changes the height RelayoutDataGridView computes, so
        /// the timer is started to relay out until the size settles.
        /// </summary>
        private void HScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            this.ShowLabel2();
            this.timer1.Start();
        }

        private void HScrollBar_LocationChanged(object sender, EventArgs e)
        {
            this.ShowLabel2();
        }

        private void HScrollBar_SizeChanged(object sender, EventArgs e)
        {
            this.ShowLabel2();
        }

        /// <summary>
        /// Repeats the relayout on every tick; the timer stops only after a pass in which neither
        /// width nor height changed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.RelayoutDataGridView(out bool sizeChanged);
            this.ResumeLayout();
            if (!sizeChanged)
            {
                this.timer1.Stop();
            }
        }

        /// <summary>
        /// Shows curRowIndex + 1 in the navigation bar and enables the buttons that can move
        /// somewhere. With -1, only first/last are on, and only if rows exist. On row 0,
        /// first/previous are off and next/last are on when more rows follow. On the last row,
        /// next/last are off. For 5 rows and row 4, the bar shows 5 with first/previous enabled.
        /// Indexes below -1, or at or past RowCount, are ignored.
        /// </summary>
        private void SetEditItem(int curRowIndex)
        {
            if ((curRowIndex >= -1) && (curRowIndex < this.dataGridView1.RowCount))
            {
                this.navigationBar1.CurrentIndex = curRowIndex + 1;
                if (curRowIndex == -1)
                {
                    this.navigationBar1.EnablePrevNextItem(false);
                    if (this.dataGridView1.RowCount <= 0)
                    {
                        this.navigationBar1.EnableFirstLastItem(false);
                    }
                    else
                    {
                        this.navigationBar1.EnableFirstLastItem(true);
                    }
                }
                else if (curRowIndex == 0)
                {
                    this.navigationBar1.EnableFirstPrevItem(false);
                    if (this.dataGridView1.RowCount > 1)
                    {
                        this.navigationBar1.EnableNextLastItem(true);
                    }
                    else
                    {
                        this.navigationBar1.EnableNextLastItem(false);
                    }
                }
                else if (curRowIndex == (this.dataGridView1.RowCount - 1))
                {
                    this.navigationBar1.EnableNextLastItem(false);
                    if (this.dataGridView1.RowCount > 1)
                    {
                        this.navigationBar1.EnableFirstPrevItem(true);
                    }
                    else
                    {
                        this.navigationBar1.EnableFirstPrevItem(false);
                    }
                }
                else
                {
                    this.navigationBar1.EnableFirstPrevItem(true);
                    this.navigationBar1.EnableNextLastItem(true);
                }
            }
        }

        /// <summary>
        /// Updates the navigation bar only when the current row changes, so moving between cells of
        /// the same row leaves it untouched; a null current row maps to -1.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = this.dataGridView1.CurrentRow;
            if (currentRow == null)
            {
                if (this.curRowIndex != -1)
                {
                    this.curRowIndex = -1;
                    this.SetEditItem(this.curRowIndex);
                }
            }
            else if (this.curRowIndex != currentRow.Index)
            {
                this.curRowIndex = currentRow.Index;
                this.SetEditItem(this.curRowIndex);
            }
        }

        /// <summary>
        /// On Enter, treats the typed number as 1-based. 0 redisplays the current cell if there is
        /// one, and numbers from 1 to RowCount - 1 move to that number minus one. Negatives and
        /// anything from RowCount up go to the last row. With 10 rows, typing 3 moves to row index
        /// 2, and typing 10 or 25 moves to the last row. Focus then returns to the grid.
        /// </summary>
        private void EditItem_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int currentIndex = this.navigationBar1.CurrentIndex;
                if ((currentIndex < 0) || (currentIndex >= this.dataGridView1.RowCount))
                {
                    this.dataGridView1.MoveLast();
                }
                else if (currentIndex == 0)
                {
                    DataGridViewRow currentRow = this.dataGridView1.CurrentRow;
                    if (currentRow != null)
                    {
                        this.dataGridView1.DisplayCurrentCell();
                    }
                }
                else
                {
                    this.dataGridView1.MoveTo(currentIndex - 1);
                }
                if (this.dataGridView1.CanFocus)
                {
                    this.dataGridView1.Focus();
                }
            }
        }

        /// <summary>
        /// Leaving the box drops any number typed but not confirmed with Enter, and shows the
        /// current row again.
        /// </summary>
        private void EditItem_Leave(object sender, EventArgs e)
        {
            this.navigationBar1.CurrentIndex = this.curRowIndex + 1;
        }

        /// <summary>
        /// Each MoveTo steps back one row; focus returns to the grid only on EndMove.
        /// </summary>
        private void MovePrevItem_MoveTo(object sender, EventArgs e)
        {
            this.dataGridView1.MovePrev();
        }

        private void MovePrevItem_EndMove(object sender, EventArgs e)
        {
            if (this.dataGridView1.CanFocus)
            {
                this.dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Each MoveTo steps forward one row; focus returns to the grid only on EndMove.
        /// </summary>
        private void MoveNextItem_MoveTo(object sender, EventArgs e)
        {
            this.dataGridView1.MoveNext();
        }

        private void MoveNextItem_EndMove(object sender, EventArgs e)
        {
            if (this.dataGridView1.CanFocus)
            {
                this.dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Acts on a left-button press rather than a click; other buttons are ignored.
        /// </summary>
        private void MoveLastItem_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.dataGridView1.MoveLast();
                if (this.dataGridView1.CanFocus)
                {
                    this.dataGridView1.Focus();
                }
            }
        }

        private void MoveFirstItem_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.dataGridView1.MoveFirst();
                if (this.dataGridView1.CanFocus)
                {
                    this.dataGridView1.Focus();
                }
            }
        }

        /// <summary>
        /// Disposing the components container also disposes timer1, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and applies resources and styles, and timer1 gets a 10 ms
        /// interval. Because earlier Controls.Add calls sit higher in the z-order, vScrollBar1,
        /// navigationBar1 and both labels are drawn above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConDataGridControl));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.vScrollBar1 = new VScrollBar();
            this.label1 = new Label();
            this.timer1 = new Timer(this.components);
            this.label2 = new Label();
            this.navigationBar1 = new NavigationBar();
            this.dataGridView1 = new ConDataGridView();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
            this.vScrollBar1.Name = "vScrollBar1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.timer1.Interval = 10;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.navigationBar1, "navigationBar1");
            this.navigationBar1.BackColor = SystemColors.ButtonFace;
            this.navigationBar1.CurrentIndex = 0;
            this.navigationBar1.Name = "navigationBar1";
            this.dataGridView1.AllowUserToAddRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle.SelectionForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.DefaultStyleFont = null;
            this.dataGridView1.GridHeaderModified = false;
            this.dataGridView1.IsGridCanAppend = false;
            this.dataGridView1.IsGridReadOnly = false;
            this.dataGridView1.MarkedRowStyle = null;
            this.dataGridView1.ModifiedImage = null;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.StyleBackColor = SystemColors.Window;
            this.dataGridView1.StyleFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dataGridView1.StyleForeColor = SystemColors.ControlText;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.navigationBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "ConDataGridControl";
            this.EnableDefaultAutoScale(AutoScaleMode.Dpi);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives callers direct access to the hosted grid so they can configure it themselves.
        /// </summary>
        public ConDataGridView GetGridViewControl() => 
            this.dataGridView1;
    }
}
