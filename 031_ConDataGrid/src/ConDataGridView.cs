/*
 * Extends DataGridView with a grid whose rows are created by setting RowCount from a record count
 * and whose columns are all text box columns, each described by a ColumnInfo entry kept in the
 * same order. It also offers helpers that a host calls for scrolling, find and replace, clipboard
 * commands, freezing columns, marking rows and printing. Init must come after the columns are
 * added, because it sizes the sort-state array and hooks the layout events that raise the scroll
 * range and position events; Term undoes this and empties the grid. The mouse overrides switch the
 * selection mode by the area clicked and hold row-selection notifications until the button is
 * released.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

namespace ConDataGrid
{
    /// <summary>
    /// The scroll, blank-area and print arithmetic in this class treats every row as having row 0's
    /// height and divider; ResizeAllRows and LoadAllRows keep RowTemplate at that height so the
    /// assumption holds.
    /// </summary>
    public class ConDataGridView : DataGridView
    {

        /// <summary>
        /// Set by Init and cleared by Term; each checks it first, so repeated calls to either one
        /// do nothing.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// Backing value for IsGridReadOnly, read by the Delete key handler, the editing-control
        /// setup and the find and replace paths. It does not change the base ReadOnly property.
        /// </summary>
        private bool isGridReadOnly = false;
        /// <summary>
        /// Mirrors AllowUserToAddRows. When that flag is set, the grid's last row is the new-row
        /// placeholder, and the row counts used by find, print and marking exclude it.
        /// </summary>
        private bool isGridCanAppend = false;
        /// <summary>
        /// The control shown for the cell being edited. It is remembered so that CellEndEdit can
        /// detach the Escape-key handler from the same control it was attached to.
        /// </summary>
        private Control editingControl;
        
        /// <summary>
        /// Holds one ColumnInfo per column, in the order AddColumn added them. GetColumnInfo
        /// indexes it by column index, so it stays valid only while columns are added through
        /// AddColumn and cleared together with Columns.
        /// </summary>
        private ArrayList columnsInfo = new ArrayList();
        /// <summary>
        /// A single cached delegate, so the instance that EditingControlShowing adds is the same
        /// one that CellEndEdit removes.
        /// </summary>
        private PreviewKeyDownEventHandler evtHandler;

        /// <summary>
        /// The scroll-related handler delegates are created once and cached, so that TermScrollBars
        /// unsubscribes exactly the instances that InitScrollBars subscribed.
        /// </summary>
        private ScrollEventHandler ehScroll;
        private EventHandler ehClientSizeChanged;
        private DataGridViewRowsAddedEventHandler ehRowsAdded;
        private DataGridViewRowsRemovedEventHandler ehRowsRemoved;
        private DataGridViewRowEventHandler ehRowDividerHeightChanged;
        private EventHandler ehHScrollBarVisibleChanged;
        private EventHandler ehColumnHeadersHeightChanged;
        private DataGridViewColumnEventHandler ehColumnWidthChanged;
        private DataGridViewColumnEventHandler ehColumnDividerWidthChanged;
        private DataGridViewColumnStateChangedEventHandler ehColumnStateChanged;
        private DataGridViewColumnEventHandler ehColumnDisplayIndexChanged;
        private EventHandler ehRowHeadersWidthChanged;
        /// <summary>
        /// True between InitScrollBars and TermScrollBars. While it is false, only explicit calls
        /// raise the scroll range and position events.
        /// </summary>
        private bool isScrollBarsInit = false;

        /// <summary>
        /// Raised by FindNext, ReplaceCurrent and ReplaceAll while they drive edit mode themselves.
        /// It stops OnCellBeginEdit from showing the read-only message and stops
        /// EditingControlShowing1 from ending the edit.
        /// </summary>
        private bool isInFindReplaceEdit = false;
        /// <summary>
        /// Column drag mode, entered in OnMouseDown by pressing again on the only selected column
        /// header. OnMouseUp leaves it and reselects the column whose index is stored below.
        /// </summary>
        private bool isInColumnReorderMode = false;
        private int indexOfColumnReordering = -1;
        /// <summary>
        /// Set when the row selection changes while the left button is held. OnMouseUp then raises
        /// RowSelectionChanged once for the whole drag.
        /// </summary>
        private bool isInRowSelection = false;
        /// <summary>
        /// Suppression counter for RowSelectionChanged. The event is raised only while it equals
        /// zero.
        /// </summary>
        private int cbRSCLocks = 0;
        /// <summary>
        /// Reentrancy guard, so a RowSelectionChanged handler that changes the selection does not
        /// raise the event again from inside itself.
        /// </summary>
        private bool isHandlingRowSelectionChanged = false;
        /// <summary>
        /// Stops ReloadAllRows from being re-entered while it clears and rebuilds the rows.
        /// </summary>
        private bool isRowsReloading = false;

        /// <summary>
        /// One sort direction per column, created by Init for the columns present at that moment.
        /// Null until then.
        /// </summary>
        private SortOrder[] columnSortStates = null;

        /// <summary>
        /// Multicast handlers run in the order they were subscribed, so for each editing control
        /// the Escape hook below is attached before ConDataGridView_EditingControlShowing1 sets its
        /// read-only state.
        /// </summary>
        public ConDataGridView() // Constructor
        {
            this.CellPainting +=
                new DataGridViewCellPaintingEventHandler(this.ConDataGridView_CellPainting);

            this.EditingControlShowing +=
                new DataGridViewEditingControlShowingEventHandler(this.ConDataGridView_EditingControlShowing);

            this.CellEndEdit +=
                new DataGridViewCellEventHandler(this.ConDataGridView_CellEndEdit);

            this.KeyDown +=
                new KeyEventHandler(this.ConDataGridView_KeyDown);

            this.ColumnHeaderMouseDoubleClick +=
                new DataGridViewCellMouseEventHandler(this.ConDataGridView_ColumnHeaderMouseDoubleClick);

            this.MouseDoubleClick +=
                new MouseEventHandler(this.ConDataGridView_MouseDoubleClick);

            this.EditingControlShowing +=
                new DataGridViewEditingControlShowingEventHandler(this.ConDataGridView_EditingControlShowing1);

        }

        public bool IsInit // Getter
        {
            get
            {
                return isInit;
            }
        }
        
        /// <summary>
        /// Marked rows are restored to their saved styles while they still belong to the grid. The
        /// scroll handlers are detached before Rows.Clear, so clearing raises no range events.
        /// Columns and their ColumnInfo list are emptied together to keep them aligned.
        /// </summary>
        public void Term()
        {
            if (!isInit) { return; }

            ClearMarkedRows();
            ClearModifiedRows();

            GridHeaderModified = false;

            if (this.IsScrollBarsInit) { TermScrollBars(); }

            Rows.Clear();

            Columns.Clear();
            ClearColumnsInfo();

            isInit = false;
        }

        /// <summary>
        /// Resets the tracking lists through their fields directly, so no row headers are
        /// invalidated. It then re-hooks the scroll events, which raises both range events, and
        /// creates a sort state of None for every column present now. Columns added later have no
        /// sort slot: GetColumnSortState reports None for them and SetColumnSortState ignores them.
        /// </summary>
        public void Init()
        {
            if (isInit) { return; }

            if (modifiedRows != null) { modifiedRows.Clear(); }
            if (gridHeaderModified) { gridHeaderModified = false; }

            if (markedRows != null) { markedRows.Clear(); }
            if (oldStyleOfMarkedRows != null) { oldStyleOfMarkedRows.Clear(); }

            // A leftover subscription is removed first, so the handlers are never attached twice.
            if (this.IsScrollBarsInit) { TermScrollBars(); }
            InitScrollBars();

            InitColumnSortStates();

            isInit = true;
        }

        /// <summary>
        /// Setting this also recolours the grid through StyleBackColor: ButtonFace when read-only
        /// and Window otherwise, each with its inverted colour as the selection background.
        /// </summary>
        public bool IsGridReadOnly // Getter/Setter
        {
            get
            {
                return isGridReadOnly;
            }
            set
            {
                isGridReadOnly = value;

                Color color;
                if (isGridReadOnly)
                {
                    color = SystemColors.ButtonFace;
                }
                else
                {
                    color = SystemColors.Window;
                }
                this.StyleBackColor = color;
            }
        }

        /// <summary>
        /// Assigning this turns the grid's new-row placeholder on or off.
        /// </summary>
        public bool IsGridCanAppend // Getter/Setter
        {
            get
            {
                return isGridCanAppend;
            }
            set
            {
                isGridCanAppend = value;
                this.AllowUserToAddRows = isGridCanAppend;
            }
        }

        /// <summary>
        /// Every ColumnValueType becomes a DataGridViewTextBoxColumn with a string value type;
        /// Numeric differs only by right-aligning its default cell style. Programmatic sort mode
        /// means header clicks never sort by themselves. Sorting is instead requested through
        /// UserSortingOnColumn when a header is double-clicked. Returns false only when the info
        /// list is null.
        /// </summary>
        public bool AddColumn(ColumnInfo columnInfo)
        {
            if (columnsInfo == null)
            {
                return false;
            }
            DataGridViewColumn column = null;
            Type valueType = null;

            switch (columnInfo.ValueType)
            {
                case ColumnValueType.Text:
                    {
                        column = new DataGridViewTextBoxColumn();
                        valueType = typeof(String);

                    }
                    break;
                case ColumnValueType.Numeric:
                    {
                        column = new DataGridViewTextBoxColumn();
                        valueType = typeof(String);

                        DataGridViewCellStyle style =
                            column != null ? column.DefaultCellStyle : null;
                        if (style != null)
                        {
                            style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                    break;
                case ColumnValueType.DateTime:
                    {
                        column = new DataGridViewTextBoxColumn();
                        valueType = typeof(String);
                    }
                    break;
                case ColumnValueType.Binary:
                    {
                        column = new DataGridViewTextBoxColumn();
                        valueType = typeof(String);
                    }
                    break;
                default:
                    {
                        column = new DataGridViewTextBoxColumn();
                        valueType = typeof(String);
                    }
                    break;
            }

            if (column == null || valueType == null)
            {
                return false;
            }

            column.HeaderText = columnInfo.ColumnName;
            column.Name = columnInfo.ColumnName;
            column.ValueType = valueType;
            // Programmatic mode still allows the header sort glyph to be shown, which
            // SetColumnSortState relies on.
            column.SortMode = DataGridViewColumnSortMode.Programmatic;

            // MaxInputLength limits typed input. The find, replace and paste code trims its text
            // to the editing control's MaxLength.
            if (column is DataGridViewTextBoxColumn)
            {
                ((DataGridViewTextBoxColumn)(column)).MaxInputLength = columnInfo.MaxEditLength;
            }

            // The column and its info are appended in the same step, so position N in columnsInfo
            // describes column index N.
            this.Columns.Add(column);
            columnsInfo.Add(columnInfo);
            return true;
        }

        /// <summary>
        /// Clears only the info list and leaves Columns untouched. Term clears both, which keeps
        /// them in step.
        /// </summary>
        public void ClearColumnsInfo()
        {
            if (this.columnsInfo == null)
            {
                return;
            }
            this.columnsInfo.Clear();
        }

        /// <summary>
        /// The out value is always assigned. When the result is false it is a freshly constructed
        /// ColumnInfo, so callers should check the return value before trusting its fields. The
        /// lookup fails for an index outside the grid, for an index past the info list, or for an
        /// entry that is not a ColumnInfo.
        /// </summary>
        public bool GetColumnInfo(int columnIndex, out ColumnInfo columnInfo)
        {
            columnInfo = new ColumnInfo();

            if (this.columnsInfo == null)
            {
                return false;
            }

            if (columnIndex < 0 || columnIndex >= this.ColumnCount)
            {
                return false;
            }

            if (columnIndex >= this.columnsInfo.Count)
            {
                return false;
            }

            object obj = this.columnsInfo[columnIndex];
            if (!(obj is ColumnInfo))
            {
                return false;
            }

            columnInfo = (ColumnInfo)obj;

            return true;
        }

        private event UserSortingOnColumnEventHandler userSortingOnColumn;

        public event UserSortingOnColumnEventHandler UserSortingOnColumn
        {
            add
            {
                this.userSortingOnColumn += value;
            }
            remove
            {
                this.userSortingOnColumn -= value;
            }
        }

        /// <summary>
        /// Chooses the direction to request from the stored state: Ascending becomes Descending,
        /// and None or Descending becomes Ascending. The state itself is not changed here. For
        /// example, if a handler answers a request for Ascending by calling SetColumnSortState(col,
        /// Ascending), the next double-click requests Descending; if the handler never stores it,
        /// every double-click asks for Ascending.
        /// </summary>
        private void OnUserSortingOnColumn(int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= this.ColumnCount)
            {
                return;
            }

            SortOrder sortOrder = this.GetColumnSortState(columnIndex);
            if (sortOrder == SortOrder.Ascending)
            {
                sortOrder = SortOrder.Descending;
            }
            else
            {
                sortOrder = SortOrder.Ascending;
            }

            UserSortingOnColumnEventArgs e =
                new UserSortingOnColumnEventArgs(columnIndex, sortOrder);
            if (this.userSortingOnColumn != null && e != null)
            {
                this.userSortingOnColumn(this, e);
            }
        }
        
        /// <summary>
        /// A double-click on the top-left header arrives with column index -1 and is rejected by
        /// the range check in OnUserSortingOnColumn.
        /// </summary>
        private void ConDataGridView_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                OnUserSortingOnColumn(e.ColumnIndex);
            }
        }
        
        private event HandledEventHandler userDeletingMultipleRows;

        public event HandledEventHandler UserDeletingMultipleRows
        {
            add
            {
                this.userDeletingMultipleRows += value;
            }
            remove
            {
                this.userDeletingMultipleRows -= value;
            }
        }
        
        /// <summary>
        /// Creates new HandledEventArgs for each raise. The handler decides which rows to remove;
        /// nothing is deleted here.
        /// </summary>
        private void OnUserDeletingMultipleRows()
        {
            HandledEventArgs e = new HandledEventArgs();

            if (this.userDeletingMultipleRows != null && e != null)
            {
                this.userDeletingMultipleRows(this, e);
            }
        }

        /// <summary>
        /// Reacts to Delete however many rows are selected, and never while IsGridReadOnly is set.
        /// </summary>
        private void ConDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !this.IsGridReadOnly)
            {
                OnUserDeletingMultipleRows();
            }
        }

        private event HandledEventHandler commit;

        public event HandledEventHandler Commit
        {
            add
            {
                this.commit += value;
            }
            remove
            {
                this.commit -= value;
            }
        }

        /// <summary>
        /// Raises Commit with new HandledEventArgs. The only trigger in this class is a left
        /// double-click on the top-left header cell.
        /// </summary>
        private void OnCommit()
        {
            HandledEventArgs e = new HandledEventArgs();

            if (this.commit != null && e != null)
            {
                this.commit(this, e);
            }
        }
        
        private void ConDataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // HitTest classifies the point, so only the top-left header area (row and column
                // index -1) raises Commit.
                DataGridView.HitTestInfo info = this.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.TopLeftHeader)
                {
                    OnCommit();
                }
            }
        }

        /// <summary>
        /// Fires for each edit session. Attaching here and detaching in CellEndEdit keeps one
        /// subscription per session on the editing control.
        /// </summary>
        private void ConDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            this.editingControl = e.Control;
            if (this.editingControl != null)
            {
                
                if (this.evtHandler == null)
                {
                    this.evtHandler = new PreviewKeyDownEventHandler(this.editingControl_PreviewKeyDown);
                }
                this.editingControl.PreviewKeyDown += this.evtHandler;
            }
        }

        /// <summary>
        /// Pressing Escape inside the editor discards the typed text with CancelEdit, then leaves
        /// edit mode with EndEdit.
        /// </summary>
        private void editingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.CancelEdit();
                this.EndEdit();
            }
        }

        /// <summary>
        /// Undoes the attachment made in ConDataGridView_EditingControlShowing and forgets the
        /// control until the next edit starts.
        /// </summary>
        private void ConDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.editingControl != null)
            {
                if (this.evtHandler != null)
                {
                    this.editingControl.PreviewKeyDown -= this.evtHandler;
                }
                this.editingControl = null;
            }
        }
        
        /// <summary>
        /// Handles two cases and leaves every other cell to the grid's default painting. In the
        /// row-header column it draws ModifiedImage for a modified row, or for the top-left cell
        /// when GridHeaderModified is set. For the current cell outside edit mode it draws the cell
        /// without selection colours and with a black frame.
        /// </summary>
        private void ConDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Another handler has already painted this cell.
            if (e.Handled) { return; }

            if (e.ColumnIndex == -1)
            {
                if (this.ModifiedImage == null)
                {
                    return;
                }
                bool drawModifiedGlyph = false;
                // Row -1 together with column -1 is the top-left header cell.
                if (e.RowIndex == -1)
                {
                    if (this.GridHeaderModified)
                    {
                        drawModifiedGlyph = true;
                    }
                }
                else
                {
                    int currentRowIndex = -1;
                    DataGridViewRow currentRow = this.CurrentRow;
                    if (currentRow != null)
                    {
                        currentRowIndex = currentRow.Index;
                    }
                    int newRowRowIndex = -1;
                    if (this.AllowUserToAddRows)
                    {
                        newRowRowIndex = this.RowCount - 1;
                    }
                    // The current row and the new-row placeholder are skipped, so their usual
                    // row-header glyphs are painted by the grid instead of the modified image.
                    if (currentRowIndex != e.RowIndex && newRowRowIndex != e.RowIndex &&
                        this.IsRowModified(e.RowIndex))
                    {
                        drawModifiedGlyph = true;
                    }
                }
                if (drawModifiedGlyph)
                {
                    Graphics g = e.Graphics;
                    e.PaintBackground(e.CellBounds, true);
                    Image img = this.ModifiedImage;
                    // Centres the image vertically 2 pixels from the left. For example, with a
                    // cell top of 100, a height of 22 and an image height of 16, y = 100 + (22 -
                    // 16) / 2 = 103.
                    int y = e.CellBounds.Top + (e.CellBounds.Height - img.Height) / 2;
                    int x = e.CellBounds.Left + 2;
                    g.DrawImage(img, new Point(x, y));
                    e.Handled = true;
                }
                return;
            }

            // The current cell is painted with its normal colours plus a frame rather than the
            // selection highlight. While the cell is being edited, the editing control covers it,
            // so this branch is skipped.
            if (this.CurrentCell != null && this.CurrentCell.RowIndex == e.RowIndex
                && this.CurrentCell.ColumnIndex == e.ColumnIndex
                && !this.CurrentCell.IsInEditMode)
            {
                Color oldSelectionBackColor;
                Color oldSelectionForeColor;
                oldSelectionBackColor = new Color();
                oldSelectionForeColor = new Color();
                if (e.CellStyle != null)
                {
                    // save old color
                    oldSelectionBackColor = e.CellStyle.SelectionBackColor;
                    oldSelectionForeColor = e.CellStyle.SelectionForeColor;
                    // workaround
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                // If drawing throws, Handled stays false and the grid paints the cell normally.
                // The finally block restores the selection colours either way.
                try
                {
                    e.PaintBackground(e.CellBounds, true);
                    Rectangle cellBounds = e.CellBounds;
                    // 绘制Rectangle
                    using (Pen pen = new Pen(System.Drawing.Color.Black, 1))
                    {
                        // DrawRectangle covers width + 1 by height + 1 pixels, so shrinking both
                        // by 2 keeps the frame off the cell's last pixel column and row.
                        cellBounds.Width -= 2;
                        cellBounds.Height -= 2;
                        e.Graphics.DrawRectangle(pen, cellBounds);
                    }
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // restore color
                    if (e.CellStyle != null)
                    {
                        e.CellStyle.SelectionBackColor = oldSelectionBackColor;
                        e.CellStyle.SelectionForeColor = oldSelectionForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// Public access to the protected horizontal scroll bar. This lets a host read its Maximum
        /// and LargeChange, which ScrollToNextColumn also uses.
        /// </summary>
        public ScrollBar HScrollBar
        {
            get
            {
                return this.HorizontalScrollBar;
            }
        }


        /// <summary>
        /// Range events mean the scrollable extent may have changed; position events mean the view
        /// scrolled. Apart from explicit calls in InitScrollBars and ReloadAllRows, they are raised
        /// only while the scroll handlers are attached.
        /// </summary>
        private event EventHandler vScrollBarRangeChanged;

        private event EventHandler vScrollBarPosChanged;

        private event HScrollBarRangeChangedEventHandler hScrollBarRangeChanged;

        private event EventHandler hScrollBarPosChanged;


        public event EventHandler VScrollBarRangeChanged
        {
            add
            {
                this.vScrollBarRangeChanged += value;
            }
            remove
            {
                this.vScrollBarRangeChanged -= value;
            }
        }

        /// <summary>
        /// Raises VScrollBarRangeChanged. Listeners can read AvailDispHeight, ScrollDispHeight and
        /// RequestedDispHeight to rebuild a vertical bar.
        /// </summary>
        private void OnVScrollBarRangeChanged()
        {
            EventArgs e = new EventArgs();
            if (this.vScrollBarRangeChanged != null && e != null)
            {
                this.vScrollBarRangeChanged(this, e);
            }
        }

        public event EventHandler VScrollBarPosChanged
        {
            add
            {
                this.vScrollBarPosChanged += value;
            }
            remove
            {
                this.vScrollBarPosChanged -= value;
            }
        }

        private void OnVScrollBarPosChanged()
        {
            EventArgs e = new EventArgs();
            if (this.vScrollBarPosChanged != null && e != null)
            {
                this.vScrollBarPosChanged(this, e);
            }
        }

        /// <summary>
        /// Internal event carrying an HScrollBarRangeChangedReason that names which layout change
        /// caused the horizontal range to change.
        /// </summary>
        internal event HScrollBarRangeChangedEventHandler HScrollBarRangeChanged
        {
            add
            {
                this.hScrollBarRangeChanged += value;
            }
            remove
            {
                this.hScrollBarRangeChanged -= value;
            }
        }

        private void OnHScrollBarRangeChanged(HScrollBarRangeChangedReason reason)
        {
            HScrollBarRangeChangedEventArgs e =
                new HScrollBarRangeChangedEventArgs(reason);
            if (this.hScrollBarRangeChanged != null && e != null)
            {
                this.hScrollBarRangeChanged(this, e);
            }
        }

        public event EventHandler HScrollBarPosChanged
        {
            add
            {
                this.hScrollBarPosChanged += value;
            }
            remove
            {
                this.hScrollBarPosChanged -= value;
            }
        }

        private void OnHScrollBarPosChanged()
        {
            EventArgs e = new EventArgs();
            if (this.hScrollBarPosChanged != null && e != null)
            {
                this.hScrollBarPosChanged(this, e);
            }
        }
        
        /// <summary>
        /// The delegates are created only the first time. The flag is set before the two range
        /// events are raised, so listeners see IsScrollBarsInit as true and receive the starting
        /// sizes at once.
        /// </summary>
        public void InitScrollBars()
        {
            if (this.isScrollBarsInit) { return; }

            if (this.ehScroll == null)
            {
                this.ehScroll = new ScrollEventHandler(this.ConDataGridView_Scroll);
            }
            if (this.ehClientSizeChanged == null)
            {
                this.ehClientSizeChanged = new EventHandler(this.ConDataGridView_ClientSizeChanged);
            }
            if (this.ehRowsAdded == null)
            {
                this.ehRowsAdded = new DataGridViewRowsAddedEventHandler(this.ConDataGridView_RowsAdded);
            }
            if (this.ehRowsRemoved == null)
            {
                this.ehRowsRemoved = new DataGridViewRowsRemovedEventHandler(this.ConDataGridView_RowsRemoved);
            }
            if (this.ehRowDividerHeightChanged == null)
            {
                this.ehRowDividerHeightChanged = new DataGridViewRowEventHandler(this.ConDataGridView_RowDividerHeightChanged);
            }
            if (this.ehHScrollBarVisibleChanged == null)
            {
                this.ehHScrollBarVisibleChanged = new EventHandler(this.HorizontalScrollBar_VisibleChanged);
            }
            if (this.ehColumnHeadersHeightChanged == null)
            {
                this.ehColumnHeadersHeightChanged = new EventHandler(this.ConDataGridView_ColumnHeadersHeightChanged);
            }
            if (this.ehColumnWidthChanged == null)
            {
                this.ehColumnWidthChanged = new DataGridViewColumnEventHandler(this.ConDataGridView_ColumnWidthChanged);
            }
            if (this.ehColumnDividerWidthChanged == null)
            {
                this.ehColumnDividerWidthChanged = new DataGridViewColumnEventHandler(this.ConDataGridView_ColumnDividerWidthChanged);
            }
            if (this.ehColumnStateChanged == null)
            {
                this.ehColumnStateChanged = new DataGridViewColumnStateChangedEventHandler(this.ConDataGridView_ColumnStateChanged);
            }
            if (this.ehColumnDisplayIndexChanged == null)
            {
                this.ehColumnDisplayIndexChanged = new DataGridViewColumnEventHandler(this.ConDataGridView_ColumnDisplayIndexChanged);
            }
            if (this.ehRowHeadersWidthChanged == null)
            {
                this.ehRowHeadersWidthChanged = new EventHandler(this.ConDataGridView_RowHeadersWidthChanged);
            }

            this.Scroll += this.ehScroll;
            this.ClientSizeChanged += this.ehClientSizeChanged;
            this.RowsAdded += this.ehRowsAdded;
            this.RowsRemoved += this.ehRowsRemoved;
            this.RowDividerHeightChanged += this.ehRowDividerHeightChanged;
            // Whether the horizontal bar is shown changes the available height (AvailDispHeight
            // subtracts it), so it raises a vertical range change.
            this.HorizontalScrollBar.VisibleChanged += this.ehHScrollBarVisibleChanged;
            this.ColumnHeadersHeightChanged += this.ehColumnHeadersHeightChanged;
            this.ColumnWidthChanged += this.ehColumnWidthChanged;
            this.ColumnDividerWidthChanged += this.ehColumnDividerWidthChanged;
            this.ColumnStateChanged += this.ehColumnStateChanged;
            this.ColumnDisplayIndexChanged += this.ehColumnDisplayIndexChanged;
            this.RowHeadersWidthChanged += this.ehRowHeadersWidthChanged;

            this.isScrollBarsInit = true;

            OnVScrollBarRangeChanged();
            OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.InitScrollBars);
        }

        /// <summary>
        /// Detaches the same cached handlers and raises no events. After this, layout changes are
        /// no longer reported until InitScrollBars runs again.
        /// </summary>
        public void TermScrollBars()
        {
            if (!this.isScrollBarsInit) { return; }

            this.Scroll -= this.ehScroll;
            this.ClientSizeChanged -= this.ehClientSizeChanged;
            this.RowsAdded -= this.ehRowsAdded;
            this.RowsRemoved -= this.ehRowsRemoved;
            this.RowDividerHeightChanged -= this.ehRowDividerHeightChanged;
            this.HorizontalScrollBar.VisibleChanged -= this.ehHScrollBarVisibleChanged;
            this.ColumnHeadersHeightChanged -= this.ehColumnHeadersHeightChanged;
            this.ColumnWidthChanged -= this.ehColumnWidthChanged;
            this.ColumnDividerWidthChanged -= this.ehColumnDividerWidthChanged;
            this.ColumnStateChanged -= this.ehColumnStateChanged;
            this.ColumnDisplayIndexChanged -= this.ehColumnDisplayIndexChanged;
            this.RowHeadersWidthChanged -= this.ehRowHeadersWidthChanged;
            
            this.isScrollBarsInit = false;
        }

        public bool IsScrollBarsInit { get { return this.isScrollBarsInit; } }
       
        /// <summary>
        /// Routes the grid's own scrolling to the matching position event. Any other orientation is
        /// ignored.
        /// </summary>
        private void ConDataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                OnVScrollBarPosChanged();
                return;
            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                OnHScrollBarPosChanged();
                return;
            }
        }
        
        /// <summary>
        /// A resize changes both available width and available height, so both range events are
        /// raised.
        /// </summary>
        private void ConDataGridView_ClientSizeChanged(object sender, EventArgs e)
        {
            OnVScrollBarRangeChanged();
            OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ClientSizeChanged);
        }
        
        /// <summary>
        /// Row count drives ScrollDispHeight, so adding or removing rows changes the vertical
        /// range.
        /// </summary>
        private void ConDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            OnVScrollBarRangeChanged();
        }
        
        private void ConDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            OnVScrollBarRangeChanged();
        }
        
        /// <summary>
        /// The divider height is part of the per-row height used by ScrollDispHeight.
        /// </summary>
        private void ConDataGridView_RowDividerHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            OnVScrollBarRangeChanged();
        }

        private void HorizontalScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            OnVScrollBarRangeChanged();
        }

        /// <summary>
        /// Header height is subtracted in AvailDispHeight.
        /// </summary>
        private void ConDataGridView_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            OnVScrollBarRangeChanged();
        }
        
        /// <summary>
        /// Column width and divider changes alter RequestedDispWidth and, for frozen columns,
        /// AvailDispWidth.
        /// </summary>
        private void ConDataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnWidthChanged);
        }
        
        private void ConDataGridView_ColumnDividerWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnDividerWidthChanged);
        }
        
        /// <summary>
        /// Only Frozen, Visible and None state changes raise a horizontal range event. Others, such
        /// as selection changes, are ignored so that selecting columns does not flood listeners.
        /// </summary>
        private void ConDataGridView_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            if (e.StateChanged == DataGridViewElementStates.Frozen)
            {
                if (e.Column.Frozen)
                {
                    OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnFrozen);
                }
                else
                {
                    OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnUnfrozen);
                }
            }
            else if (e.StateChanged == DataGridViewElementStates.Visible)
            {
                if (e.Column.Visible)
                {
                    OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnVisibled);
                }
                else
                {
                    OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnUnvisibled);
                }
            }
            else if (e.StateChanged == DataGridViewElementStates.None)
            {
                OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnInDefaultState);
            }
        }
        
        private void ConDataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.ColumnIndexChanged);
        }
        
        /// <summary>
        /// Row header width is subtracted in AvailDispWidth.
        /// </summary>
        private void ConDataGridView_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            OnHScrollBarRangeChanged(HScrollBarRangeChangedReason.RowHeadersWidthChanged);
        }
        
        /// <summary>
        /// The width left for scrolling columns: client width minus the row headers, the frozen
        /// visible columns with their dividers, and a visible vertical bar. For example, a client
        /// width of 500, row headers of 41, one frozen column of 100 with no divider and a 17-pixel
        /// bar give 342. The result is never negative.
        /// </summary>
        public int AvailDispWidth
        {
            get
            {
                // List 2-3 and 2-4 on page 2.10 of MS KB 818805
                int x = 0;
                if (this.RowHeadersVisible)
                {
                    x = this.RowHeadersWidth;
                }
                foreach (DataGridViewColumn col in this.Columns)
                {
                    if (col.Visible && col.Frozen)
                    {
                        x = x + col.Width;
                        if (col.DisplayIndex < this.ColumnCount - 1)
                        {
                            // Last column never has divider
                            x = x + col.DividerWidth;
                        }
                    }
                }
                if (this.VerticalScrollBar != null && this.VerticalScrollBar.Visible)
                {
                    // Scrollbar if visible
                    x = x + this.VerticalScrollBar.Width;
                }
                int width = this.ClientSize.Width - x;
                if (width < 0) { return 0; }
                return width;
            }
        }
        
        /// <summary>
        /// The total width of the visible unfrozen columns plus their dividers, which is the
        /// content the horizontal bar scrolls across.
        /// </summary>
        public int RequestedDispWidth
        {
            get
            {
                // List 2-5 on page 2.11 of MS KB 818805
                int x = 0;
                foreach (DataGridViewColumn col in this.Columns)
                {
                    if (col.Visible && !col.Frozen)
                    {
                        x = x + col.Width;
                        if (col.DisplayIndex < this.ColumnCount - 1)
                        {
                            x = x + col.DividerWidth;
                        }
                    }
                }
                return x;
            }
        }
        
        /// <summary>
        /// How far the view can scroll sideways. For example, a requested width of 900 and an
        /// available width of 342 give 558. It is 0 when everything fits or when no width is
        /// available.
        /// </summary>
        public int ScrollDispWidth
        {
            get
            {
                int x = this.AvailDispWidth;
                int y = this.RequestedDispWidth;
                if (x <= 0 || y - x <= 0)
                {
                    return 0;
                }
                return y - x;
            }
        }
        
        /// <summary>
        /// Client height minus the column headers and a visible horizontal bar, floored at 0.
        /// </summary>
        public int AvailDispHeight
        {
            get
            {
                // List 2-1 on page 2.9 of MS KB 818805
                int availHeight = this.ClientSize.Height;
                if (this.ColumnHeadersVisible)
                {
                    availHeight = availHeight - this.ColumnHeadersHeight;
                }
                if (this.HorizontalScrollBar != null && this.HorizontalScrollBar.Visible)
                {
                    availHeight = availHeight - this.HorizontalScrollBar.Height;
                }
                if (availHeight < 0) { return 0; }
                return availHeight;
            }
        }
        
        /// <summary>
        /// The full virtual height: the visible area plus the part that must be scrolled to.
        /// </summary>
        public int RequestedDispHeight
        {
            get
            {
                return this.AvailDispHeight + this.ScrollDispHeight;
            }
        }
        
        /// <summary>
        /// Uses row 0's height plus divider as the pitch for every row. One divider is added to the
        /// available height because the last fully visible row needs no divider after it. For
        /// example, with 200 available, a row height of 22, no divider and 50 rows: 9 rows are
        /// visible, 41 are scrolled, and the result is 41 * 22 = 902. A divider of 2 gives a pitch
        /// of 24 and (200 + 2) / 24 = 8 visible rows.
        /// </summary>
        public int ScrollDispHeight
        {
            get
            {
                // List 2-2 on page 2.9 of MS KB 818805
                int y = 0;
                int avail = this.AvailDispHeight;
                if (this.RowCount > 0)
                {
                    int yRow = this.Rows[0].Height + this.Rows[0].DividerHeight;
                    if (yRow > 0)
                    {
                        // Note that "+ Rows[0].DividerHeight" is not specified in the KB documentation
                        int visRows = (avail + this.Rows[0].DividerHeight) / yRow;
                        int scrRows = this.RowCount - visRows;
                        if (scrRows < 0)  {scrRows = 0; }
                        y = scrRows * yRow;
                    }
                }
                return y;
            }
        }
        
        /// <summary>
        /// The empty area below the last row, reported only when the last row is among the fully
        /// displayed rows; otherwise it is an empty rectangle. For example, a header of 23 and 5
        /// shown rows of 22 with no divider give y = 133. With a client height of 300 and no
        /// horizontal bar the result is (0, 133, width, 167).
        /// </summary>
        public Rectangle BlankBounds
        {
            get
            {
                Rectangle rect = new Rectangle();
                if (this.RowCount > 0)
                {
                    int yRow = this.Rows[0].Height + this.Rows[0].DividerHeight;
                    if (yRow > 0)
                    {
                        // Counts only fully displayed rows, so a partly shown final row does not
                        // count as reaching the end.
                        int visRows = this.DisplayedRowCount(false);
                        int lastRow = this.FirstDisplayedScrollingRowIndex + visRows - 1;
                        if (lastRow == (this.RowCount - 1))
                        {
                            int y = 0;
                            if (this.ColumnHeadersVisible)
                            {
                                y = y + this.ColumnHeadersHeight;
                            }
                            y = y + visRows * yRow - this.Rows[0].DividerHeight;
                            int maxHeight = this.ClientSize.Height;
                            if (this.HorizontalScrollBar != null && this.HorizontalScrollBar.Visible)
                            {
                                maxHeight = maxHeight - this.HorizontalScrollBar.Height;
                            }
                            int height = maxHeight - y;
                            if (height > 0 && this.ClientSize.Width > 0)
                            {
                                rect = new Rectangle(0, y, this.ClientSize.Width, maxHeight - y);
                            }
                        }
                    }
                }
                return rect;
            }
        }
        
        /// <summary>
        /// The vertical position in the same pixel scale as ScrollDispHeight: first displayed row
        /// times row pitch. For example, row 10 with a pitch of 22 gives 220. It is 0 when nothing
        /// is displayed.
        /// </summary>
        public int VScrolBarPos
        {
            get
            {
                int y = 0;
                if (this.RowCount > 0)
                {
                    int yRow = this.Rows[0].Height + this.Rows[0].DividerHeight;
                    if (this.FirstDisplayedScrollingRowIndex >= 0)
                    {
                        y = this.FirstDisplayedScrollingRowIndex * yRow;
                    }
                }
                if (y < 0) { return 0; }
                return y;
            }
        }

        /// <summary>
        /// The -1 check skips grids with no displayed rows; stepping stops at the last row index.
        /// </summary>
        public void ScrollToNextRow()
        {
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }

            if (this.FirstDisplayedScrollingRowIndex < this.RowCount - 1)
            {
                int index = this.FirstDisplayedScrollingRowIndex + 1;
                this.FirstDisplayedScrollingRowIndex = index;
            }
        }

        public void ScrollToPrevRow()
        {
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }

            if (this.FirstDisplayedScrollingRowIndex > 0)
            {
                int index = this.FirstDisplayedScrollingRowIndex - 1;
                this.FirstDisplayedScrollingRowIndex = index;
            }
        }

        /// <summary>
        /// Advances by the number of fully displayed rows, capped at the last row. For example,
        /// with the first row at 0, 12 rows showing and 30 rows in all, the new first row is 12.
        /// </summary>
        public void ScrollToNextPage()
        {
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }

            int firstRow = this.FirstDisplayedScrollingRowIndex;
            int visRows = this.DisplayedRowCount(false);
            firstRow = firstRow + visRows;

            if (firstRow >= this.RowCount - 1)
            {
                firstRow = this.RowCount - 1;
            }
            this.FirstDisplayedScrollingRowIndex = firstRow;
        }

        /// <summary>
        /// Moves back by one screen of fully displayed rows, floored at row 0.
        /// </summary>
        public void ScrollToPrevPage()
        {
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }

            int firstRow = this.FirstDisplayedScrollingRowIndex;
            int visRows = this.DisplayedRowCount(false);
            firstRow = firstRow - visRows;
            
            if (firstRow < 0)
            {
                firstRow = 0;
            }
            this.FirstDisplayedScrollingRowIndex = firstRow;
        }
        
        /// <summary>
        /// The inverse of VScrolBarPos: a pixel position divided by row 0's pitch gives the first
        /// row, clamped to the last row. For example, pos 230 with a pitch of 22 gives row 10.
        /// Negative positions are ignored.
        /// </summary>
        public void ScrollToRowAtPos(int pos)
        {
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }

            if (pos < 0) { return; }


            if (this.RowCount > 0)
            {
                int yRow = this.Rows[0].Height + this.Rows[0].DividerHeight;
                if (yRow > 0)
                {
                    int firstRow = pos / yRow;

                    if (firstRow > (this.RowCount - 1))
                    {
                        firstRow = this.RowCount - 1;
                    }
                    this.FirstDisplayedScrollingRowIndex = firstRow;
                }
            }
        }
        
        /// <summary>
        /// Frozen and hidden columns are excluded because they never move with the horizontal
        /// scroll offset.
        /// </summary>
        private bool IsVisableUnfrozenColumn(int colIndex)
        {
            if (colIndex < 0 || colIndex >= this.ColumnCount) { return false; }

            DataGridViewColumn col = this.Columns[colIndex];
            bool isVU = col.Visible && !col.Frozen;
            
            return isVU;
        }

        /// <summary>
        /// Walks left in display order from the given column and returns the index of the first
        /// visible unfrozen column, or -1 when there is none or the input is out of range. The
        /// result is a column index, not a display index.
        /// </summary>
        private int PrevVisableUnfrozenColumn(int colIndex)
        {
            int prevColIndex = -1;
            
            if (colIndex < 0 || colIndex >= this.ColumnCount) { return prevColIndex; }

            int dispIndex = this.Columns[colIndex].DisplayIndex;
            while (dispIndex > 0)
            {
                dispIndex--;

                colIndex = this.FromDispIndex(dispIndex);
                if (IsVisableUnfrozenColumn(colIndex))
                {
                    prevColIndex = colIndex;
                    break;
                }
            }
            
            return prevColIndex;
        }
        
        /// <summary>
        /// The same walk to the right, stopping at the last display position.
        /// </summary>
        private int NextVisableUnfrozenColumn(int colIndex)
        {
            int nextColIndex = -1;
            
            if (colIndex < 0 || colIndex >= this.ColumnCount) { return nextColIndex; }

            int dispIndex = this.Columns[colIndex].DisplayIndex;
            while (dispIndex < this.ColumnCount - 1)
            {
                dispIndex++;

                colIndex = this.FromDispIndex(dispIndex);
                if (IsVisableUnfrozenColumn(colIndex))
                {
                    nextColIndex = colIndex;
                    break;
                }
            }
            
            return nextColIndex;
        }

        /// <summary>
        /// If the first scrolling column is partly cut off, this only brings its hidden part back
        /// into view; otherwise it moves back by the previous column's width and divider. For
        /// example, an offset of 250 with 30 hidden pixels becomes 220. The offset is floored at 0.
        /// </summary>
        public void ScrollToPrevColumn()
        {
            int firstColIndex = this.FirstDisplayedScrollingColumnIndex;
            if (firstColIndex < 0 || firstColIndex >= this.ColumnCount) { return; }

            int offset = 0;
            if (this.FirstDisplayedScrollingColumnHiddenWidth > 0)
            {
                offset = this.HorizontalScrollingOffset - this.FirstDisplayedScrollingColumnHiddenWidth;
                this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
            }
            else
            {
                int prevColIndex = PrevVisableUnfrozenColumn(firstColIndex);
                if (prevColIndex != -1)
                {
                    int prevColWidth = this.Columns[prevColIndex].Width +
                                       this.Columns[prevColIndex].DividerWidth;
                    if (prevColWidth < 0)
                    {
                        prevColWidth = 0;
                    }
                    offset = this.HorizontalScrollingOffset - prevColWidth;
                    this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
                }
            }
        }
        
        /// <summary>
        /// Sets the offset to where the next column begins: the current offset plus the first
        /// column's width and divider, minus its already hidden part. For example, 220 + 100 + 1 -
        /// 0 = 321. With no column to the right it jumps to Maximum - LargeChange + 1, the largest
        /// value a scroll bar can reach by scrolling.
        /// </summary>
        public void ScrollToNextColumn()
        {
            int firstColIndex = this.FirstDisplayedScrollingColumnIndex;
            if (firstColIndex < 0 || firstColIndex >= this.ColumnCount) { return; }

            int nextColIndex = NextVisableUnfrozenColumn(firstColIndex);
            int offset = 0;
            if (nextColIndex != -1)
            {
                DataGridViewColumn col = this.Columns[firstColIndex];
                offset = this.HorizontalScrollingOffset + col.Width + col.DividerWidth
                                       - this.FirstDisplayedScrollingColumnHiddenWidth;
                
                this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
            }
            else
            {
                offset = this.HorizontalScrollBar.Maximum -
                                 this.HorizontalScrollBar.LargeChange + 1;
                this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
            }
        }
        
        /// <summary>
        /// Raised during a left-button drag and after a left-button release, so a host can repaint
        /// the area reported by BlankBounds.
        /// </summary>
        private event HandledEventHandler blankAreaNeedRedrawed;

        public event HandledEventHandler BlankAreaNeedRedrawed
        {
            add
            {
                this.blankAreaNeedRedrawed += value;
            }
            remove
            {
                this.blankAreaNeedRedrawed -= value;
            }
        }
        
        private void OnBlankAreaNeedRedrawed()
        {
            HandledEventArgs e = new HandledEventArgs();
            if (e != null && this.blankAreaNeedRedrawed != null)
            {
                this.blankAreaNeedRedrawed(this, e);
            }
        }
        
        /// <summary>
        /// Shows a message when editing begins in a column whose ColumnInfo is ReadOnly, unless
        /// find and replace is driving the edit. It does not cancel the edit;
        /// EditingControlShowing1 makes the editor read-only and ends the edit. When no ColumnInfo
        /// exists, the method returns before base.OnCellBeginEdit, so CellBeginEdit subscribers are
        /// not notified for that cell.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (!this.isInFindReplaceEdit)
            {
                ColumnInfo columnInfo = new ColumnInfo();
                bool b;
                
                b = this.GetColumnInfo(e.ColumnIndex, out columnInfo);
                if (!b) { return; }

                if (columnInfo.ReadOnly)
                {
                    ComponentResourceManager resources =
                        new ComponentResourceManager(typeof(ConDataGridControl));
                    if (resources != null)
                    {
                        // Reads both strings from the resources of ConDataGridControl.
                        string captionStr = resources.GetString("IDS_DV_MESSAGE_CAPTION");
                        string msgStr = resources.GetString("IDS_DV_MESSAGE_COLUMNREADONLY");

                        MessageBox.Show(msgStr, captionStr);
                    }
                }
            }
            
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// Runs after the Escape hook is attached. It sets the text box's read-only state in this
        /// order of precedence: grid read-only, then the column's ColumnInfo, then the cell's own
        /// ReadOnly value.
        /// </summary>
        private void ConDataGridView_EditingControlShowing1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell cell = this.CurrentCell;
            if (cell == null) { return; }
            if (!(cell is DataGridViewTextBoxCell)) { return; }

            DataGridViewTextBoxEditingControl textBoxEditCtl = e.Control as DataGridViewTextBoxEditingControl;
            if (textBoxEditCtl == null) { return; }

            ColumnInfo columnInfo = new ColumnInfo();
            bool b = this.GetColumnInfo(cell.ColumnIndex, out columnInfo);
            
            if (this.IsGridReadOnly)
            {
                textBoxEditCtl.ReadOnly = true;
            }
            else
            {
                if (b)
                {
                    textBoxEditCtl.ReadOnly = columnInfo.ReadOnly;
                }
                else
                {
                    textBoxEditCtl.ReadOnly = cell.ReadOnly;
                }
            }

            // Outside find and replace, a read-only column does not stay in edit mode. During find
            // and replace the edit stays open so the match can be selected.
            if (!this.isInFindReplaceEdit && columnInfo.ReadOnly)
            {
                EndEdit();
            }

            // Keeps selected text highlighted after focus leaves the editor, so a match selected
            // by FindReplace stays visible.
            textBoxEditCtl.HideSelection = false;
        }

        /// <summary>
        /// Returns the column index of the selected column that is leftmost on screen, or -1 when
        /// no column is selected. For example, if the selected columns sit at display positions 4,
        /// 2 and 7, the one at 2 is returned.
        /// </summary>
        public int FirstDisplaySelectedColumnIndex
        {
            get
            {
                if (this.SelectedColumns.Count > 0)
                {
                    int index = 0;
                    int dispIndex = this.SelectedColumns[0].DisplayIndex;
                    for (int i = 1; i < this.SelectedColumns.Count; i++)
                    {
                        if (this.SelectedColumns[i].DisplayIndex < dispIndex)
                        {
                            index = i;
                            dispIndex = this.SelectedColumns[i].DisplayIndex;
                        }
                    }
                    return SelectedColumns[index].Index;
                }
                return -1;
            }
        }

        /// <summary>
        /// The text a find dialog starts with. While editing, it is the selected text, or the whole
        /// editor text when nothing is selected; otherwise it is the current cell's value as a
        /// string. It is empty when there is no current cell or value.
        /// </summary>
        public string CurrentFindString
        {
            get
            {
                string findWhat = String.Empty;
                if (this.CurrentCell != null)
                {
                    if (this.CurrentCell.IsInEditMode)
                    {
                        DataGridViewTextBoxEditingControl textCtl =
                            this.EditingControl as DataGridViewTextBoxEditingControl;
                        if (textCtl != null)
                        {
                            if (textCtl.SelectionLength == 0)
                            {
                                findWhat = textCtl.Text;
                            }
                            else
                            {
                                findWhat = textCtl.SelectedText;
                            }
                        }
                    }
                    else if (this.CurrentCell.Value != null)
                    {
                        findWhat = this.CurrentCell.Value.ToString();
                    }
                }
                return findWhat;
            }
        }
        
        /// <summary>
        /// Returns the position of the first match within one cell, or -1. Cells are rejected if
        /// they are out of range, read-only during a replace, or not edited by a text box. Outside
        /// edit mode the cell's value string is searched from its start. In edit mode the live
        /// editor text is searched from the caret.
        /// </summary>
        private int CellFindString(int columnIndex, int rowIndex, String findBody,
                                   StringComparison comparison, bool bReplace)
        {
            if (columnIndex < 0 || columnIndex >= this.Columns.Count) { return -1; }
            if (rowIndex < 0 || rowIndex >= this.Rows.Count) { return -1; }
            if (findBody == null || findBody.Length == 0) { return -1; }

            DataGridViewCell cell = this[columnIndex, rowIndex];
            if (cell == null) { return -1; }
            if (bReplace)
            {
                if (cell.ReadOnly) { return -1; }
            }
            if (!cell.EditType.Equals(typeof(DataGridViewTextBoxEditingControl)) &&
                !cell.EditType.IsSubclassOf(typeof(DataGridViewTextBoxEditingControl)))
            {
                return -1;
            }
            
            int index = -1;
            if (cell.IsInEditMode)
            {
                DataGridViewTextBoxEditingControl textCtl =
                    this.EditingControl as DataGridViewTextBoxEditingControl;
                if (textCtl == null) { return -1; }
                
                int selectionStart;
                // For a find, the start is the selection start when nothing is selected, or one
                // past it when text is selected. This means an already highlighted match is
                // skipped: with "abcabc" and "abc" selected at 0, the search starts at 1 and finds
                // 3. A replace starts at the selection start itself, so the highlighted match is
                // the one found.
                if (!bReplace)
                {
                    selectionStart = textCtl.SelectionStart + 1;
                    if ((selectionStart != 0) && (textCtl.SelectionLength == 0))
                    {
                        selectionStart--;
                    }
                }
                else
                {
                    selectionStart = textCtl.SelectionStart;
                }

                String cellValue = textCtl.Text;
                // IndexOf accepts a start equal to the length but throws beyond it.
                if (selectionStart <= cellValue.Length)
                {
                    index = cellValue.IndexOf(findBody, selectionStart, comparison);
                }
            }
            else
            {
                if (cell.Value == null) { return -1; }

                String cellValue = cell.Value.ToString();
                index = cellValue.IndexOf(findBody, comparison);
            }

            return index;            
        }
        
        /// <summary>
        /// Searches only the current cell's column, from the current row downward to the last data
        /// row, or upward to row 0, without wrapping around. Within each cell the first match after
        /// the start point is used whatever the direction. On a hit in another row it moves the
        /// current cell there and scrolls it into view, then opens the editor to select or replace
        /// the match.
        /// </summary>
        private FindReplaceResult FindReplace(String findBody, String replaceString,
                                              StringComparison comparison,
                                              bool isSearchDown, bool bReplace)
        {
            if (this.CurrentCell == null || (findBody == null))
            {
                return FindReplaceResult.Exception;
            }
            if (bReplace)
            {
                if (replaceString == null)
                {
                    return FindReplaceResult.Exception;
                }
                // Column ReadOnly is checked here for the whole column; CellFindString checks each
                // cell's own ReadOnly.
                if (this.IsGridReadOnly || this.Columns[this.CurrentCell.ColumnIndex].ReadOnly)
                {
                    return FindReplaceResult.ReadOnly;
                }
            }

            int columnIndex = this.CurrentCell.ColumnIndex;
            
            int currRowIndex = -1;
            currRowIndex = this.CurrentCell.RowIndex;
            int rowCount;
            // The new-row placeholder is excluded from the search.
            if (this.AllowUserToAddRows)
            {
                rowCount = this.Rows.Count - 1;
            }
            else
            {
                rowCount = this.Rows.Count;
            }
            int rowIndex = currRowIndex;
            
            int index = -1;
            if (isSearchDown)
            {
                for (; rowIndex < rowCount; rowIndex++)
                {
                    index = CellFindString(columnIndex, rowIndex, findBody, comparison, bReplace);
                    if (index != -1)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (; rowIndex >= 0; rowIndex--)
                {
                    index = CellFindString(columnIndex, rowIndex, findBody, comparison, bReplace);
                    if (index != -1)
                    {
                        break;
                    }
                }
            }

            if (index == -1)
            {
                return FindReplaceResult.NotFind;
            }

            // A move that fails, for example because validation of the row being left rejects it,
            // ends the search with Exception.
            if ((rowIndex != currRowIndex) && (!SetCurrentCellAndKeepSelection(columnIndex, rowIndex, true)))
            {
                return FindReplaceResult.Exception;
            }
            
            FindReplaceResult findReplaceResult = FindReplaceResult.Find;

            if (!this.IsCurrentCellInEditMode)
            {
                this.BeginEdit(false);
            }
            DataGridViewTextBoxEditingControl textCtl =
                this.EditingControl as DataGridViewTextBoxEditingControl;
            
            if (textCtl != null)
            {
                if (!bReplace)
                {
                    int len = findBody.Length;
                    textCtl.Select(index, len);
                    textCtl.Focus();
                    
                    findReplaceResult = FindReplaceResult.Find;
                }
                else
                {
                    // Splices the replacement into the editor text at the match, trims the result
                    // to MaxLength and puts the caret right after the inserted text. For example,
                    // "a-b-c" with "-" replaced by "+" at index 1 becomes "a+b-c" with the caret
                    // at 2.
                    String oldStr = textCtl.Text;
                    String newStr = oldStr.Remove(index, findBody.Length);
                    newStr = newStr.Insert(index, replaceString);

                    if (newStr.Length > textCtl.MaxLength)
                    {
                        newStr = newStr.Substring(0, textCtl.MaxLength);
                    }
                    textCtl.Text = newStr;

                    int replaceLen = replaceString.Length;
                    int selectStart = index + replaceLen;
                    if (selectStart >  textCtl.MaxLength)
                    {
                        selectStart = textCtl.MaxLength;
                    }
                    textCtl.SelectionStart = selectStart;
                    textCtl.SelectionLength = 0;
                    // Runs a plain find from the caret to select the next match. The value
                    // returned is therefore Find if another match exists and NotFind if not, even
                    // though a replacement was made.
                    findReplaceResult = FindReplace(findBody, null, comparison, isSearchDown, false);
                }
            }

            return findReplaceResult;
        }

        /// <summary>
        /// The flag keeps OnCellBeginEdit and EditingControlShowing1 from interfering while edit
        /// mode is opened. An exception leaves the result as NotFind, and the finally block always
        /// clears the flag.
        /// </summary>
        public FindReplaceResult FindNext(String findBody, StringComparison comparison,
                                          bool isSearchDown)
        {
            this.isInFindReplaceEdit = true;
            
            FindReplaceResult findReplaceResult = FindReplaceResult.NotFind;
            try
            {
                // The empty replacement string is ignored because replace is off.
                findReplaceResult = FindReplace(findBody, String.Empty, 
                                                comparison, isSearchDown, false);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.isInFindReplaceEdit = false;
            }
            
            return findReplaceResult;
        }

        /// <summary>
        /// Replaces the match at the caret and then selects the next match, using the same flag and
        /// exception handling as FindNext.
        /// </summary>
        public FindReplaceResult ReplaceCurrent(String findBody, String replaceString,
                                                StringComparison comparison,
                                                bool isSearchDown)
        {
            this.isInFindReplaceEdit = true;
            
            FindReplaceResult findReplaceResult = FindReplaceResult.NotFind;
            try
            {
                findReplaceResult = FindReplace(findBody, replaceString, 
                                                comparison, isSearchDown, true);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.isInFindReplaceEdit = false;
            }
            
            return findReplaceResult;
        }

        /// <summary>
        /// Replaces every occurrence from a known first index onward. Each new search starts after
        /// the inserted text, so text produced by a replacement is not scanned again. For example,
        /// "aXbXc" with X replaced by YY from index 1 gives "aYYbXc", then a search from 3 finds 4
        /// and gives "aYYbYYc", and a search from 6 ends the loop.
        /// </summary>
        private string ReplaceString(string strCell, string oldValue, string newValue,
                                     int index, StringComparison comparison)
        {
            string strNew = strCell;
            while (index != -1)
            {
                strNew = strNew.Remove(index, oldValue.Length);
                strNew = strNew.Insert(index, newValue);
                // next
                index = strNew.IndexOf(oldValue, index + newValue.Length, comparison);
            }
            return strNew;
        }
        
        /// <summary>
        /// Works downward from the current row to the last data row. In each row whose cell in this
        /// column has a match (read-only cells are skipped), it opens the editor, replaces every
        /// occurrence from the first found index, and commits with EndEdit. In the starting row, if
        /// the editor is already open, the search begins at the caret, so text before the caret is
        /// left alone. Returns Find if any row changed.
        /// </summary>
        public FindReplaceResult ReplaceAllImp(String findBody, String replaceString,
                                               StringComparison comparison,
                                               bool isSearchDown)
        {
            FindReplaceResult findReplaceResult = FindReplaceResult.NotFind;

            if ((this.CurrentCell == null) || (findBody == null) || (replaceString == null))
            {
                
                return FindReplaceResult.Exception;
            }
            
            int columnIndex = this.CurrentCell.ColumnIndex;
            if (this.IsGridReadOnly || this.Columns[columnIndex].ReadOnly)
            {
                return FindReplaceResult.ReadOnly;
            }

            int currRowIndex = -1;
                currRowIndex = this.CurrentCell.RowIndex;
            int rowCount;
            if (this.AllowUserToAddRows)
            {
                rowCount = this.Rows.Count - 1;
            }
            else
            {
                rowCount = this.Rows.Count;
            }
            int rowIndex = currRowIndex;
            
            int index = -1;
            for (; rowIndex < rowCount; rowIndex++)
            {
                index = CellFindString(columnIndex, rowIndex, findBody, comparison, true);
                if (index != -1)
                {
                    if (this.CurrentCell == null) { break; }

                    // Moves without scrolling, since many rows may be visited in one call.
                    if ((rowIndex != this.CurrentCell.RowIndex) &&
                        (!SetCurrentCellAndKeepSelection(columnIndex, rowIndex, false)))
                    {
                        return FindReplaceResult.Exception;
                    }

                    if (!this.IsCurrentCellInEditMode)
                    {
                        this.BeginEdit(false);
                    }
                    DataGridViewTextBoxEditingControl textCtl =
                        this.EditingControl as DataGridViewTextBoxEditingControl;
                            
                    if (textCtl != null)
                    {
                        String oldStr = textCtl.Text;
                        String newStr = ReplaceString(oldStr, findBody, replaceString,
                                                      index, comparison);
                        // make sure it doesn't exceed the length of the column
                        if (newStr.Length > textCtl.MaxLength)
                        {
                            newStr = newStr.Substring(0, textCtl.MaxLength);
                        }
                        textCtl.Text = newStr;
                    }
                    // Commits each cell before the loop moves on, so every change passes through
                    // the grid's normal end-of-edit path.
                    this.EndEdit();

                    findReplaceResult = FindReplaceResult.Find;
                }
            }

            return findReplaceResult;
        }

        /// <summary>
        /// Wraps ReplaceAllImp with the find and replace flag. An exception leaves the result as
        /// NotFind, although rows already committed stay changed.
        /// </summary>
        public FindReplaceResult ReplaceAll(String findBody, String replaceString,
                                            StringComparison comparison,
                                            bool isSearchDown)
        {
            this.isInFindReplaceEdit = true;
            
            FindReplaceResult findReplaceResult = FindReplaceResult.NotFind;
            try
            {
                findReplaceResult = ReplaceAllImp(findBody, replaceString, comparison,
                                                  isSearchDown);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.isInFindReplaceEdit = false;
            }
            
            return findReplaceResult;
        }

        /// <summary>
        /// Puts the grid's clipboard content for the selected cells on the clipboard, asking for it
        /// to remain after the application exits. Clipboard failures are ignored.
        /// </summary>
        public void OnEditCopy()
        {
            if (this.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    Clipboard.SetDataObject(
                        this.GetClipboardContent(), true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Works only for text box cells. It copies the whole selection, then clears only the
        /// current cell by opening its editor and emptying the text. The cleared value is committed
        /// when the edit ends.
        /// </summary>
        public void OnEditCut()
        {
            if (this.CurrentCell == null) { return; }
            
            if (!this.CurrentCell.EditType.Equals(typeof(DataGridViewTextBoxEditingControl)) &&
                !this.CurrentCell.EditType.IsSubclassOf(typeof(DataGridViewTextBoxEditingControl)))
            {
                return;
            }

            if (this.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    Clipboard.SetDataObject(
                        this.GetClipboardContent(), true);
                }
                catch (Exception)
                {
                }
            }

            this.BeginEdit(false);
            DataGridViewTextBoxEditingControl textCtl =
                this.EditingControl as DataGridViewTextBoxEditingControl;
            if (textCtl != null)
            {
                textCtl.Text = String.Empty;
                textCtl.Focus();
            }
        }

        /// <summary>
        /// Allowed only when the selection is at most one cell with no whole rows or columns.
        /// Unicode text is preferred over ANSI text. The whole editor text is replaced by the
        /// clipboard text, trimmed to MaxLength. An empty clipboard leaves the editor open with its
        /// text unchanged.
        /// </summary>
        public void OnEditPaste()
        {
            if (this.CurrentCell == null) { return; }
            if (!this.CurrentCell.EditType.Equals(typeof(DataGridViewTextBoxEditingControl)) &&
                !this.CurrentCell.EditType.IsSubclassOf(typeof(DataGridViewTextBoxEditingControl)))
            {
                return;
            }
            if (this.SelectedRows.Count != 0 || this.SelectedColumns.Count != 0 || this.SelectedCells.Count > 1)
            {
                return;
            }

            this.BeginEdit(false);
            DataGridViewTextBoxEditingControl textCtl =
                this.EditingControl as DataGridViewTextBoxEditingControl;

            if (textCtl != null)
            {
                String str;
                if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                {
                    str = Clipboard.GetText(TextDataFormat.UnicodeText);
                }
                else if (Clipboard.ContainsText(TextDataFormat.Text))
                {
                    str = Clipboard.GetText(TextDataFormat.Text);
                }
                else
                {
                    str = String.Empty;
                }

                if ((str != null) && (str.Length > 0))
                {
                    if (str.Length > textCtl.MaxLength)
                    {
                        str = str.Substring(0, textCtl.MaxLength);
                    }
                    textCtl.Text = str;
                    textCtl.Focus();
                }
            }

        }

        /// <summary>
        /// Empties the current text box cell through its editor; the change is committed when
        /// editing ends.
        /// </summary>
        public void OnEditClear()
        {
            if (this.CurrentCell == null) { return; }
            if (!this.CurrentCell.EditType.Equals(typeof(DataGridViewTextBoxEditingControl)) &&
                !this.CurrentCell.EditType.IsSubclassOf(typeof(DataGridViewTextBoxEditingControl)))
            {
                return;
            }

            this.BeginEdit(false);
            DataGridViewTextBoxEditingControl textCtl =
                this.EditingControl as DataGridViewTextBoxEditingControl;
            if (textCtl != null)
            {
                textCtl.Text = String.Empty;
                textCtl.Focus();
            }
        }
        
        /// <summary>
        /// Opens the editor with all text selected.
        /// </summary>
        public void OnEditEdit()
        {
            if (this.CurrentCell == null) { return; }
            if (!this.CurrentCell.EditType.Equals(typeof(DataGridViewTextBoxEditingControl)) &&
                !this.CurrentCell.EditType.IsSubclassOf(typeof(DataGridViewTextBoxEditingControl)))
            {
                return;
            }

            this.BeginEdit(true);
        }



        /// <summary>
        /// The columns frozen by OnFreezeColumns, kept so OnUnFreezeColumns can undo exactly those.
        /// </summary>
        private List<DataGridViewColumn> frozenColumns = new List<DataGridViewColumn>();

        /// <summary>
        /// Moves the selected columns, in their current left-to-right order, to display positions
        /// 0, 1, 2 and so on, then freezes them. For example, selected columns at display positions
        /// 3 and 5 end up at 0 and 1. Because they are moved to the front first, the frozen block
        /// consists of just the selected columns.
        /// </summary>
        public void OnFreezeColumns()
        {
            frozenColumns.Clear();

            foreach (DataGridViewColumn column in this.SelectedColumns)
            {
                frozenColumns.Add(column);
            }

            ColumnDisplayIndexComparer columnDisplayIndexComparer =
                new ColumnDisplayIndexComparer();
            frozenColumns.Sort(columnDisplayIndexComparer);

            for (int i = 0; i < frozenColumns.Count; i++)
            {
                frozenColumns[i].DisplayIndex = i;
                frozenColumns[i].Frozen = true;
            }
        }

        /// <summary>
        /// Unfreezes the remembered columns and puts each back at the display position equal to its
        /// column index, working from the highest index down. This restores the earlier layout only
        /// when display order matched column order before freezing.
        /// </summary>
        public void OnUnFreezeColumns()
        {
            for (int i = 0; i < frozenColumns.Count; i++)
            {
                frozenColumns[i].Frozen = false;
            }

            ColumnIndexComparer columnIndexComparer =
                new ColumnIndexComparer();
            frozenColumns.Sort(columnIndexComparer);
            for (int i = frozenColumns.Count - 1; i >= 0; i--)
            {
                frozenColumns[i].DisplayIndex = frozenColumns[i].Index;
            }

            frozenColumns.Clear();
        }

        
        public bool AreAnyColumnsHidden()
        {
            bool b = false;
            foreach (DataGridViewColumn col in this.Columns)
            {
                if (!col.Visible)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Freezing is allowed only when no column is frozen yet and the selected columns form one
        /// run in display order, with hidden columns between them ignored. For example, selected
        /// positions 2, 3 and 5 with position 4 hidden pass; with 4 visible they fail. A single
        /// selected column always passes.
        /// </summary>
        public bool CanFreezeCols()
        {
            bool b = false;

            foreach (DataGridViewColumn col in this.Columns)
            {
                if (col.Frozen)
                {
                    return b;
                }
            }

            List<int> lstDispIndexs = new List<int>();
            foreach (DataGridViewColumn col in this.SelectedColumns)
            {
                lstDispIndexs.Add(col.DisplayIndex);
            }

            lstDispIndexs.Sort();

            if (lstDispIndexs.Count == 0) { return b; }

            bool bFirst = true;
            int prevDispIndex = 0;
            for (int i = 0; i < lstDispIndexs.Count; i++)
            {

                int dispIndex = lstDispIndexs[i];
                if (bFirst)
                {
                    prevDispIndex = dispIndex;
                    bFirst = false;
                    continue;
                }

                int prevColIndex = this.FromDispIndex(prevDispIndex);
                // The next visible unfrozen column after the previous selected one must be this
                // selected column, otherwise there is a gap.
                int nextIndex = this.NextVisableUnfrozenColumn(prevColIndex);
                if (nextIndex != this.FromDispIndex(dispIndex))
                {
                    return b;
                }
                prevDispIndex = dispIndex;
            }

            return true;
        }

        public bool CanUnfreezeCols()
        {
            bool b = false;
            foreach (DataGridViewColumn col in this.Columns)
            {
                if (col.Frozen)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Before the base handler processes a left press, the selection mode is switched to match
        /// where the press landed: CellSelect for cells, ColumnHeaderSelect for column headers, and
        /// RowHeaderSelect for row and top-left headers. Changing SelectionMode clears the
        /// selection, which is why SetSelectionMode skips the change when the mode already matches.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            DataGridViewCell currCell = this.CurrentCell;

            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo info = this.HitTest(e.X, e.Y);
                switch (info.Type)
                {
                    case DataGridViewHitTestType.Cell:
                        this.SetSelectionMode(DataGridViewSelectionMode.CellSelect);
                        break;
                    case DataGridViewHitTestType.ColumnHeader:
                        // The first press on a column header only switches the mode; a later press
                        // may begin a column drag.
                        if (this.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect)
                        {
                            this.SetSelectionMode(DataGridViewSelectionMode.ColumnHeaderSelect);
                            break;
                        }
                        else
                        {
                            // for Column Reordering ...
                            int iColHS = info.ColumnIndex;
                            // A drag begins only when the single selected column is pressed again
                            // with no Ctrl or Shift held. The mode switches to CellSelect for the
                            // drag, and SetSelectedColumnCore keeps the column shown as selected.
                            // OnMouseUp undoes both.
                            if (iColHS < 0 || iColHS >= this.ColumnCount) { break; }
                            if (this.SelectedColumns.Count != 1) { break; }
                            if (!this.Columns[iColHS].Selected) { break; }
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control) break;
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) break;
                                
                            this.isInColumnReorderMode = true;
                            this.indexOfColumnReordering = iColHS;

                            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
                            this.SetSelectedColumnCore(iColHS, true);
                        }
                        break;
                    case DataGridViewHitTestType.RowHeader:
                        this.SetSelectionMode(DataGridViewSelectionMode.RowHeaderSelect);
                        break;
                    case DataGridViewHitTestType.TopLeftHeader:
                        this.SetSelectionMode(DataGridViewSelectionMode.RowHeaderSelect);
                        break;
                }
            }
            base.OnMouseDown(e);

            // A press on a header should not move the current cell, so if the base handler moved
            // it, it is put back without anchoring, validation or mouse-click handling.
            if (this.SelectionMode == DataGridViewSelectionMode.ColumnHeaderSelect ||
                this.isInColumnReorderMode)
            {
                if (currCell != null && (!Object.Equals(currCell, this.CurrentCell)))
                {
                    this.SetCurrentCellAddressCore(currCell.ColumnIndex, currCell.RowIndex,
                                                   false, false, false);
                }
            }
        }

        
        
        /// <summary>
        /// Handles a right click only when no other button is held. Each hit area is given a
        /// current cell or selection before base.OnMouseClick runs. A failed move returns early, so
        /// the base click handling and MouseClick event are skipped in that case.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if ((Control.MouseButtons == MouseButtons.None) ||
                    (Control.MouseButtons == MouseButtons.Right))
                {
                    DataGridView.HitTestInfo info = this.HitTest(e.X, e.Y);
                    switch (info.Type)
                    {
                        case DataGridViewHitTestType.Cell:
                            if (!SetCurrentCellAndKeepSelection(info.ColumnIndex, info.RowIndex, true))
                            {
                                return;
                            }
                            break;
                        // Ensures the clicked column is selected when nothing else is, so a right
                        // click on a header always leaves a column selected.
                        case DataGridViewHitTestType.ColumnHeader:
                            if (this.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect)
                            {
                                this.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                            }
                            if (this.SelectedColumns.Count == 0)
                            {
                                this.Columns[info.ColumnIndex].Selected = true;
                            }
                            break;
                        case DataGridViewHitTestType.RowHeader:
                            if (this.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect)
                            {
                                this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                            }
                            if (this.SelectedRows.Count == 0)
                            {
                                this.Rows[info.RowIndex].Selected = true;
                            }
                            // After a right click on a row header, the current cell moves to that
                            // row's leftmost visible column; with no visible column the base
                            // handling is skipped.
                            int columnIndex = FirstVisibleColumn;
                            if (columnIndex == -1)
                            {
                                return;
                            }
                            if (!SetCurrentCellAndKeepSelection(columnIndex,
                                                                info.RowIndex, true))
                            {
                                return;
                            }
                            break;
                    }
                }
            }
            base.OnMouseClick(e);
        }
        
        /// <summary>
        /// Puts the current cell back after header drags, as OnMouseDown does. While the left
        /// button is held, BlankAreaNeedRedrawed is raised on every move, because a drag can scroll
        /// the grid or extend the selection.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            DataGridViewCell currCell = this.CurrentCell;
            base.OnMouseMove(e);
            if (this.SelectionMode == DataGridViewSelectionMode.ColumnHeaderSelect ||
                this.isInColumnReorderMode)
            {
                if (currCell != null && (!Object.Equals(currCell, this.CurrentCell)))
                {
                    this.SetCurrentCellAddressCore(currCell.ColumnIndex, currCell.RowIndex,
                                                   false, false, false);
                }
            }
            
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                OnBlankAreaNeedRedrawed();
            }
        }
        
        /// <summary>
        /// Ends a column drag by going back to ColumnHeaderSelect, which clears the selection, and
        /// reselecting the dragged column. It then raises the single RowSelectionChanged held back
        /// during a row-header drag.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (isInColumnReorderMode)
            {
                isInColumnReorderMode = false;
                this.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                if (this.indexOfColumnReordering >= 0 && this.indexOfColumnReordering < this.ColumnCount)
                {
                    this.Columns[this.indexOfColumnReordering].Selected = true;
                }
                this.indexOfColumnReordering = -1;
            }

            if (isInRowSelection)
            {
                if (this.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                {
                    OnRowSelectionChanged(new EventArgs());
                }
                isInRowSelection = false;
            }
            
            if (e.Button == MouseButtons.Left)
            {
                OnBlankAreaNeedRedrawed();
            }
        }
        
        /// <summary>
        /// In RowHeaderSelect, a change made while the left button is down is only recorded;
        /// OnMouseUp reports it once. Changes made without the left button, such as from the
        /// keyboard, are reported at once.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            
            if (this.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
            {
                // in MouseDown event and Left Button is press
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    isInRowSelection = true;
                }
                else
                {
                    OnRowSelectionChanged(new EventArgs());
                }
            }
        }
        
        public event EventHandler RowSelectionChanged;
        
        /// <summary>
        /// Pairs of calls nest: false increments the counter and true decrements it, and the return
        /// value is the new count, where 0 means events are enabled. For example, two disables and
        /// one enable leave 1, still suppressed. The counter is not clamped, so an unpaired enable
        /// gives -1, which also suppresses the event.
        /// </summary>
        public int EnableRowSelectionChangedEvent(bool enabled)
        {
            if (enabled)
            {
                cbRSCLocks--;
            }
            else
            {
                cbRSCLocks++;
            }

            return cbRSCLocks;
        }
        
        /// <summary>
        /// Drops the event while it is suppressed or already being raised. Exceptions from handlers
        /// are swallowed and the guard is always reset.
        /// </summary>
        public void OnRowSelectionChanged(EventArgs e)
        {
            if (cbRSCLocks != 0) { return; }
            
            if (!this.isHandlingRowSelectionChanged)
            {
                this.isHandlingRowSelectionChanged = true;

                try
                {
                    if (this.RowSelectionChanged != null && e != null)
                    {
                        this.RowSelectionChanged(this, e);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.isHandlingRowSelectionChanged = false;
                }
            }
        }
        
        /// <summary>
        /// Runs the row validating and validated steps for the current cell's row on demand and
        /// returns false if a RowValidating handler cancels. Returns true when there is no current
        /// cell.
        /// </summary>
        public bool ValidateCurrentRow()
        {
            DataGridViewCell cell = this.CurrentCell;
            if (cell != null)
            {
                DataGridViewCellCancelEventArgs e1 =
                    new DataGridViewCellCancelEventArgs(cell.ColumnIndex, cell.RowIndex);
                
                OnRowValidating(e1);

                if (!e1.Cancel)
                {
                    DataGridViewCellEventArgs e2 =
                        new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex);
                
                    OnRowValidated(e2);
                }
                
                return !e1.Cancel;
            }
            
            return true;
        }

        /// <summary>
        /// Linear search mapping a display position to a column index; -1 when the position is out
        /// of range or not found.
        /// </summary>
        public int FromDispIndex(int dispIndex)
        {
            if (dispIndex < 0 || dispIndex >= this.ColumnCount) { return -1; }

            int colIndex = -1;
            foreach (DataGridViewColumn col in this.Columns)
            {
                if (col.DisplayIndex == dispIndex)
                {
                    colIndex = col.Index;
                    break;
                }
            }
            return colIndex;
        }

        /// <summary>
        /// Scrolls as little as possible. Nothing happens when the row is already fully shown. A
        /// row above the view becomes the top row; a row below becomes the bottom row. For example,
        /// with the first row at 10, 12 rows fully shown and a target of row 30, the new first row
        /// is 30 - 12 + 1 = 19.
        /// </summary>
        public void DisplayRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return; }
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }
                
            int visibleRows = this.DisplayedRowCount(false);
            if (rowIndex >= this.FirstDisplayedScrollingRowIndex &&
                rowIndex < this.FirstDisplayedScrollingRowIndex + visibleRows)
            {
                return;
            }
    
            if (rowIndex < this.FirstDisplayedScrollingRowIndex)
            {
                this.FirstDisplayedScrollingRowIndex = rowIndex;
                return;
            }
                
            // rowIndex > this.FirstDisplayedScrollingRowIndex + visibleRows
            int firstRowIndex = rowIndex - visibleRows + 1;
            if (firstRowIndex < 0) { firstRowIndex = 0; }
            this.FirstDisplayedScrollingRowIndex = firstRowIndex;
        }

        /// <summary>
        /// Sets HorizontalScrollingOffset so a visible unfrozen column is fully shown. A display
        /// rectangle narrower than the column means it is clipped or off-screen. If the walk
        /// through neighbouring columns runs out before reaching the target, nothing is scrolled.
        /// </summary>
        public void DisplayColumn(int columnIndex)
        {
            // Code snippet 2-12 on page 2-26 of MS KB 818805
            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return; }

            DataGridViewColumn column = this.Columns[columnIndex];
            if (!(column.Visible && (!column.Frozen))) { return; }
            if (this.FirstDisplayedScrollingColumnIndex < 0) { return; }

            int availDispWidth = this.AvailDispWidth;
            if (availDispWidth <= 0) { return; }

            Rectangle rect = this.GetColumnDisplayRectangle(columnIndex, true);
            // With cutOverflow true, the display rectangle is clipped to the visible area, so a
            // full width means nothing needs to change.
            if (rect.Width == this.Columns[columnIndex].Width) { return; }

            int offset = 0;
            if (columnIndex == this.FirstDisplayedScrollingColumnIndex)
            {
                // Case 1: The selected cell is partially obscured at the
                // left or right edge (or both)

                offset = this.HorizontalScrollingOffset -
                          this.FirstDisplayedScrollingColumnHiddenWidth;

                this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;

                return;
            }

            int firstColIndex = this.FirstDisplayedScrollingColumnIndex;
            if (this.Columns[columnIndex].DisplayIndex < this.Columns[firstColIndex].DisplayIndex)
            {

                // The offset at which the first scrolling column starts, minus the widths and
                // dividers of the columns walked leftward, makes the target the first column. For
                // example, an offset of 300 with previous columns of 80 + 1 and 100 + 1 gives 118.
                offset = this.HorizontalScrollingOffset -
                          this.FirstDisplayedScrollingColumnHiddenWidth;
                
                // Case 2: The selected cell is entirely obscured to the
                // left of the DataGridView portal onto the cells
                bool hasError = false;
                do
                {
                    firstColIndex = PrevVisableUnfrozenColumn(firstColIndex);
                    if (firstColIndex < 0)
                    {
                        hasError = true;
                        break;
                    }
                    offset = offset - this.Columns[firstColIndex].Width -
                             this.Columns[firstColIndex].DividerWidth;
                }
                while (firstColIndex != columnIndex);

                if (hasError) { return; }

                this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
                
                return;
            }
            
            firstColIndex = this.FirstDisplayedScrollingColumnIndex;
            if (this.Columns[columnIndex].DisplayIndex > this.Columns[firstColIndex].DisplayIndex)
            {
                // The offset at which the column after the first one starts, plus the widths of
                // the columns walked rightward, gives the offset that puts the target's left edge
                // at the viewport's left edge.
                offset = this.HorizontalScrollingOffset;

                // Case 3: The selected cell is entirely obscured to the right of
                // the DataGridView portal onto the cells
                bool hasError = false;
                offset = offset + this.Columns[firstColIndex].Width +
                         this.Columns[firstColIndex].DividerWidth - 
                         this.FirstDisplayedScrollingColumnHiddenWidth;
                
                while (true)
                {
                    firstColIndex = NextVisableUnfrozenColumn(firstColIndex);
                    if (firstColIndex < 0)
                    {
                        hasError = true;
                        break;
                    }

                    if (firstColIndex == columnIndex)
                    {
                        break;
                    }

                    offset = offset + this.Columns[firstColIndex].Width;
                    if (this.Columns[firstColIndex].DisplayIndex < this.ColumnCount - 1)
                    {
                        offset = offset + this.Columns[firstColIndex].DividerWidth;
                    }
                }
                if (hasError) { return; }
                    
                int columnWidth = this.Columns[columnIndex].Width;
                if (this.Columns[columnIndex].DisplayIndex < this.ColumnCount - 1)
                {
                    columnWidth = columnWidth + this.Columns[firstColIndex].DividerWidth;
                }
                
                // A column at least as wide as the viewport is aligned on its left edge; otherwise
                // the offset is pulled back so its right edge meets the viewport's right edge. For
                // example, a left edge at 600, an available width of 342 and a column width of 100
                // give 600 - 242 = 358.
                if (columnWidth >= availDispWidth)
                {

                    this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
                    return;
                }
                
                offset = offset - (availDispWidth - columnWidth);
                this.HorizontalScrollingOffset = offset >= 0 ? offset : 0;
                
                return;
            }
        }

        /// <summary>
        /// Hidden cells are ignored. Layout is suspended around the horizontal and vertical scroll
        /// so they are applied together.
        /// </summary>
        public void DisplayCell(int columnIndex, int rowIndex)
        {
            if (columnIndex < 0 || columnIndex >= this.ColumnCount ||
                rowIndex < 0 || rowIndex >= this.RowCount)
            {
                return;
            }

            if (!this[columnIndex, rowIndex].Visible) { return; }

            this.SuspendLayout();
            DisplayColumn(columnIndex);
            DisplayRow(rowIndex);
            this.ResumeLayout();
        }

        public void DisplayCurrentCell()
        {
            if (this.CurrentCell != null)
            {
                DisplayCell(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex);
            }
        }
        
        /// <summary>
        /// Both outputs are -1 when there is no current cell.
        /// </summary>
        public bool GetCurrentCell(out int columnIndex, out int rowIndex)
        {
            columnIndex = -1;
            rowIndex = -1;
            DataGridViewCell cell = this.CurrentCell;
            if (cell != null)
            {
                columnIndex = cell.ColumnIndex;
                rowIndex = cell.RowIndex;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Assigns CurrentCell only when it differs. When the cell is already current, it scrolls
        /// to it only if forceDisplay is set. Any exception the grid raises while changing the
        /// current cell gives false.
        /// </summary>
        public bool SetCurrentCell(int columnIndex, int rowIndex, bool forceDisplay)
        {
            bool b = false;
            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return b; }
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return b; }

            try
            {
                DataGridViewCell cell = this[columnIndex, rowIndex];
                if (!Object.ReferenceEquals(this.CurrentCell, cell))
                {
                    this.CurrentCell = cell;
                }
                else if (forceDisplay)
                {
                    this.DisplayCell(columnIndex, rowIndex);
                }
                b = true;
            }
            catch (Exception)
            {
                b = false;
            }
            
            return b;
        }

        /// <summary>
        /// Moves the current cell through the core method with validation and without resetting the
        /// selection anchor, so multi-cell, row and column selections stay as they are. Only when
        /// the selection is at most one cell does the selection follow the current cell, from the
        /// old cell to the new one. Returns false for out-of-range indices, failed validation or an
        /// exception.
        /// </summary>
        public bool SetCurrentCellAndKeepSelection(int columnIndex, int rowIndex, bool forceDisplay)
        {
            bool b = false;
            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return b; }
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return b; }

            DataGridViewCell cell = this[columnIndex, rowIndex];
            if (Object.ReferenceEquals(cell, this.CurrentCell))
            {
                b = true;
            }
            else
            {
                try
                {
                    b = SetCurrentCellAddressCore(columnIndex, rowIndex, false, true, false);
                }
                catch (Exception)
                {
                    b = false;
                }
            }
            
            if (b)
            {
                if (forceDisplay)
                {
                    this.DisplayCurrentCell();
                }
                
                if ((this.SelectedColumns.Count <= 0) &&
                    (this.SelectedRows.Count <= 0) &&
                    (this.SelectedCells.Count <= 1))
                {
                    if (this.SelectedCells.Count == 1)
                    {
                        this.SelectedCells[0].Selected = false;
                    }
                    if (this.CurrentCell != null)
                    {
                        this.CurrentCell.Selected = true;
                    }
                }
            }
            
            return b;
        }
        
        /// <summary>
        /// Chooses by display position, not column index; -1 when every column is hidden.
        /// </summary>
        public int FirstVisibleColumn
        {
            get
            {
                DataGridViewColumn col = null;
                foreach (DataGridViewColumn c in this.Columns)
                {
                    if (c.Visible)
                    {
                        if (col == null)
                        {
                            col = c;
                        }
                        else if (c.DisplayIndex < col.DisplayIndex)
                        {
                            col = c;
                        }
                    }
                }
                if (col != null)
                {
                    return col.Index;
                }
                return -1;
            }
        }
        
        /// <summary>
        /// Skipping an identical assignment avoids clearing the selection without need.
        /// </summary>
        public void SetSelectionMode(DataGridViewSelectionMode m)
        {
            if (this.SelectionMode != m)
            {
                this.SelectionMode = m;
            }
        }

        /// <summary>
        /// Measures row 0 with AutoResizeRow. If its height changed, that height is copied to
        /// RowTemplate and every row is rebuilt through ReloadAllRows, keeping all rows at one
        /// height. If the rebuild fails, the template and row 0 are rolled back. Returns false when
        /// there are no rows or no template.
        /// </summary>
        public bool ResizeAllRows()
        {
            if (this.RowCount <= 0) { return false; }
            
            DataGridViewRow rowTemplate = this.RowTemplate;
            if (rowTemplate == null) { return false; }

            int oldRowHeight = this.Rows[0].Height;
            AutoResizeRow(0);
            if (oldRowHeight != this.Rows[0].Height)
            {
                int oldCachedHeight = rowTemplate.Height;
                rowTemplate.Height = this.Rows[0].Height;

                bool b = this.ReloadAllRows();
                if (!b)
                {
                    rowTemplate.Height = oldCachedHeight;
                    this.Rows[0].Height = oldRowHeight;
                }

                return b;
            }
            
            return true;
        }
        
        /// <summary>
        /// Pads the header style vertically so header text gets about one row of height. The header
        /// height minus its current padding is the content height. Any surplus row height is split
        /// with the smaller half on top. For example, a row of 25 and a content height of 20 give
        /// padding of 2 on top and 3 below; a row no taller than the content gives zero padding.
        /// </summary>
        public void SetColumnHeadersHeight()
        {
            if (this.RowCount <= 0) { return; }
            if (!this.ColumnHeadersVisible) { return; }

            DataGridViewCellStyle style = this.ColumnHeadersDefaultCellStyle;
            if (style != null)
            {
                int rowHeight = this.Rows[0].Height;
                int headerHeight = this.ColumnHeadersHeight;
                Padding headerPadding = style.Padding;
                headerHeight = headerHeight - (headerPadding.Top + headerPadding.Bottom);

                if (rowHeight <= headerHeight)
                {
                    headerPadding.Top = headerPadding.Bottom = 0;
                }
                else
                {
                    headerPadding.Top = (rowHeight - headerHeight) / 2;
                    headerPadding.Bottom = rowHeight - headerHeight - headerPadding.Top;
                }
                style.Padding = headerPadding;
            }
        }
        
        /// <summary>
        /// Sets the row header width to 1.4 times row 0's height, or the header height when there
        /// are no rows. Convert.ToInt32 rounds, so a height of 22 gives 30.8, which becomes 31.
        /// </summary>
        public void SetRowHeadersWidth()
        {
            if (!this.RowHeadersVisible) { return; }
            
            int height = 0;
            if (this.RowCount > 0)
            {
                height = this.Rows[0].Height;
            }
            else
            {
                height = this.ColumnHeadersHeight;
            }
            
            int width = Convert.ToInt32(height * 1.4f);
            this.RowHeadersWidth = width;
        }
        
        /// <summary>
        /// Rebuilds every row with the same count so RowTemplate changes apply to all of them.
        /// Clearing CurrentCell first ends any edit; if that throws, the reload is abandoned. The
        /// scroll handlers are detached during Clear and the RowCount assignment, so the rebuild
        /// raises no per-row range events. Afterwards the scroll position, current cell and marked
        /// rows are restored by index. Modified rows are stored by index and need no change because
        /// the count is unchanged.
        /// </summary>
        public bool ReloadAllRows()
        {
            if (this.isRowsReloading) { return false; }
            this.isRowsReloading = true;

            int currCol, currRow;
            this.GetCurrentCell(out currCol, out currRow);

            try
            {
                this.CurrentCell = null;
            }
            catch (Exception)
            {
                this.isRowsReloading = false;
                return false;
            }

            int recCount = this.RowCount;
            if (recCount > 0)
            {
                int oldFirstDisplayedScrollingRowIndex = this.FirstDisplayedScrollingRowIndex;
                int[] markedRows;
                // Marked rows are held as row objects, which Rows.Clear discards, so they are
                // saved as indices and re-applied to the new rows.
                SaveAllMarkedRows(out markedRows);

                if (this.IsScrollBarsInit) { TermScrollBars(); }
                this.Rows.Clear();
                this.RowCount = recCount;
                this.InitScrollBars();

                if (oldFirstDisplayedScrollingRowIndex >= 0)
                {
                    this.FirstDisplayedScrollingRowIndex = oldFirstDisplayedScrollingRowIndex;
                }
                // Raised again after the first displayed row is restored, since InitScrollBars
                // reported the range before the scroll position was put back.
                OnVScrollBarRangeChanged();

                this.SetCurrentCellAndKeepSelection(currCol, currRow, false);

                RestoreAllMarkedRows(markedRows);
            }

            this.isRowsReloading = false;

            return true;
        }
        
        /// <summary>
        /// Measures a single row to find the auto height for the current font and style, stores it
        /// in RowTemplate, then creates recCount rows plus the new-row placeholder when appending
        /// is on. For example, 100 records with appending give 101 rows. Zero records without
        /// appending, or a negative count, return false.
        /// </summary>
        public bool LoadAllRows(int recCount)
        {
            if (recCount < 0) { return false; }

            int rowCount = this.AllowUserToAddRows ? recCount + 1 : recCount;
            if (rowCount <= 0) { return false; }

            this.RowCount = 1;
            this.AutoResizeRow(0);
            int rowHeight = this.Rows[0].Height;
            
            DataGridViewRow rowTemplate = this.RowTemplate;
            if (rowTemplate != null)
            {
                rowTemplate.Height = rowHeight;        
            }

            this.Rows.Clear();

            try
            {
                this.RowCount = rowCount;
            }
            catch (Exception)
            {
                return false;
            }

            return true;           
        }

        /// <summary>
        /// Applies the same count rule as LoadAllRows without measuring row height again.
        /// </summary>
        public bool SetRowCount(int recCount)
        {
            if (recCount < 0) { return false; }

            int rowCount = this.AllowUserToAddRows ? recCount + 1 : recCount;
            if (rowCount <= 0) { return false; }

            try
            {
                this.RowCount = rowCount;           
            }
            catch (Exception)
            {
                return false;
            }

            return true;           
        }
        
        /// <summary>
        /// The Move methods all pass through MoveTo, which clamps the index.
        /// </summary>
        public void MoveFirst()
        {
            if (this.RowCount <= 0) { return; }
            
            MoveTo(0);
        }

        public void MoveLast()
        {
            if (this.RowCount <= 0) { return; }
            
            MoveTo(this.RowCount - 1);
        }

        /// <summary>
        /// With no current cell, MovePrev and MoveNext both go to row 0.
        /// </summary>
        public void MovePrev()
        {
            if (this.RowCount <= 0) { return; }
            
            int currRow = -1;
            if (this.CurrentCell != null)
            {
                currRow = this.CurrentCell.RowIndex;
            }
            int nextRow = currRow == -1 ? 0 : currRow - 1;
            MoveTo(nextRow);
        }

        public void MoveNext()
        {
            if (this.RowCount <= 0) { return; }
            
            int currRow = -1;
            if (this.CurrentCell != null)
            {
                currRow = this.CurrentCell.RowIndex;
            }
            int nextRow = currRow == -1 ? 0 : currRow + 1;
            MoveTo(nextRow);
        }
        
        /// <summary>
        /// Keeps the current column, or column 0 when there is no current cell. A move to the
        /// current row only scrolls it into view.
        /// </summary>
        public void MoveTo(int rowIndex)
        {
            if (this.RowCount <= 0) { return; }
            if (rowIndex < 0) { rowIndex = 0; }
            if (rowIndex >= this.RowCount) { rowIndex = this.RowCount - 1; }

            int currRow = -1;
            int currCol = 0;
            if (this.CurrentCell != null)
            {
                currRow = this.CurrentCell.RowIndex;
                currCol = this.CurrentCell.ColumnIndex;
            }

            if (currRow == rowIndex)
            {
                this.DisplayCurrentCell();
                return;
            }

            DataGridViewCell cell = this[currCol, rowIndex];
            if (cell != null)
            {
                this.CurrentCell = cell;
                this.DisplayCurrentCell();
            }
        }




        /// <summary>
        /// The glyph drawn in row headers by ConDataGridView_CellPainting. Null turns the glyph
        /// off.
        /// </summary>
        private Image modifiedImage = null;

        /// <summary>
        /// When the image is a Bitmap, the setter makes the colour of its top-left pixel
        /// transparent, changing the given bitmap itself. It then repaints the displayed row
        /// headers and the top-left cell.
        /// </summary>
        public Image ModifiedImage
        {
            get
            {
                return modifiedImage;
            }
            set
            {
                if (Object.ReferenceEquals(this.modifiedImage, value))
                {
                    return;
                }

                this.modifiedImage = value;
                if (this.modifiedImage is Bitmap)
                {
                    Bitmap bmp = this.modifiedImage as Bitmap;
                    if (bmp != null)
                    {
                        Color color = bmp.GetPixel(0, 0);
                        bmp.MakeTransparent(color);
                    }
                }
                this.InvalidateRowHeaders();
                this.InvalidateCell(-1, -1);
            }
        }
        
        /// <summary>
        /// Boxed row indices with no duplicates. Because they are indices rather than row objects,
        /// deleting rows shifts them, and ChangeModifiedRows must be called to keep them correct.
        /// </summary>
        private ArrayList modifiedRows = new ArrayList();

        public void ClearModifiedRows()
        {
            if (this.modifiedRows == null) { return; }

            this.modifiedRows.Clear();
            this.InvalidateRowHeaders();
        }

        /// <summary>
        /// Ignores out-of-range and already listed rows, then repaints that row header.
        /// </summary>
        public void AddModifiedRow(int rowIndex)
        {
            if (this.modifiedRows == null) { return; }
            
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return; }
            
            if (this.IsRowModified(rowIndex)) { return; }
            
            this.modifiedRows.Add(rowIndex);
            this.InvalidateCell(-1, rowIndex);
        }
        
        public void RemoveModifedRow(int rowIndex)
        {
            if (this.modifiedRows == null) { return; }
            
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return; }

            int i = this.modifiedRows.IndexOf(rowIndex);
            if (i >= 0)
            {
                this.modifiedRows.RemoveAt(i);
                this.InvalidateCell(-1, rowIndex);
            }
        }
        
        /// <summary>
        /// Linear search, false for any out-of-range index.
        /// </summary>
        public bool IsRowModified(int rowIndex)
        {
            if (this.modifiedRows == null) { return false; }

            if (rowIndex < 0 || rowIndex >= this.RowCount) { return false; }
            
            int i = this.modifiedRows.IndexOf(rowIndex);
            return i >= 0;
        }
        
        /// <summary>
        /// Adjusts the stored indices for deleted rows, handling the largest deleted index first so
        /// each one is still in the original numbering when applied. A matching entry is removed
        /// and higher entries drop by one. For example, {2, 5, 9} with {3, 5} deleted becomes {2,
        /// 8} and then {2, 7}. The caller's array is sorted in place.
        /// </summary>
        public void ChangeModifiedRows(int[] deletedRows)
        {
            if (deletedRows == null) { return; }
            if (this.modifiedRows == null) { return; }

            Array.Sort(deletedRows);
            for (int j = deletedRows.Length - 1; j >= 0; j--)
            {
                for (int i = 0; i < this.modifiedRows.Count; i++)
                {
                    Object obj = this.modifiedRows[i];
                    if (!(obj is int)) { continue; }
                    if (((int)obj) > deletedRows[j])
                    {
                        this.modifiedRows[i] = ((int)obj) - 1;                        
                    }
                    else if (((int)obj) == deletedRows[j])
                    {
                        // remove
                        this.modifiedRows.RemoveAt(i);
                        i--;
                    }
                }
            }
            
            this.InvalidateRowHeaders();
        }
        
        /// <summary>
        /// Repaints the header of every displayed row, including a partly shown last row; does
        /// nothing when no row is displayed.
        /// </summary>
        public void InvalidateRowHeaders()
        {
            if (this.FirstDisplayedScrollingRowIndex < 0) { return; }
            int displayRowIndex = this.FirstDisplayedScrollingRowIndex;
            int visibleRows = this.DisplayedRowCount(true);
            for (int i = 0; i < visibleRows; i++)
            {
                if (displayRowIndex + i < this.RowCount)
                {
                    this.InvalidateCell(-1, displayRowIndex + i);
                }
            }
        }



        /// <summary>
        /// Controls the glyph in the top-left header cell; the setter repaints only when the value
        /// actually changes.
        /// </summary>
        private bool gridHeaderModified = false;

        public bool GridHeaderModified
        {
            get
            {
                return gridHeaderModified;
            }
            set
            {
                if (this.gridHeaderModified != value)
                {
                    this.gridHeaderModified = value;
                    this.InvalidateCell(-1, -1);
                }
            }
        }




        /// <summary>
        /// The style assigned as DefaultCellStyle to each marked row. Changing it reapplies the new
        /// style to every marked row.
        /// </summary>
        private DataGridViewCellStyle markedRowStyle = null;

        public DataGridViewCellStyle MarkedRowStyle
        {
            get
            {
                return markedRowStyle;
            }
            set
            {
                if (Object.ReferenceEquals(this.markedRowStyle, value)) { return; }
                markedRowStyle = value;
                this.PopulateMarkedRowStyle();
            }
        }

        /// <summary>
        /// Gives each marked row back the style it had before being marked, pairing the two lists
        /// by position; rows that had no style get null.
        /// </summary>
        public void ClearMarkedRows()
        {
            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }
            
            for (int i = 0; i < this.markedRows.Count; i++)
            {
                DataGridViewRow row = this.markedRows[i] as DataGridViewRow;
                if (row != null)
                {
                    DataGridViewCellStyle oldStyle =
                        i < this.oldStyleOfMarkedRows.Count ?
                        this.oldStyleOfMarkedRows[i] as DataGridViewCellStyle : null;
                    row.DefaultCellStyle = oldStyle;
                }
            }
            this.markedRows.Clear();
            this.oldStyleOfMarkedRows.Clear();
        }
        
        private void PopulateMarkedRowStyle()
        {
            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }
            
            for (int i = 0; i < this.markedRows.Count; i++)
            {
                DataGridViewRow row = this.markedRows[i] as DataGridViewRow;
                if (row != null)
                {
                    row.DefaultCellStyle = this.markedRowStyle;
                }
            }
        }
        
        /// <summary>
        /// Parallel lists: a row object and the DefaultCellStyle it had before marking, or null if
        /// it had none. Row objects follow their rows when other rows are inserted or removed, but
        /// Rows.Clear discards them.
        /// </summary>
        private ArrayList markedRows = new ArrayList();
        private ArrayList oldStyleOfMarkedRows = new ArrayList();

        /// <summary>
        /// The new-row placeholder and out-of-range indices are ignored, so invalid entries such as
        /// -1 simply drop out when rows are re-marked.
        /// </summary>
        public void AddMarkedRow(int rowIndex)
        {
            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }
            
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return; }
            if (this.AllowUserToAddRows)
            {
                if (rowIndex == this.RowCount - 1)
                {
                    return;
                }
            }
            
            DataGridViewRow row = this.Rows[rowIndex];
            DataGridViewCellStyle oldStyle = null;
            // Reading DefaultCellStyle creates a style when none exists, so HasDefaultCellStyle is
            // checked first and null is saved for unstyled rows.
            if (row.HasDefaultCellStyle)
            {
                oldStyle = row.DefaultCellStyle;
            }

            this.markedRows.Add(row);
            this.oldStyleOfMarkedRows.Add(oldStyle);
            
            row.DefaultCellStyle = this.MarkedRowStyle;
        }

        public void RemoveMarkedRow(int rowIndex)
        {
            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }
            
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return; }
            
            DataGridViewRow row = this.Rows[rowIndex];
            int i = this.markedRows.IndexOf(row);
            if (i >= 0)
            {
                DataGridViewCellStyle oldStyle =
                    i < this.oldStyleOfMarkedRows.Count ?
                    this.oldStyleOfMarkedRows[i] as DataGridViewCellStyle : null;
                row.DefaultCellStyle = oldStyle;

                this.markedRows.RemoveAt(i);
                this.oldStyleOfMarkedRows.RemoveAt(i);
            }
        }
        
        /// <summary>
        /// Converts the marked rows to their current indices, then applies the deletions largest
        /// first: a deleted row becomes -1 and higher rows drop by one. For example, marks at 4 and
        /// 7 with row 4 deleted become -1 and 6. All marks are then cleared and re-applied by
        /// index, so the -1 entry drops out.
        /// </summary>
        public void ChangeMarkedRows(int[] deleteRows)
        {
            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }
            if (this.markedRows.Count <= 0) { return; }

            int[] rows = new int[this.markedRows.Count];
            for (int i = 0; i < this.markedRows.Count; i++)
            {
                DataGridViewRow row = this.markedRows[i] as DataGridViewRow;
                rows[i] = row == null ? -1 : row.Index;
            }
            
            Array.Sort(deleteRows);
            for (int j = deleteRows.Length - 1; j >= 0; j--)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    if (rows[i] == deleteRows[j])
                    {
                        rows[i] = -1;
                    }
                    else if (rows[i] > deleteRows[j])
                    {
                        rows[i]--;
                    }
                }
            }

            this.ClearMarkedRows();
            for (int i = 0; i < rows.Length; i++)
            {
                this.AddMarkedRow(rows[i]);
            }

        }

        public int MarkedRowsCount
        {
            get
            {
                return this.markedRows.Count;
            }
        }

        /// <summary>
        /// Repaints the marked rows that still belong to the grid, for example after
        /// MarkedRowStyle's contents were changed.
        /// </summary>
        public void RedrawAllMarkedRows()
        {
            if (this.markedRows == null) { return; }
            
            for (int i = 0; i < this.markedRows.Count; i++)
            {
                DataGridViewRow row = this.markedRows[i] as DataGridViewRow;
                if (row != null)
                {
                    if (row.Index >= 0 && row.Index < this.RowCount)
                    {
                        this.InvalidateRow(row.Index);
                    }
                }
            }
        }
        
        /// <summary>
        /// Snapshots the marked rows as indices, with -1 for a non-row entry; an empty array when
        /// nothing is marked.
        /// </summary>
        public void SaveAllMarkedRows(out int[] rows)
        {
            rows = new int[0];

            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }
            if (this.markedRows.Count <= 0) { return; }

            rows = new int[this.markedRows.Count];            
            for (int i = 0; i < this.markedRows.Count; i++)
            {
                DataGridViewRow row = this.markedRows[i] as DataGridViewRow;
                rows[i] = row == null ? -1 : row.Index;
            }
        }
        
        /// <summary>
        /// Clears the current marks, restoring their styles, and marks the rows at the saved
        /// indices; indices now out of range are skipped.
        /// </summary>
        public void RestoreAllMarkedRows(int[] rows)
        {
            if (rows == null) { return; }
            if (this.markedRows == null || this.oldStyleOfMarkedRows == null) { return; }

            this.ClearMarkedRows();
            for (int i = 0; i < rows.Length; i++)
            {
                this.AddMarkedRow(rows[i]);
            }
        
        }




        public bool IsPrintInit { get { return this.isPrintInit; } }
        
        /// <summary>
        /// Splits the table into column pages and row pages for the paper rectangle. The usable
        /// width is the paper width minus 20; the usable height is the paper height minus two font
        /// heights and 60. Both match the table rectangle used in DrawPageHelper. It does nothing
        /// if already initialized or if either size is not positive.
        /// </summary>
        public void InitPrint(Rectangle rectPaper, String tableName)
        {
            if (this.isPrintInit) { return; }

            int willUsedWidth = rectPaper.Width - LeftSpace - RigthSpace;
            int willUsedHeight = rectPaper.Height - this.FontHeight * 2 -
                                 HeaderSpace - FooterSpace;
            if (willUsedWidth <= 0 || willUsedHeight <= 0) { return; }

            if (this.colPages == null) { return; }
            this.colPages.Clear();
            
            int currWidth = 0;
            int beginColIndex = -1;
            // Walks columns in display order and records in colPages the display position that
            // ends each page. A column wider than the page forms a page of its own. Columns
            // accumulate while the total stays below the width; an exact fit closes the page with
            // this column, and an overflow closes it at the previous one and re-examines this
            // column. For example, a width of 500 and three columns of 200 give page ends at 1 and
            // 2.
            for (int i = 0; i < this.ColumnCount; i++)
            {
                int index = this.FromDispIndex(i);
                if (index == -1) { continue; }
                
                bool isVisable = this.Columns[index].Visible;
                if (!isVisable) { continue; }

                int width = this.Columns[index].Width;

                if (beginColIndex == -1)
                {
                    if (width >= willUsedWidth)
                    {
                        this.colPages.Add(i);
                    }
                    else
                    {
                        currWidth = width;
                        beginColIndex = i;
                    }
                }
                else
                {
                    if (currWidth + width < willUsedWidth)
                    {
                        currWidth = currWidth + width;
                    }
                    else if (currWidth + width == willUsedWidth)
                    {
                        this.colPages.Add(i);
                        beginColIndex = -1;
                        currWidth = 0;
                    }
                    else
                    {
                        this.colPages.Add(i - 1);
                        beginColIndex = -1;
                        currWidth = 0;

                        --i;
                    }
                }
            }
            // An unfinished page runs to the last display position.
            if (beginColIndex != -1)
            {
                this.colPages.Add(this.ColumnCount - 1);
            }



            int rowCount = this.AllowUserToAddRows ? this.RowCount - 1 : this.RowCount;

            int colHeaderHeight = this.ColumnHeadersHeight;
            
            // If only the headers fit, there is one page with no rows; if not even they fit, there
            // are no pages at all.
            if (willUsedHeight - colHeaderHeight <= 0)
            {
                this.rowsPerPage = 0;
                if (willUsedHeight == colHeaderHeight)
                {
                    this.rowPages = 1;
                }
                else
                {
                    this.rowPages = 0;
                }
            }
            else
            {
                if (rowCount > 0)
                {
                    int rowHeight = this.Rows[0].Height;
                    if (rowHeight <= 0)
                    {
                        this.rowPages = 1;
                        this.rowsPerPage = 0;
                    }
                    else
                    {
                        // Rows per page use row 0's height; the number of pages rounds up. For
                        // example, 900 - 23 = 877 with rows of 22 gives 39 rows per page, and 100
                        // rows give 3 pages. A grid with no data rows prints one page of headers.
                        this.rowsPerPage = (willUsedHeight - colHeaderHeight) / rowHeight;
                        if (this.rowsPerPage == 0)
                        {
                            this.rowPages = 1;
                        }
                        else
                        {
                            this.rowPages = (rowCount + this.rowsPerPage - 1) / this.rowsPerPage;
                        }

                    }
                    
                }
                else
                {
                    this.rowPages = 1;
                    this.rowsPerPage = 0;
                }
            }

            this.isPrintInit = true;
            this.tableName = tableName;
            this.rectPaper = rectPaper;
            
            // Any cached preview belongs to the old layout, so it is dropped.
            if (this.cacheGraphics != null)
            {
                this.cacheGraphics.Dispose();
                this.cacheGraphics = null;
            }
            this.cachePage = -1;
        }
        
        /// <summary>
        /// Drops all pagination state and the cached preview, so NumPages returns 0 until InitPrint
        /// runs again.
        /// </summary>
        public void TermPrint()
        {
            if (!this.isPrintInit) { return; }

            this.isPrintInit = false;

            this.tableName = null;

            this.rowPages = 0;
            this.rowsPerPage = 0;

            if (this.colPages != null)
            {
                this.colPages.Clear();
            }

            if (this.cacheGraphics != null)
            {
                this.cacheGraphics.Dispose();
                this.cacheGraphics = null;
            }
            this.cachePage = -1;
        }
        
        /// <summary>
        /// Pages run across the column pages first and then down the row pages, as decoded by
        /// GetCurPageInfo.
        /// </summary>
        public int NumPages
        {
            get
            {
                if (!this.isPrintInit) { return 0; }
                
                int numPages = this.colPages.Count * this.rowPages;
                
                return numPages;
            }
        }
        
        /// <summary>
        /// Pages are numbered from 1. Printing draws straight to the given Graphics. A preview
        /// reuses the buffered image of the same page if the last render succeeded; otherwise it
        /// renders into a new white buffer the size of the paper, copies it to the target and keeps
        /// it as the cache in place of the old one. A failed render disposes the buffer and returns
        /// false.
        /// </summary>
        public bool DrawPage(Graphics g, Rectangle rectClip, int curPage, bool bPreview)
        {
            if (g == null) { return false; }

            int numPages = this.NumPages;
            if (numPages == 0) { return false; }
            
            if (curPage <= 0 || curPage > numPages) { return false; }
            
            bool b = false;
            if (!bPreview)
            {
                b = DrawPageHelper(g, rectClip, curPage);
                
                return b;
            }
            
            // preview (for Print Preview, PageSetupDialog)
            if (this.cachePage == curPage)
            {
                try
                {
                    this.cacheGraphics.Render(g);
                    b = true;
                }
                catch (Exception)
                {
                    b = false;
                }
                
                if (b)
                {
                    return true;
                }
                
                if (this.cacheGraphics != null)
                {
                    this.cacheGraphics.Dispose();
                    this.cacheGraphics = null;
                }
                this.cachePage = -1;
            }

            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;
           
            if (currentContext == null) { return false; }

            // The shared buffer context is allowed to allocate at least the full paper size.
            currentContext.MaximumBuffer = new Size(this.rectPaper.Width + 1,
                                                     this.rectPaper.Height + 1);

            BufferedGraphics currentBuffer = currentContext.Allocate(g, this.rectPaper);
            if (currentBuffer == null) { return false; }

            if (currentBuffer.Graphics == null) { return false; }

            currentBuffer.Graphics.Clear(Color.White);
            
            // Matching the page unit makes the buffer use the same coordinates as the target
            // Graphics.
            currentBuffer.Graphics.PageUnit = g.PageUnit;
            
            b = false;
            try
            {
                b = DrawPageHelper(currentBuffer.Graphics, rectClip, curPage);

                if (b)
                {
                    currentBuffer.Render(g);
                }
            }
            catch (Exception)
            {
                b = false;
            }
            finally
            {
                if (b)
                {
                    this.cachePage = curPage;
                    if (this.cacheGraphics != null)
                    {
                        this.cacheGraphics.Dispose();
                    }
                    this.cacheGraphics = currentBuffer;
                    currentBuffer = null;
                }
                else
                {
                    currentBuffer.Dispose();
                    currentBuffer = null;
                }
            }

            return b;
        }
        
        /// <summary>
        /// Draws the title, footer and the slice of the table for one page. Everything, including
        /// the header and footer, is clipped to rectClip. The table area is then clipped further to
        /// the table rectangle grown by 2 pixels so border lines on its edges survive. A first pass
        /// over the page's columns measures their total width so the table can be centred; later
        /// passes draw the headers and then each row.
        /// </summary>
        private bool DrawPageHelper(Graphics g, Rectangle rectClip, int curPage)
        {
            if (g == null) { return false; }
            if (this.colPages == null) { return false; }
            int numPages = this.NumPages;
            if (numPages <= 0) { return false; }
            
            if (curPage <= 0 || curPage > numPages) { return false; }

            // !!! important !!!
            g.SetClip(rectClip);

            bool b = DrawHeader(g, this.rectPaper, this.tableName);
            if (!b) { return false; }

            b = DrawFooter(g, this.rectPaper, curPage, numPages);
            if (!b) { return false; }
            
            Rectangle rect = new Rectangle();
            // These offsets (10 at each side, one font height plus 30 above and below) must match
            // the spacing InitPrint subtracts, or the rows it counted per page would not fit.
            rect.X = this.rectPaper.X + 10;
            rect.Y = this.rectPaper.Y + this.FontHeight + 30;
            rect.Width = this.rectPaper.Width - 20;
            rect.Height = this.rectPaper.Height - (this.FontHeight * 2 + 30 + 30);
            if (rect.Width <= 0 || rect.Height <= 0) { return false; }
            
            Rectangle rectCell = rect;
            rectCell.Inflate(new Size(2, 2));
            g.IntersectClip(rectCell);
            
            int colStart, colEnd, rowStart, rowEnd;
            b = GetCurPageInfo(curPage, out colStart, out colEnd, out rowStart, out rowEnd);
            if (!b) { return false; }
            
            int x = rect.Left;
            for (int col = colStart; col >= 0 && col <= colEnd; col++)
            {
                int colIndex = FromDispIndex(col);
                if (colIndex < 0 || colIndex >= this.ColumnCount) { break; }
                if (!this.Columns[colIndex].Visible) { continue; }
                if (this.Columns[colIndex].Width <= 0) { continue; }
                
                int width = this.Columns[colIndex].Width;
                
                if (width > (rect.Right - x))
                {
                    width = rect.Right - x;
                }

                x = x + width;
            }
            // The table is centred horizontally. For example, a rectangle 780 wide holding columns
            // totalling 500 starts 140 pixels in.
            int totalWidth = x - rect.Left;
            int startX = (rect.Width - totalWidth) / 2 + rect.Left;

            bool bError = false;
            x = startX;
            int y = rect.Top;
            for (int col = colStart; col >= 0 && col <= colEnd; col++)
            {
                int colIndex = FromDispIndex(col);
                if (colIndex < 0 || colIndex >= this.ColumnCount) { break; }
                if (!this.Columns[colIndex].Visible) { continue; }
                if (this.Columns[colIndex].Width <= 0) { continue; }
                b = DrawColumnHeader(g, rect, colIndex, x, y);
                if (!b)
                {
                    bError = true;
                    break;
                }

                int width = this.Columns[colIndex].Width;

                if (width > (rect.Right - x))
                {
                    width = rect.Right - x;
                }

                x = x + width;
            }
            if (bError) { return false; }
            
            y = y + this.ColumnHeadersHeight;
            // A row range of -1 (a headers-only page) skips this loop. Rows are cut at the
            // rectangle's bottom edge, and a row with no height left fails the page.
            for (int row = rowStart; row >= 0 && row <= rowEnd; row++)
            {
                x = startX;
                
                int height = this.Rows[row].Height;
                if (height > (rect.Bottom - y))
                {
                    height = rect.Bottom - y;
                }
                if (height <= 0)
                {
                    bError = true;
                    break;
                }

                for (int col = colStart; col >= 0 && col <= colEnd; col++)
                {
                    int colIndex = FromDispIndex(col);
                    if (colIndex < 0 || colIndex >= this.ColumnCount) { break; }
                    
                    if (!this.Columns[colIndex].Visible) { continue; }
                    if (this.Columns[colIndex].Width <= 0) { continue; }

                    b = DrawCell(g, rect, colIndex, row, x, y);
                    if (!b)
                    {
                        bError = true;
                        break;
                    }

                    int width = this.Columns[colIndex].Width;   

                    if (width > (rect.Right - x))
                    {
                        width = rect.Right - x;
                    }

                    x = x + width;
                }
                if (bError) break;
                
                y = y + height;
            }
            if (bError)
            {
                return false;
            }
            
            b = true;
            return b;
        }

        /// <summary>
        /// Decodes a page number into its column and row ranges. For example, with 2 column pages,
        /// page 5 gives column page 4 % 2 = 0 and row page 4 / 2 = 2. Column ranges run from the
        /// previous page end + 1 to this page's end; the last row page runs to the last data row.
        /// With no rows per page the row range stays -1, so only headers are drawn.
        /// </summary>
        private bool GetCurPageInfo(int curPage, out int colStart, out int colEnd, out int rowStart, out int rowEnd)
        {
            colStart = -1;
            colEnd = -1;
            rowStart = -1;
            rowEnd = -1;

            if (this.colPages == null) { return false; }
            if (this.colPages.Count <= 0) { return false; }
            if (curPage <= 0 || curPage > this.NumPages) { return false; }

            int curColPage = (curPage - 1) % this.colPages.Count;
            int curRowPage = (curPage - 1) / this.colPages.Count;
            if (curRowPage >= this.rowPages) { return false; }

            int rowCount = this.AllowUserToAddRows ? this.RowCount - 1 : this.RowCount;
            
            colStart = curColPage == 0 ? 0 : (int)this.colPages[curColPage - 1] + 1;
            colEnd = (int)this.colPages[curColPage];
            if (this.rowsPerPage > 0)
            {
                rowStart = curRowPage * this.rowsPerPage;
                rowEnd = curRowPage == this.rowPages - 1 ? rowCount - 1 : (rowStart + this.rowsPerPage - 1);
            }
            
            return true;
        }

        /// <summary>
        /// Draws the table name centred in a strip one font height plus 4 pixels tall at the top of
        /// the paper, with an ellipsis if it is too long. An empty name draws nothing but still
        /// succeeds.
        /// </summary>
        private bool DrawHeader(Graphics g, Rectangle rectPaper, String tableName)
        {
            if (g == null) { return false; }
            
            if (tableName == null || tableName.Length <= 0) { return true; }

            int x = rectPaper.X + 2;
            int width = rectPaper.Width - 4;
            int y = rectPaper.Y + 2;
            int height = this.FontHeight + 4;

            Rectangle rect = new Rectangle(x, y, width, height);

            TextFormatFlags flags =
                TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter |
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                TextFormatFlags.VerticalCenter;


            TextRenderer.DrawText(g, tableName, this.Font, rect, Color.Black, flags);

            return true;
        }

        /// <summary>
        /// Draws today's long date in the left half of a bottom strip and the page text in the
        /// right half. The page text comes from a resource format string filled with the current
        /// page and the page count. If the string is missing, the footer fails and so does the
        /// page.
        /// </summary>
        private bool DrawFooter(Graphics g, Rectangle rectPaper, int curPage, int numPages)
        {
            if (g == null) { return false; }

            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(ConDataGridControl));
            if (resources == null) { return false; }
            String formatStr = null;
            try
            {
                formatStr = resources.GetString("IDS_DV_PRINT_PAGEINFO");
            }
            catch (Exception)
            {
                formatStr = null;
            }
            if (formatStr == null) { return false; }
            String pageInfoStr = String.Format(formatStr, curPage, numPages);
            String longDateStr = DateTime.Now.ToLongDateString();

            int x = rectPaper.X + 2;
            int width = (rectPaper.Width - 4) / 2;
            int height = this.FontHeight + 4;
            int y = rectPaper.Bottom - height - 2;

            TextFormatFlags leftFlags =
                TextFormatFlags.EndEllipsis |
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | 
                TextFormatFlags.VerticalCenter;
            Rectangle dateRect = new Rectangle(x, y, width, height);
            
            TextRenderer.DrawText(g, longDateStr, this.Font, dateRect, Color.Black, leftFlags);

            
            TextFormatFlags rightFlags =
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                TextFormatFlags.Right | TextFormatFlags.SingleLine | 
                TextFormatFlags.VerticalCenter;
            Rectangle pageInfRect = new Rectangle(x + width, y, width, height);
            
            TextRenderer.DrawText(g, pageInfoStr, this.Font, pageInfRect, Color.Black, rightFlags);
            
            return true;
        }

        /// <summary>
        /// Row -1 makes DrawTextBoxCellHelper use the column's header cell.
        /// </summary>
        private bool DrawColumnHeader(Graphics g, Rectangle rectTable,
                                      int columnIndex, int x, int y)
        {
            return DrawTextBoxCell(g, rectTable, columnIndex, -1, x, y);
        }

        /// <summary>
        /// Only text box cells can be printed; any other cell type or an exception fails the page.
        /// </summary>
        private bool DrawCell(Graphics g, Rectangle rectTable, int columnIndex, int rowIndex,
                              int x, int y)
        {
            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return false; }
            if (rowIndex < 0 || rowIndex >= this.RowCount) { return false; }
            
            DataGridViewCell cell = this[columnIndex, rowIndex];
            if (cell == null) { return false; }

            bool bSupport = false;
            try
            {
                if (cell is DataGridViewTextBoxCell)
                {
                    bSupport = DrawTextBoxCell(g, rectTable, columnIndex, rowIndex, x, y);
                }
                else
                {
                    bSupport = false;
                }
            }
            catch (Exception)
            {
                bSupport = false;
            }

            return bSupport;
        }

         
        private void DrawCellBorder(Graphics g, Rectangle bounds)
        {
            if (g == null) { return; }
   
            g.DrawRectangle(new Pen(this.GridColor), bounds);
        }
        
        /// <summary>
        /// Splits a DataGridViewContentAlignment into separate vertical and horizontal
        /// TextFormatFlags. Top and left alignments, and NotSet, map to Default, which TextRenderer
        /// treats as top-left.
        /// </summary>
        private bool GetCellTextAlignment(DataGridViewCell cell,
                                          out TextFormatFlags horzAlgn,
                                          out TextFormatFlags vertAlgn)
        {
            horzAlgn = TextFormatFlags.Default;
            vertAlgn = TextFormatFlags.Default;
            
            if (cell == null) { return false; }

            DataGridViewCellStyle style = cell.InheritedStyle;
            switch (style.Alignment)
            {
                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.BottomRight:
                    vertAlgn = TextFormatFlags.Bottom;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.MiddleRight:
                    vertAlgn = TextFormatFlags.VerticalCenter;
                    break;
                default:
                    vertAlgn = TextFormatFlags.Default;
                    break;
            }
            switch (style.Alignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    horzAlgn = TextFormatFlags.HorizontalCenter;
                    break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    horzAlgn = TextFormatFlags.Right;
                    break;
                default:
                    horzAlgn = TextFormatFlags.Default;
                    break;
            }
           
            return true;
        }

        
        /// <summary>
        /// Places the cell at (x, y) on the page, cut to the table rectangle, and works out where
        /// its content goes. The content's offsets inside the on-screen cell are kept when the cell
        /// fits. When it is cut, non-text cells keep their left and top offsets and shrink; text
        /// cells are re-laid out by alignment. Returns false if (x, y) is outside the table, the
        /// table is empty or the cell belongs to another grid.
        /// </summary>
        private bool GetCellBounds(DataGridViewCell cell, Rectangle rectTable, int x, int y,
                                   out Rectangle cellBounds, out Rectangle contentBounds)
        {
            cellBounds = new Rectangle();
            contentBounds = new Rectangle();

            if (cell == null) { return false; }
            if (!Object.ReferenceEquals(cell.DataGridView, this)) { return false; }
            if (rectTable.Width <= 0 || rectTable.Height <= 0) { return false; }
            if (x < rectTable.Left || x > rectTable.Right ||
                y < rectTable.Top || y > rectTable.Bottom)
            {
                return false;
            }

            int cellWidth = this.Columns[cell.ColumnIndex].Width;
            int cellHeight = 0;
            if (cell.RowIndex == -1)
            {
                cellHeight = this.ColumnHeadersHeight;
            }
            else
            {
                cellHeight = this.Rows[cell.RowIndex].Height;
            }

            contentBounds = cell.ContentBounds;
            Rectangle contentRect = contentBounds;

            int contentLeftOffset = contentRect.X;

            int contentRightOffset = cellWidth - contentRect.Right;
            int contentTopOffset = contentRect.Y;
            int contentBottomOffset = cellHeight - contentRect.Bottom;

            bool overWidth = false;
            bool overHeight = false;
            if (cellWidth > rectTable.Right - x)
            {
                overWidth = true;
                cellWidth = rectTable.Right - x;
            }
            if (cellHeight > rectTable.Bottom - y)
            {
                overHeight = true;
                cellHeight = rectTable.Bottom - y;
            }

            // A cell with no room left gets an empty content rectangle but still counts as
            // success.
            cellBounds = new Rectangle(x, y, cellWidth, cellHeight);
            if (cellBounds.Width <= 0 || cellBounds.Height <= 0)
            {
                contentBounds = new Rectangle(x, y, 0, 0);
                return true;
            }

            if (!overWidth && !overHeight)
            {
                contentBounds.Offset(x, y);
                return true;
            }

            int contentWidth = contentRect.Width;
            int contentHeight = contentRect.Height;
            TextFormatFlags horzAlign;
            TextFormatFlags vertAlign;
            bool b;

         
            if (cell.RowIndex >= 0 && !(cell is DataGridViewTextBoxCell))
            {
                if (overWidth)
                {
                    int w = cellWidth - contentLeftOffset - contentRightOffset;
                    if (w <= 0) { w = 0; }                    
                    if (contentWidth > w)
                    {
                        contentWidth = w;
                    }
                }
                if (overHeight)
                {
                    int h = cellHeight - contentTopOffset - contentBottomOffset;
                    if (h <= 0) { h = 0; }                    
                    if (contentHeight > h)
                    {
                        contentHeight = h;
                    }
                }

                contentBounds = new Rectangle(x + contentLeftOffset, y + contentTopOffset,
                                              contentWidth, contentHeight);
                
                return true;
            }


            b = GetCellTextAlignment(cell, out horzAlign, out vertAlign);
            if (!b)
            {
                return false;
            }
            // Left text keeps its left offset and 1 pixel of margin. Right text keeps its right
            // offset and slides its left edge. For example, a cut width of 80 with a right offset
            // of 2 and content 116 wide gives a width of 78 and a left offset of 0. Centred text
            // is centred in the width minus 1.
            if (overWidth)
            {
                if (horzAlign == TextFormatFlags.Default)
                {
                    int w = cellWidth - contentLeftOffset - 1;
                    if (w <= 0)
                    {
                        contentWidth = 0;
                    }
                    else if (contentWidth > w)
                    {
                        contentWidth = w;
                    }
                    
                }
                else if (horzAlign == TextFormatFlags.Right)
                {
                    int w = cellWidth - contentRightOffset;
                    if (w <= 0)
                    {
                        contentLeftOffset = 0;
                        contentWidth = 0;
                    }
                    else
                    {
                        if (contentWidth > w)
                        {
                            contentWidth = w;
                        }
                        contentLeftOffset = cellWidth - contentWidth - contentRightOffset;
                    }
                }
                else if (horzAlign == TextFormatFlags.HorizontalCenter)
                {
                    int w = cellWidth - 1;
                    if (w <= 0)
                    {
                        contentLeftOffset = 0;
                        contentWidth = 0;
                    }
                    else
                    {
                        if (contentWidth > w)
                        {
                            contentWidth = w;
                        }
                        contentLeftOffset = (w - contentWidth) / 2;
                    }
                }
            }

            // Vertically, top text keeps its top offset with 2 pixels of margin, bottom text keeps
            // both offsets, and centred text is centred inside 2-pixel margins at top and bottom.
            if (overHeight)
            {
                if (vertAlign == TextFormatFlags.Default)
                {
                    int h = cellHeight - contentTopOffset - 2;
                    if (h <= 0)
                    {
                        contentHeight = 0;
                    }
                    else if (contentHeight > h)
                    {
                        contentHeight = h;
                    }
                }
                else if (vertAlign == TextFormatFlags.Bottom)
                {
                    int h = cellHeight - contentTopOffset - contentBottomOffset;
                    if (h <= 0)
                    {
                        contentHeight = 0;
                    }
                    else if (contentHeight > h)
                    {
                        contentHeight = h;
                    }
                }
                else if (vertAlign == TextFormatFlags.VerticalCenter)
                {
                    int h = cellHeight - 2 - 2;
                    if (h <= 0)
                    {
                        contentHeight = 0;
                        contentTopOffset = 2;
                    }
                    else
                    {
                        if (contentHeight > h)
                        {
                            contentHeight = h;
                        }
                        contentTopOffset = 2 + (h - contentHeight) / 2;
                    }
                }
            }

            contentBounds = new Rectangle(x + contentLeftOffset, y + contentTopOffset,
                                          contentWidth, contentHeight);

            return true;
        }
           
        /// <summary>
        /// A Graphics for the grid's own screen is created for text measurement and always disposed
        /// in finally; any exception gives false.
        /// </summary>
        private bool DrawTextBoxCell(Graphics g, Rectangle rectTable,
                                     int columnIndex, int rowIndex,
                                     int x, int y)
        {
            Graphics gGrid = null;
            bool b = false;
            try
            {
                gGrid = this.CreateGraphics();
                if (gGrid == null) { return false; }

                b = DrawTextBoxCellHelper(g, rectTable, gGrid, columnIndex, rowIndex, x, y);
            }
            catch (Exception)
            {
                b = false;
            }
            finally
            {
                if (gGrid != null)
                {
                    gGrid.Dispose();
                    gGrid = null;
                }
            }

            return b;
        }
        
        
        /// <summary>
        /// Always draws the border for a cell with room, even an empty one, and then its text in
        /// the cell's inherited font and colour. String.Copy produces private strings, because
        /// measuring with ModifyString may rewrite the text it is given; tmpValue keeps an
        /// unchanged copy for drawing.
        /// </summary>
        private bool DrawTextBoxCellHelper(Graphics g, Rectangle rectTable, Graphics gGrid,
                                           int columnIndex, int rowIndex,
                                           int x, int y)
        {
            if (g == null) { return false; }
            if (gGrid == null) { return false; }
            
            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return false; }
            if (rowIndex < -1 || rowIndex >= this.RowCount) { return false; }
            
            DataGridViewCell cell = null;
            if (rowIndex == -1)
            {
                cell = this.Columns[columnIndex].HeaderCell;
            }
            else
            {
                cell = this[columnIndex, rowIndex];
                if (cell == null || !(cell is DataGridViewTextBoxCell))
                {
                    return false;
                }
            }

            Rectangle cellBounds;
            Rectangle contentBounds;
            bool b = GetCellBounds(cell, rectTable, x, y, out cellBounds, out contentBounds);
            if (!b) { return false; }
            if (cellBounds.Width <= 0 || cellBounds.Height <= 0) { return true; }

            DrawCellBorder(g, cellBounds);

            if (contentBounds.Width <= 0 || contentBounds.Height <= 0) { return true; }

            if (cell.Value == null) { return true; }
            String cellValue = String.Copy(cell.Value.ToString());
            if (cellValue.Length == 0) { return true; }
       
            
            TextFormatFlags horzAlign;
            TextFormatFlags vertAlign;
            b = GetCellTextAlignment(cell, out horzAlign, out vertAlign);
            if (!b) { return false; }

            TextFormatFlags flags = vertAlign | horzAlign |
                                    TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

            String tmpValue = String.Copy(cellValue);
            TextRenderer.MeasureText(gGrid, cellValue, cell.InheritedStyle.Font,
                contentBounds.Size, flags | TextFormatFlags.EndEllipsis | TextFormatFlags.ModifyString);

            Size textSize = TextRenderer.MeasureText(g, cellValue, cell.InheritedStyle.Font,
                                                     cellBounds.Size, flags);
            
            // Text wider than its content area may use more of the cell according to its
            // alignment. Text that still does not fit gets the largest width and is drawn from
            // tmpValue with an ellipsis. For example, centred text 90 wide in a cell at 100 that
            // is 120 wide is placed at (119 - 90) / 2 + 100 = 114.
            if (textSize.Width > contentBounds.Width)
            {
                int newWidth = 0;
                switch (horzAlign)
                {
                    case TextFormatFlags.Default:
                        newWidth = cellBounds.Width - (contentBounds.X - cellBounds.X) - 1;
                        if (newWidth <= 0)
                        {
                            contentBounds.Width = 0;
                        }
                        else if (textSize.Width <= newWidth)
                        {
                            contentBounds.Width = textSize.Width;
                        }
                        else
                        {
                            contentBounds.Width = newWidth;
                            cellValue = tmpValue;
                            flags = flags | TextFormatFlags.EndEllipsis;
                        }
                        break;
                    case TextFormatFlags.Right:
                        newWidth = cellBounds.Width - (cellBounds.Right - contentBounds.Right);
                        if (newWidth <= 0)
                        {
                            contentBounds.Width = 0;
                        }
                        else if (textSize.Width <= newWidth)
                        {
                            contentBounds.X = contentBounds.Right - textSize.Width;
                            contentBounds.Width = textSize.Width;
                        }
                        else
                        {
                            contentBounds.X = cellBounds.Left;
                            contentBounds.Width = newWidth;
                            cellValue = tmpValue;
                            flags = flags | TextFormatFlags.EndEllipsis;
                        }
                        break;
                    case TextFormatFlags.HorizontalCenter:
                        newWidth = cellBounds.Width - 1;
                        if (newWidth <= 0)
                        {
                            contentBounds.Width = 0;
                        }
                        else if (textSize.Width <= newWidth)
                        {
                            contentBounds.X = (newWidth - textSize.Width) / 2 + cellBounds.Left;
                            contentBounds.Width = textSize.Width;
                        }
                        else
                        {
                            contentBounds.X = cellBounds.Left;
                            contentBounds.Width = newWidth;
                            cellValue = tmpValue;
                            flags = flags | TextFormatFlags.EndEllipsis;
                        }
                     
                        break;
                }
            }
            if (contentBounds.Width <= 0 || contentBounds.Height <= 0) { return true; }

            TextRenderer.DrawText(g, cellValue, cell.InheritedStyle.Font,
                                  contentBounds, cell.InheritedStyle.ForeColor,
                                  flags);
            
            return true;
        }

        /// <summary>
        /// Creates one None state per column present now and clears every header's sort glyph; with
        /// no columns the array stays null.
        /// </summary>
        private void InitColumnSortStates()
        {
            this.columnSortStates = null;
            if (this.ColumnCount <= 0) { return; }
            
            this.columnSortStates = new SortOrder[this.ColumnCount];
            if (this.columnSortStates == null) { return; }

            for (int i = 0; i < this.columnSortStates.Length; i++)
            {
                this.columnSortStates[i] = SortOrder.None;
                DataGridViewColumnHeaderCell cell = this.Columns[i].HeaderCell;
                if (cell != null)
                {
                    cell.SortGlyphDirection = this.columnSortStates[i];
                }
            }
        }
        
        /// <summary>
        /// Stores a direction and shows it as the header's sort glyph. Unknown columns and
        /// unchanged values are ignored.
        /// </summary>
        public void SetColumnSortState(int columnIndex, SortOrder sortOrder)
        {
            if (this.columnSortStates == null) { return; }

            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return; }
            
            if (columnIndex >= this.columnSortStates.Length) { return; }
        
            if (this.columnSortStates[columnIndex] != sortOrder)
            {
                this.columnSortStates[columnIndex] = sortOrder;
                DataGridViewColumnHeaderCell cell = this.Columns[columnIndex].HeaderCell;
                if (cell != null)
                {
                    cell.SortGlyphDirection = sortOrder;
                }
            }
        }

        /// <summary>
        /// None for any column without a stored state.
        /// </summary>
        public SortOrder GetColumnSortState(int columnIndex)
        {
            SortOrder sortOrder = SortOrder.None;
            if (this.columnSortStates == null) { return sortOrder; }

            if (columnIndex < 0 || columnIndex >= this.ColumnCount) { return sortOrder; }

            if (columnIndex >= this.columnSortStates.Length) { return sortOrder; }

            return this.columnSortStates[columnIndex];
        }
        
        public void ClearColumnSortStates()
        {
            for (int columnIndex = 0; columnIndex < this.ColumnCount; columnIndex++)
            {
                this.SetColumnSortState(columnIndex, SortOrder.None);
            }
        }

        /// <summary>
        /// Selects or deselects an inclusive row range and returns how many rows actually changed.
        /// Before the first change it switches to RowHeaderSelect, which clears any other kind of
        /// selection. Per-row notifications are held off and one RowSelectionChanged follows if
        /// anything changed. An invalid range returns 0.
        /// </summary>
        public int SelectRange(int rowStart, int rowEnd, bool selected)
        {
            if (rowStart < 0 || rowStart >= this.RowCount || 
                rowEnd < 0 || rowEnd >= this.RowCount ||
                rowStart > rowEnd)
            {
                return 0;
            }
            
            int iSelectCount = 0;

            this.EnableRowSelectionChangedEvent(false);

            for (int i = rowStart; i <= rowEnd; i++)
            {
                if (this.Rows[i].Selected != selected)
                {
                    if (iSelectCount == 0)
                    {
                        this.SetSelectionMode(DataGridViewSelectionMode.RowHeaderSelect);
                    }
                    this.Rows[i].Selected = selected;
                    iSelectCount++;
                }
            }

            this.EnableRowSelectionChangedEvent(true);
            if (iSelectCount > 0)
            {
                EventArgs args = new EventArgs();
                this.OnRowSelectionChanged(args);
            }
            
            return iSelectCount;
        }
        
        /// <summary>
        /// Sets the cell background and uses its RGB complement as the selection background for
        /// cells, row headers and column headers. For example, (240, 240, 240) becomes (15, 15,
        /// 15). The complement is built from R, G and B only, so it is opaque. An empty colour is
        /// ignored.
        /// </summary>
        public Color StyleBackColor
        {
            get
            {
                DataGridViewCellStyle style = this.DefaultCellStyle;
                Color color = style == null ? new Color() : style.BackColor;
                
                return color;
            }
            set
            {
                if (!value.IsEmpty)
                {

                    Color color = (Color)value;
                    byte red = color.R;
                    byte green = color.G;
                    byte blue = color.B;

                    byte redInv = (byte)(red ^ (byte)0xFF);
                    byte greenInv = (byte)(green ^ (byte)0xFF);
                    byte blueInv = (byte)(blue ^ (byte)0xFF);
                    Color colorInv = Color.FromArgb(redInv, greenInv, blueInv);
                   

                    DataGridViewCellStyle style = this.DefaultCellStyle;
                    if (style != null)
                    {
                        style.BackColor = (Color)color;
                    
                        style.SelectionBackColor = (Color)colorInv;
                    }
                    style = this.RowHeadersDefaultCellStyle;
                    if (style != null)
                    {
                        style.SelectionBackColor = (Color)colorInv;
                    }
                    style = this.ColumnHeadersDefaultCellStyle;
                    if (style != null)
                    {
                        style.SelectionBackColor = (Color)colorInv;
                    }
                    
                }
                
            }
        }

        /// <summary>
        /// Sets the text colour of cells and column headers, with its RGB complement as their
        /// selection text colour. The ~ operator cast to a byte inverts the same eight bits as the
        /// XOR in StyleBackColor. Row headers are not changed.
        /// </summary>
        public Color StyleForeColor
        {
            get
            {
                DataGridViewCellStyle style = this.DefaultCellStyle;
                Color color = style == null ? new Color() : style.ForeColor;
                
                return color;
            }
            set
            {
                Color cached = this.StyleForeColor;

                if (!value.IsEmpty)
                {
                    Color color = (Color)value;
                    byte red = color.R;
                    byte green = color.G;
                    byte blue = color.B;

                    byte redInv = (byte)(~red);
                    byte greenInv = (byte)(~green);
                    byte blueInv = (byte)(~blue);
                    Color colorInv = Color.FromArgb(redInv, greenInv, blueInv);
                    
                    DataGridViewCellStyle style = this.DefaultCellStyle;
                    if (style != null)
                    {
                        style.ForeColor = (Color)color;
                    
                        style.SelectionForeColor = (Color)colorInv;
                    }
                    
                    style = this.ColumnHeadersDefaultCellStyle;
                    if (style != null)
                    {
                        style.ForeColor = (Color)color;
                        
                        style.SelectionForeColor = (Color)colorInv;
                    }

                }
            
            }
        }

        /// <summary>
        /// Cells get the given font; column headers get a bold version of it, which is a new Font
        /// when the given one is not bold. A null value is ignored.
        /// </summary>
        public System.Drawing.Font StyleFont
        {
            get
            {
                DataGridViewCellStyle style = this.DefaultCellStyle;
                System.Drawing.Font font = style == null ? null : style.Font;
                
                return font;
            }
            set
            {
                if (value != null)
                {
                    System.Drawing.Font font = (System.Drawing.Font)value;
                    System.Drawing.Font boldFont = font;
                    if (!font.Bold)
                    {
                        boldFont = new System.Drawing.Font(font, (font.Style | FontStyle.Bold));
                    }
                    
                    DataGridViewCellStyle style = this.DefaultCellStyle;
                    if (style != null)
                    {
                        style.Font = font;
                    }
                
                    style = this.ColumnHeadersDefaultCellStyle;
                    if (style != null && boldFont != null)
                    {
                        style.Font = boldFont;                        
                    }
                    
                    
                }
                
            }
        }

        /// <summary>
        /// Only stored here; SetDefaultStyleFont applies it through StyleFont when it is set.
        /// </summary>
        private System.Drawing.Font defaultStyleFont = null;
        
        public System.Drawing.Font DefaultStyleFont
        {
            get
            {
                return this.defaultStyleFont;
            }
            set
            {
                this.defaultStyleFont = value;
            }
        }
        
        public void SetDefaultStyleFont()
        {
            Font font = this.DefaultStyleFont;
            if (font != null)
            {
                this.StyleFont = font;
            }
        }

        /// <summary>
        /// Page margins used by InitPrint; DrawPageHelper uses the same values as literals.
        /// </summary>
        private const int HeaderSpace = 30;
        private const int FooterSpace = 30;
        private const int LeftSpace = 10;
        private const int RigthSpace = 10;

        /// <summary>
        /// Holds, for each column page, the display position of its last column, as boxed ints; a
        /// page starts one position after the previous page's end.
        /// </summary>
        private ArrayList colPages = new ArrayList();
        private int rowPages = 0;
        private int rowsPerPage = 0;

        /// <summary>
        /// Set by a successful InitPrint. NumPages, and so DrawPage, yield nothing until then.
        /// </summary>
        private bool isPrintInit = false;
        private String tableName = null;
        private Rectangle rectPaper = new Rectangle();

        /// <summary>
        /// Holds the last successful preview render and its page number (-1 when none); both are
        /// dropped by InitPrint and TermPrint.
        /// </summary>
        private BufferedGraphics cacheGraphics = null;
        private int cachePage = -1;
        
        /// <summary>
        /// Find means a match was selected or a replacement made. Exception means bad input or a
        /// failed move to the matching row. ReadOnly means the grid or column refused the replace.
        /// The wrapper methods also report NotFind when an exception was swallowed.
        /// </summary>
        public enum FindReplaceResult
        {
            Find,
            NotFind,
            Exception,
            ReadOnly
        }
        
    } // End of class
    
} // End of namespace
