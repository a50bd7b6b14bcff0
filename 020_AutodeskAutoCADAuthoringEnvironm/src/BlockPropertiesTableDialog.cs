using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.DatabaseServices;
using Autodesk.AutoCAD.Internal.Forms;
namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    public class BlockPropertiesTableDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scale factor recorded by ScaleControl and used to turn fixed pixel amounts into scaled
        /// ones for column widths, the stretch margin and the multi-line cell border; it starts at
        /// one and, being static, holds whatever the most recently scaled dialog recorded.
        /// </summary>
        private static Autodesk.Windows.ScaleFactor2D mFactor = Autodesk.Windows.ScaleFactor2D.One;
        /// <summary>
        /// Supplies the help topic, per-control help keys and tool tips; its NeedToolTip event is
        /// used to build column header tool tips from the parameters.
        /// </summary>
        private Autodesk.AutoCAD.Internal.Forms.HelpProvider mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();

        /// <summary>
        /// Help keys attached to individual controls through mHelpProvider.Add.
        /// </summary>
        private static string HIDC_BTABLEDIALOG_LABEL = "HIDC_BTABLEDIALOG_LABEL";
        private static string HIDC_BTABLEDIALOG_ALLOWCUSTOM = "HIDC_BTABLEDIALOG_ALLOWCUSTOM";
        private static string HIDC_BTABLEDIALOG_CUSTOMGRID = "HIDC_BTABLEDIALOG_CUSTOMGRID";
        private static string HIDC_BTABLEDIALOG_MAINGRID = "HIDC_BTABLEDIALOG_MAINGRID";
        /// <summary>
        /// Windows message number of a close request, watched in WndProc to set mbClosing.
        /// </summary>
        private const int WM_CLOSE = 0x0010;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton mAddPropBtn;
        private System.Windows.Forms.ToolStripButton mNewPropBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mAuditBtn;
        private System.Windows.Forms.DataGridView mMainGrid;
        private System.Windows.Forms.CheckBox mMustMatch;
        private System.Windows.Forms.Label mCustomGridLabel;
        private System.Windows.Forms.DataGridView mCustomGrid;
        /// <summary>
        /// Table being edited or picked from; edits are written into it at once rather than on OK,
        /// and its column order follows the grid's display order.
        /// </summary>
        private BlockPropertiesTable mTable;
        private System.Windows.Forms.Button mOkBtn;
        /// <summary>
        /// Its BecomingActiveButton flag lets CellValidating tell that Cancel is being pressed
        /// while a cell is still being edited.
        /// </summary>
        private FocusableButton mCancelBtn;
        private System.Windows.Forms.Button mHelpBtn;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip mColumnHeaderMenu;
        private System.Windows.Forms.ToolStripMenuItem sortColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem maximumAllHeadingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maximizeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sizeColumnsEqualllyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem deleteColumnsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mCellMenu;
        /// <summary>
        /// Topmost selected cell when the cell menu opened, the clicked header cell for the header
        /// menu, or the clicked mCustomGrid cell for the last-value menu; null means no source,
        /// which insertRowToolStripMenuItem_Click reads as append at the end.
        /// </summary>
        private System.Windows.Forms.DataGridViewCell mFirstContextMenuSource;
        /// <summary>
        /// Bottommost selected cell when the cell menu opened; the same cell as
        /// mFirstContextMenuSource for header clicks.
        /// </summary>
        private System.Windows.Forms.DataGridViewCell mLastContextMenuSource;
        /// <summary>
        /// Column currently shown rightmost, the one widened to fill spare grid width.
        /// </summary>
        private System.Windows.Forms.DataGridViewColumn mLastColumn;
        /// <summary>
        /// Width mLastColumn had before any stretching; the shrink step in UpdateLastColumnWidth
        /// stops at it, and UpdateLastColumn restores it when another column becomes last.
        /// </summary>
        private int mLastColumnWidth;
        /// <summary>
        /// Set while widths are changed by code, so the width-change events this raises neither
        /// restretch the last column nor take a stretched width as its natural width.
        /// </summary>
        private bool mbDisableComputingColumnWidth;
        private bool mbInBlockEditor;
        private bool mbNewButton;
        /// <summary>
        /// Table index of the single selected row in picking mode, or -1.
        /// </summary>
        private int mActiveRowIndex = -1;
        /// <summary>
        /// Row to preselect when the picking dialog loads; -1 or an index outside the grid selects
        /// nothing.
        /// </summary>
        private readonly int mInitialActiveRowIndex = -1;
        /// <summary>
        /// Direction of the last sort, flipped when the same column is sorted again.
        /// </summary>
        private bool mbSortAscending;
        /// <summary>
        /// True only while a WM_CLOSE message is being handled.
        /// </summary>
        private bool mbClosing;
        /// <summary>
        /// Set by the DataError handler.
        /// </summary>
        private bool mbDataErrorDisplayed;
        /// <summary>
        /// Column whose header currently shows the sort glyph.
        /// </summary>
        private System.Windows.Forms.DataGridViewColumn mSortColumn;
        /// <summary>
        /// Editing control currently subscribed to for PreviewPaste, so the subscription can be
        /// moved when the grid shows a different control.
        /// </summary>
        private IPasteText mCurrentPasteControl;
        /// <summary>
        /// Formatted value the current cell had when it became current; Undo puts it back.
        /// </summary>
        private object mUndoValue;
        private System.Windows.Forms.ContextMenuStrip mLastValueMenu;
        private System.Windows.Forms.ToolStripMenuItem lastValueToolStripMenuItem;
        /// <summary>
        /// Used as the dialog's help topic.
        /// </summary>
        private const string msRegistryKeyName = "BlockPropertiesTableDialog";
        private System.Windows.Forms.ToolStripMenuItem insertRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// True while some cell is current, so Undo has a remembered value to restore.
        /// </summary>
        private bool mbUndoable;

        /// <summary>
        /// Sets up either editing mode or picking mode. activeRow is only used to preselect a row
        /// in picking mode, and bNewButton only matters in editing mode, where false hides the
        /// new-parameter button.
        /// </summary>
        public BlockPropertiesTableDialog(BlockPropertiesTable table, bool inBlockEditor, int activeRow, bool bNewButton)
        {
            // The controls must exist before the handlers below can attach to them.
            InitializeComponent();
            mTable = table;
            mbInBlockEditor = inBlockEditor;
            mInitialActiveRowIndex = activeRow;
            mbNewButton = bNewButton;

            if (InBlockEditor)
            {
                // Editing mode: the grids become editable and every table change is routed through
                // these handlers.
                mCellMenu.Opening += new CancelEventHandler(CellContextMenu_Opening);
                mColumnHeaderMenu.Opening += new CancelEventHandler(HeaderContextMenu_Opening);
                mLastValueMenu.Opening += new CancelEventHandler(LastValueMenu_Opening);
                mCustomGrid.Scroll += new ScrollEventHandler(mCustomGrid_Scroll);
                mCustomGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(mCustomGrid_CellFormatting);
                mCustomGrid.CellParsing += new DataGridViewCellParsingEventHandler(mCustomGrid_CellParsing);
                mCustomGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(mCustomGrid_ColumnWidthChanged);
                mMainGrid.Scroll += new ScrollEventHandler(mMainGrid_Scroll);
                mMainGrid.KeyDown += new KeyEventHandler(mMainGrid_KeyDown);
                mMainGrid.CellValidating += new DataGridViewCellValidatingEventHandler(mMainGrid_CellValidating);
                mMainGrid.CellParsing += new DataGridViewCellParsingEventHandler(mMainGrid_CellParsing);
                mMainGrid.CellValueChanged += new DataGridViewCellEventHandler(mMainGrid_CellValueChanged);
                mMainGrid.ColumnAdded += new DataGridViewColumnEventHandler(mMainGrid_ColumnAdded);
                mMainGrid.ColumnRemoved += new DataGridViewColumnEventHandler(mMainGrid_ColumnRemoved);
                mMainGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(mMainGrid_ColumnHeaderMouseClick);
                mMainGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(mMainGrid_ColumnDisplayIndexChanged);
                mMainGrid.DataError += new DataGridViewDataErrorEventHandler(mMainGrid_DataError);
                mMainGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(mMainGrid_EditingControlShowing);
                mMainGrid.CellPainting += new DataGridViewCellPaintingEventHandler(mMainGrid_CellPainting);
                mMainGrid.CurrentCellChanged += new EventHandler(mMainGrid_CurrentCellChanged);

                // Clearing CancelButton keeps Escape from closing the dialog while a cell is being
                // edited; the form's KeyDown handler, which sees keys first because KeyPreview is
                // on, closes it only when no cell is in edit mode.
                CancelButton = null;
                KeyDown += new KeyEventHandler(BlockPropertiesTableDialog_KeyDown);
                FormClosing += new FormClosingEventHandler(BlockPropertiesTableDialog_FormClosing);
                mMainGrid.ContextMenuStrip = mCellMenu;

                // The grid then shows a placeholder row after the table rows, which is why row
                // counts in this class are compared with mTable.Rows.Count plus one.
                mMainGrid.AllowUserToAddRows = true;
                // Equal row header widths make the columns of both grids start at the same x, so
                // each custom value sits under its column.
                mMainGrid.RowHeadersWidth = mCustomGrid.RowHeadersWidth;

                mHelpProvider.SetToolTip(mMainGrid);
                mHelpProvider.SetToolTip(mAddPropBtn);
                mHelpProvider.SetToolTip(mAuditBtn);
                mHelpProvider.Add(mMustMatch, HIDC_BTABLEDIALOG_ALLOWCUSTOM);
                mHelpProvider.Add(mCustomGridLabel, HIDC_BTABLEDIALOG_LABEL);
                mHelpProvider.Add(mCustomGrid, HIDC_BTABLEDIALOG_CUSTOMGRID);
                // Column header tool tips are built on demand from the parameter behind each
                // column.
                mHelpProvider.ToolTip.NeedToolTip += new EventHandler<Autodesk.Internal.Windows.NeedToolTipEventArgs>(mHelpProvider_NeedToolTip);

                if (HasNewButton)
                {
                    mHelpProvider.SetToolTip(mNewPropBtn);
                }
                else
                {
                    // The hidden button would leave a gap until the tool strip is laid out again.
                    mNewPropBtn.Visible = false;
                    toolStrip1.PerformLayout();
                }
            }
            else
            {
                // Picking mode: a read-only list in which one whole row is selected and confirmed.
                mMainGrid.ReadOnly = true;
                mMainGrid.MultiSelect = false;
                mMainGrid.RowHeadersVisible = false;
                mMainGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // mCustomGrid is hidden in this mode, so the main grid grows down to where the
                // custom grid's bottom was.
                mMainGrid.Height += mCustomGrid.Bottom - mMainGrid.Bottom;

                mMainGrid.MouseDoubleClick += new MouseEventHandler(mMainGrid_DoubleClick);
                mMainGrid.SelectionChanged += new EventHandler(mMainGrid_SelectionChanged);
                mMainGrid.SortCompare += new DataGridViewSortCompareEventHandler(mMainGrid_SortCompare);
                mMainGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(mMainGrid_ColumnDisplayIndexChanged);
                // mInitialActiveRowIndex is applied by the Load handler.
                this.Load += new EventHandler(BlockPropertiesTableDialog_Load);

                label1.Visible = true;
                mCustomGridLabel.Visible = false;
                mMustMatch.Visible = false;
                toolStrip1.Visible = false;
                mCustomGrid.Visible = false;
                // OK stays disabled until mMainGrid_SelectionChanged finds exactly one selected
                // row.
                mOkBtn.Enabled = false;

                mHelpProvider.Add(mMainGrid, HIDC_BTABLEDIALOG_MAINGRID);
            }
            mHelpProvider.HelpTopic = msRegistryKeyName;
            // Loading runs last so the handlers attached above see the columns and rows it adds.
            LoadData();
        }

        /// <summary>
        /// Handling DataError at all keeps the grid from showing its own error dialog for a bad
        /// cell value; the flag is set the first time it fires.
        /// </summary>
        private void mMainGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (mbDataErrorDisplayed) return;

            mbDataErrorDisplayed = true;
        }

        private void BlockPropertiesTableDialog_Load(object sender, EventArgs e)
        {
            // Mono's grid keeps the row it selected by itself beside the one selected here, even
            // without MultiSelect, so the selection is cleared first.
            mMainGrid.ClearSelection();
            // A row index of -1, or one beyond the grid, leaves nothing selected and OK disabled.
            if (mInitialActiveRowIndex >= 0 && mInitialActiveRowIndex < mMainGrid.Rows.Count)
            {
                mMainGrid.Rows[mInitialActiveRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Escape closes with Cancel only when no cell is being edited; while an editor is open the
        /// key is ignored here.
        /// </summary>
        private void BlockPropertiesTableDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (mMainGrid.CurrentCell == null || (mMainGrid.CurrentCell != null && !mMainGrid.CurrentCell.IsInEditMode))
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from mTable: one grid column per table column in table order, then
        /// each cell's text from ResultBufferToString. Rows are added once, right after the first
        /// column, because a DataGridView cannot hold rows without columns. In picking mode each
        /// cell also keeps its raw ResultBuffer in Tag for mMainGrid_SortCompare. Editing mode
        /// relies on the ColumnAdded handler for mCustomGrid columns and last-column tracking;
        /// picking mode has no such handler and calls UpdateLastColumn itself.
        /// </summary>
        private void LoadData()
        {
            mMainGrid.Rows.Clear();
            mMainGrid.Columns.Clear();
            int rowCount = mTable.Rows.Count;
            for (int columnIndex = 0; columnIndex < mTable.Columns.Count; columnIndex++)
            {
                mMainGrid.Columns.Add(CreateDataGridViewColumn(mTable.Columns[columnIndex]));
                // With the placeholder row enabled the grid then has rowCount + 1 rows;
                // mMainGrid_RowsAdded tags the real ones with their table rows.
                if (columnIndex == 0 && rowCount > 0) mMainGrid.Rows.Add(rowCount);

                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    using (IParameter param = mTable.Columns[columnIndex].Parameter)
                    {
                        // The parameter decides how the buffer is shown, for example as a
                        // distance, an angle or a flip label.
                        mMainGrid[columnIndex, rowIndex].Value = ResultBufferToString(mTable.Rows[rowIndex][columnIndex], param);
                        if (!InBlockEditor)
                        {
                            mMainGrid[columnIndex, rowIndex].Tag = mTable.Rows[rowIndex][columnIndex];
                        }
                    }
                }
            }

            if (InBlockEditor)
            {
                // Setting Checked raises mAllowCustom_CheckedChanged only when the value differs
                // from the current state, and that handler resizes the form for the custom grid.
                mMustMatch.Checked = mTable.MustMatch;
            }
            else
            {
                UpdateLastColumn();
            }
        }

        /// <summary>
        /// Builds the grid column for one table column, tagged with that table column so every
        /// handler can get back to it. Picking mode gets a plain read-only text column. Editing
        /// mode picks the column type from the parameter's value set: a list becomes a
        /// ListValueSetColumn whose items are the list values plus the column default, sorted by
        /// CompareResultBuffer; an increment becomes an IncrementValueSetColumn; anything else a
        /// pasting text box column, multi-line for a multi-line text attribute definition. Widths
        /// are scaled by mFactor.X, so a 100-pixel column becomes 150 at a factor of 1.5.
        /// </summary>
        private DataGridViewColumn CreateDataGridViewColumn(BlockPropertiesTableColumn column)
        {
            if (!InBlockEditor)
            {
                DataGridViewColumn col = new DataGridViewTextBoxColumn();
                col.Tag = column;
                col.ReadOnly = true;
                col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                using (IParameter param = column.Parameter)
                {
                    col.HeaderText = param.Name;
                }
                col.Width = (int)(mFactor.X.ToDouble() * col.Width);
                return col;
            }

            using (IParameter param = column.Parameter)
            {
                DataGridViewColumn col = null;
                ParameterValueSet valueSet = param.ValueSet;
                ParameterValueSetList list = valueSet as ParameterValueSetList;
                ParameterValueSetIncrement increment = valueSet as ParameterValueSetIncrement;
                if (list != null)
                {
                    ListValueSetColumn listCol = new ListValueSetColumn();
                    List<ResultBuffer> bufs = new List<ResultBuffer>(list.Values);
                    // The column default must be offered as a choice even when the value set lacks
                    // it.
                    if (!bufs.Contains(column.DefaultValue))
                    {
                        bufs.Add(column.DefaultValue);
                    }

                    // Sorting is numeric for real values and by string for text; pairs
                    // CompareResultBuffer cannot compare count as equal.
                    bufs.Sort(this.CompareResultBuffer);

                    foreach (ResultBuffer buf in bufs)
                    {
                        listCol.Items.Add(ResultBufferToString(buf, param));
                    }

                    col = listCol;
                }
                else if (increment != null)
                {
                    IncrementValueSetColumn incrementCol = new IncrementValueSetColumn();
                    incrementCol.Increment = increment.Increment;
                    col = incrementCol;
                }
                else
                {
                    DataGridViewPasteTextBoxColumn textCol = new DataGridViewPasteTextBoxColumn();
                    if (DwgDataType.DwgText == (DwgDataType)param.DataType)
                    {
                        using (DBObject obj = param.ParameterObject)
                        {
                            AttributeDefinition attdef = obj as AttributeDefinition;
                            if (attdef != null)
                            {
                                if (attdef.IsMTextAttributeDefinition)
                                {
                                    textCol.Multiline = true;
                                }
                            }
                        }
                    }
                    col = textCol;
                }

                col.Tag = column;
                col.HeaderText = param.Name;

                // Non-editable columns are read-only and drawn gray whether selected or not.
                if (!column.Editable)
                {
                    col.ReadOnly = true;
                    DataGridViewCellStyle style = col.DefaultCellStyle;
                    style.ForeColor = style.SelectionForeColor = Color.Gray;
                    col.DefaultCellStyle = style;
                }

                // Programmatic sort mode stops the grid from sorting its own rows on a header
                // click; mMainGrid_ColumnHeaderMouseClick sorts the table instead and reorders the
                // grid to match.
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                col.Width = (int)(mFactor.X.ToDouble() * col.Width);

                return col;
            }
        }

        /// <summary>
        /// Redraws every table row from the table.
        /// </summary>
        private void mMainGrid_Refresh()
        {
            mMainGrid_Refresh(0, mTable.Rows.Count);
        }

        /// <summary>
        /// Redraws a single row from the table.
        /// </summary>
        private void mMainGrid_Refresh(int rowIndex)
        {
            mMainGrid_Refresh(rowIndex, 1);
        }

        /// <summary>
        /// Sets every cell in the range to the formatted table value, looking each value up by
        /// table column object so display order does not matter. The range is clamped to the table:
        /// with 5 table rows, (3, 4) redraws rows 3 and 4, and a start at or past the end redraws
        /// nothing, which also leaves the placeholder row alone. Each assignment raises
        /// CellValueChanged, which finds the text already matching the table and returns.
        /// </summary>
        private void mMainGrid_Refresh(int rowBegin, int count)
        {
            if (rowBegin < 0) rowBegin = 0;
            if (rowBegin + count > mTable.Rows.Count)
            {
                count = mTable.Rows.Count - rowBegin;
            }
            for (int columnIndex = 0; columnIndex < mMainGrid.Columns.Count; columnIndex++)
            {
                BlockPropertiesTableColumn col = (BlockPropertiesTableColumn)mMainGrid.Columns[columnIndex].Tag;
                using (IParameter param = col.Parameter)
                {
                    for (int rowIndex = rowBegin; rowIndex < rowBegin + count; rowIndex++)
                    {
                        mMainGrid[columnIndex, rowIndex].Value = ResultBufferToString(mTable.Rows[rowIndex][col], param);
                    }
                }
            }
        }

        private void mMainGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Runs before parsing when an edit is being committed; setting Cancel keeps the editor
        /// open with the rejected text.
        /// </summary>
        private void mMainGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex >= mTable.Rows.Count)
            {
                // Adding a new row, just ignore it
                return;
            }

            if (mbClosing || mCancelBtn.BecomingActiveButton)
            {
                // Cancel while editing a cell
                mMainGrid.CancelEdit(); // Don't call Validate
                return;
            }

            if (!mMainGrid.IsCurrentCellDirty)
            {
                // Not modified, just ignore it
                return;
            }

            using (IParameter param = ((BlockPropertiesTableColumn)mMainGrid.Columns[e.ColumnIndex].Tag).Parameter)
            {
                // A null formatted value is treated as empty text.
                string value = e.FormattedValue == null ? string.Empty : e.FormattedValue.ToString();
                // A null buffer means the text cannot be converted for this parameter's data type,
                // so the user is told and the editor stays open.
                ResultBuffer buf = StringToResultBuffer(value, param);
                if (buf == null)
                {
                    Autodesk.Windows.TaskDialog td = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableInvalidCharacter, null);
                    td.Show((Form)this);
                    e.Cancel = true;
                    return;
                }
                ParameterValueSet valueSet = param.ValueSet;
                // Empty text is always accepted and stands for an empty cell; an out-of-range
                // value is only warned about, because mMainGrid_CellParsing then replaces it with
                // the closest legal value.
                if (value != string.Empty && valueSet != null && !valueSet.ValueIsLegal(buf))
                {
                    string legalValue = ResultBufferToString(valueSet.GetClosestLegalValue(buf), param);
                    value = ResultBufferToString(buf, param);
                    // No warning is shown when the value already formats to the same text as the
                    // closest legal value, such as a number that differs from a legal one only
                    // beyond the displayed precision.
                    if (value.CompareTo(legalValue) == 0) return;
                    Autodesk.Windows.TaskDialog td = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableOutofValueSet, null);
                    td.Show((Form)this);
                }
            }
        }

        /// <summary>
        /// Commits edited text: converts it, snaps it into the value set, stores it in the table
        /// column at the grid column's display index, and hands back the table's own formatting so
        /// the cell shows what was stored. ParsingApplied stops the grid from converting the text
        /// itself. Empty text stores an empty buffer and skips the value-set check.
        /// </summary>
        private void mMainGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            string value = e.Value.ToString();
            using (IParameter param = ((BlockPropertiesTableColumn)mMainGrid.Columns[e.ColumnIndex].Tag).Parameter)
            {
                ParameterValueSet valueSet = param.ValueSet;
                ResultBuffer buf = StringToResultBuffer(value, param);
                // automatically correct a value that is outside the value set
                if (!string.IsNullOrEmpty(value) && valueSet != null && !valueSet.ValueIsLegal(buf))
                {
                    buf = valueSet.GetClosestLegalValue(buf);
                }
                // Table columns follow display order, kept so by
                // mMainGrid_ColumnDisplayIndexChanged, so here DisplayIndex rather than the grid
                // column index is the table column index.
                mTable.Rows[e.RowIndex][mMainGrid.Columns[e.ColumnIndex].DisplayIndex] = buf;
                // Update the cell value
                e.Value = ResultBufferToString(mTable.Rows[e.RowIndex][mMainGrid.Columns[e.ColumnIndex].DisplayIndex], param);
                e.ParsingApplied = true;
                // Redraws the whole row so every cell in it matches the stored values.
                mMainGrid_Refresh(e.RowIndex);
            }
        }

        /// <summary>
        /// A cell whose new text is not its table value was not parsed (Mono's grid raises no
        /// CellParsing, and a value set directly skips it): it is parsed into the table here.
        /// Loading, refreshing and parsing leave cells showing their table values.
        /// </summary>
        private void mMainGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells and the placeholder row have no table row to write to.
            if (e.RowIndex < 0 || e.RowIndex >= mTable.Rows.Count || e.ColumnIndex < 0) return;
            DataGridViewCell cell = mMainGrid[e.ColumnIndex, e.RowIndex];
            using (IParameter param = ((BlockPropertiesTableColumn)mMainGrid.Columns[e.ColumnIndex].Tag).Parameter)
            {
                if ((cell.Value ?? string.Empty).ToString() == ResultBufferToString(mTable.Rows[e.RowIndex][mMainGrid.Columns[e.ColumnIndex].DisplayIndex], param)) return;
            }
            // Synthetic parsing arguments carrying the cell's text send it down the same
            // conversion path as an edit; the row redraw inside sets text that matches the table,
            // so the next CellValueChanged stops at the comparison above.
            mMainGrid_CellParsing(mMainGrid, new DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, cell.Value ?? string.Empty, typeof(string), cell.InheritedStyle));
        }

        /// <summary>
        /// Keeps grid row tags pointing at their table rows and adds a table row when the user
        /// starts typing into the placeholder row. That start makes the grid append a fresh
        /// placeholder, leaving it two rows longer than the table: with 3 table rows and 4 grid
        /// rows, typing into row 3 adds row 4, RowCount 5 exceeds 4, so a table row is appended and
        /// grid row 3 is tagged with it. Other additions in editing mode retag every real row from
        /// the one before the insert, since their positions shifted; in picking mode only the added
        /// rows are tagged.
        /// </summary>
        private void mMainGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (mMainGrid.AllowUserToAddRows && mMainGrid.RowCount > mTable.Rows.Count + 1)
            {
                mTable.Rows.AddItem();
                int rowIndex = e.RowIndex - 1;
                mMainGrid.Rows[rowIndex].Tag = mTable.Rows[rowIndex];
            }
            else if (InBlockEditor)
            {
                for (int rowIndex = e.RowIndex - 1 < 0 ? 0 : e.RowIndex - 1; rowIndex < mMainGrid.Rows.Count - 1; rowIndex++)
                {
                    mMainGrid.Rows[rowIndex].Tag = mTable.Rows[rowIndex];
                }
            }
            else
            {
                for (int rowIndex = e.RowIndex; rowIndex < e.RowIndex + e.RowCount; rowIndex++)
                {
                    mMainGrid.Rows[rowIndex].Tag = mTable.Rows[rowIndex];
                }
            }
        }

        /// <summary>
        /// Undoes the table row added by mMainGrid_RowsAdded when the user abandons a row just
        /// started in the placeholder: the grid drops its trailing placeholder, so one row goes at
        /// an index equal to both the new grid count and the table count. With 4 table rows and 5
        /// grid rows, removing index 4 leaves 4 grid rows; table row 3 is removed and grid row 3,
        /// now the placeholder, is blanked.
        /// </summary>
        private void mMainGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (e.RowCount == 1 && e.RowIndex == mMainGrid.Rows.Count && e.RowIndex == mTable.Rows.Count)
            {
                int index = e.RowIndex - 1;
                if (index < 0) return;
                // A cancelled new row is the row being edited; a grid that drops and re-adds its
                // placeholder by itself (as Mono's does when its handle is made) edits no row there.
                if (mMainGrid.CurrentCell == null || mMainGrid.CurrentCell.RowIndex != index) return;

                mTable.Rows.Remove(index);

                // Clears the text typed into the row that now serves as the placeholder.
                foreach (DataGridViewCell cell in mMainGrid.Rows[index].Cells) cell.Value = string.Empty;
            }
        }

        /// <summary>
        /// Pairs each new main-grid column with a text column in mCustomGrid at the same index and
        /// with the same table column tag, so later width, order and removal changes can be
        /// mirrored by index. mCustomGrid has a single row, created with its first column, showing
        /// each column's unmatched value.
        /// </summary>
        private void mMainGrid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            e.Column.HeaderCell.ContextMenuStrip = mColumnHeaderMenu;
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Tag = e.Column.Tag;
            mCustomGrid.Columns.Add(col);
            if (mCustomGrid.Rows.Count == 0) mCustomGrid.Rows.Add(1);

            BlockPropertiesTableColumn tableColumn = (BlockPropertiesTableColumn)e.Column.Tag;
            using (IParameter param = tableColumn.Parameter)
            {
                // Only the first typed value is read; an empty buffer leaves the cell blank.
                ResultBuffer unmatched = tableColumn.UnmatchedValue;
                foreach (TypedValue tv in unmatched)
                {
                    if (tv.TypeCode == -9999)
                    {
                        // The unmatched value is marked as the Last value
                        mCustomGrid[col.Index, 0].Value = LocalResources.GetString("**Last**");
                    }
                    else
                    {
                        mCustomGrid[col.Index, 0].Value = ResultBufferToString(unmatched, param);
                    }

                    break;
                }

                // Only text parameters without a value set accept a custom unmatched value, and
                // only those columns get the menu that sets it back to the last value; all others
                // are gray and read-only.
                if (!(DwgDataType.DwgText == (DwgDataType)param.DataType && param.ValueSet == null))
                {
                    col.ReadOnly = true;
                    col.DefaultCellStyle.ForeColor = col.DefaultCellStyle.SelectionForeColor = Color.Gray;
                }
                else
                {
                    col.ContextMenuStrip = mLastValueMenu;
                }
            }

            // The new column may now be the rightmost one.
            UpdateLastColumn();
        }

        /// <summary>
        /// The indices match because both grids gained their columns in the same order.
        /// </summary>
        private void mMainGrid_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
        {
            mCustomGrid.Columns.Remove(mCustomGrid.Columns[e.Column.Index]);
            UpdateLastColumn();
        }

        /// <summary>
        /// Mirrors the width into mCustomGrid; mCustomGrid_ColumnWidthChanged copies back only when
        /// the widths differ, so the exchange ends after one round.
        /// </summary>
        private void mMainGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (InBlockEditor)
            {
                mCustomGrid.Columns[e.Column.Index].Width = e.Column.Width;
                // A width change of the last column made outside the stretch code becomes its new
                // natural width; widths set while the flag is up are stretching, not choices to
                // remember.
                if (!mbDisableComputingColumnWidth && e.Column == mLastColumn)
                {
                    mLastColumnWidth = mLastColumn.Width;
                }

            }
            UpdateLastColumnWidth();
        }

        /// <summary>
        /// In editing mode keeps table column order equal to display order and mirrors the order
        /// into mCustomGrid; in both modes it then checks whether another column has become
        /// rightmost.
        /// </summary>
        private void mMainGrid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (InBlockEditor)
            {
                // mCustomGrid having more columns means a main-grid column has gone before its
                // partner; the indices are then out of step, so nothing is mirrored.
                if (mCustomGrid.Columns.Count > mMainGrid.Columns.Count)
                {
                    return;
                }
                BlockPropertiesTableColumn tableColumn = (BlockPropertiesTableColumn)e.Column.Tag;
                // Moving only on a mismatch leaves the table alone when the grid reports a
                // position the table already has.
                if (mTable.Columns.GetIndex(tableColumn) != e.Column.DisplayIndex)
                {
                    mTable.Columns.Move(tableColumn, e.Column.DisplayIndex);
                }
                mCustomGrid.Columns[e.Column.Index].DisplayIndex = e.Column.DisplayIndex;
            }
            if (mLastColumn == null || mLastColumn.DisplayIndex != mMainGrid.Columns.Count - 1)
            {
                UpdateLastColumn();
            }
        }

        private void mMainGrid_ClientSizeChanged(object sender, EventArgs e)
        {
            UpdateLastColumnWidth();
        }

        /// <summary>
        /// Finds the rightmost column by display index and makes it the stretched one. If the
        /// tracked column is still rightmost only the stretch is redone. Otherwise the new column's
        /// current width becomes its natural width, and the old last column, if still in the grid,
        /// gets its natural width back; any width change there raises ColumnWidthChanged, which
        /// restretches the new one. When the old column is gone or none was tracked the stretch is
        /// done directly.
        /// </summary>
        private void UpdateLastColumn()
        {
            if (mLastColumn != null && mLastColumn.DisplayIndex == mMainGrid.Columns.Count - 1)
            {
                UpdateLastColumnWidth();
                return;
            }

            DataGridViewColumn lastColumn = mLastColumn;
            int lastColumnWidth = mLastColumnWidth;

            mLastColumn = null;
            mLastColumnWidth = 0;

            foreach (DataGridViewColumn column in mMainGrid.Columns)
            {
                if (mLastColumn == null || mLastColumn.DisplayIndex < column.DisplayIndex)
                {
                    mLastColumn = column;
                    mLastColumnWidth = column.Width;
                }
            }

            if (lastColumn != null && lastColumn.DataGridView != null)
            {
                // When columns are being removed, mustn't update its width.
                lastColumn.Width = lastColumnWidth;
            }
            else
            {
                UpdateLastColumnWidth();
            }
        }

        /// <summary>
        /// Widens the last column by the spare client width, or narrows it when the columns
        /// overflow, but only down to its natural width. Used width is the row header plus two
        /// scaled pixels in editing mode, or three scaled pixels in picking mode, plus every
        /// column. Example at factor 1: client 600, row header 41, columns 150, 200 and 180 give
        /// 573 used and a delta of 27, so the last becomes 207; if the client then shrinks to 560,
        /// used is 600, delta -40, and it shrinks by min(40, 207 - 180) = 27 back to 180, leaving
        /// scrolling for the rest.
        /// </summary>
        private void UpdateLastColumnWidth()
        {
            // The flag also blocks re-entry from the width-change events raised below.
            if (mbDisableComputingColumnWidth) return;
            if (mLastColumn == null) return;

            mbDisableComputingColumnWidth = true;
            int usedWidth = InBlockEditor ? mMainGrid.RowHeadersWidth + (int)(mFactor.X.ToDouble() * 2) : (int)(mFactor.X.ToDouble() * 3);
            foreach (DataGridViewColumn column in mMainGrid.Columns)
            {
                usedWidth += column.Width;
            }
            int delta = mMainGrid.ClientSize.Width - usedWidth;

            if (delta > 0)
            {
                mLastColumn.Width += delta;
            }
            else if (delta < 0)
            {
                mLastColumn.Width -= Math.Min(-delta, mLastColumn.Width - mLastColumnWidth);
            }
            mbDisableComputingColumnWidth = false;
        }

        /// <summary>
        /// A header click sorts by that column through the same path as the header menu's sort
        /// command.
        /// </summary>
        private void mMainGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            mFirstContextMenuSource = mLastContextMenuSource = mMainGrid.Columns[e.ColumnIndex].HeaderCell;
            sortColumnToolStripMenuItem_Click(null, null);
        }

        private void mMainGrid_Click(object sender, EventArgs e)
        {
            // Clear the current selection when clicking at a blank area
            Point pt = mMainGrid.PointToClient(Control.MousePosition);
            DataGridView.HitTestInfo info = mMainGrid.HitTest(pt.X, pt.Y);
            if (info.Type == DataGridViewHitTestType.None)
            {
                mMainGrid.ClearSelection();
            }
        }

        /// <summary>
        /// Horizontal scrolling of the two grids is kept in step so the custom values stay under
        /// their columns.
        /// </summary>
        private void mMainGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                mCustomGrid.HorizontalScrollingOffset = mMainGrid.HorizontalScrollingOffset;
            }
        }

        /// <summary>
        /// Routes Ctrl+X, Ctrl+V and Delete through the table-aware handlers; Ctrl+C is not
        /// intercepted and falls to the grid's own copy.
        /// </summary>
        private void mMainGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && !e.Alt && !e.Shift)
            {
                if (e.KeyCode == Keys.X)
                {
                    cutToolStripMenuItem_Click(null, null);
                    return;
                }
                else if (e.KeyCode == Keys.V)
                {
                    pasteToolStripMenuItem_Click(null, null);
                    return;
                }
            }
            else
            {
                if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Delete)
                {
                    deleteToolStripMenuItem_Click(null, null);
                    return;
                }

                if (e.KeyCode == Keys.Escape)
                {
                    // by pass the cancel button
                    mMainGrid.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Picking mode: the row tag gives the table index even after the grid rows have been
        /// sorted into another order.
        /// </summary>
        private void mMainGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (mMainGrid.SelectedRows.Count == 1)
            {
                mOkBtn.Enabled = true;
                mActiveRowIndex = mTable.Rows.GetIndex((BlockPropertiesTableRow)mMainGrid.SelectedRows[0].Tag);
            }
            else
            {
                mOkBtn.Enabled = false;
                mActiveRowIndex = -1;
            }
        }

        /// <summary>
        /// A left double-click on the selected row confirms it as OK would; a double-click
        /// elsewhere does nothing.
        /// </summary>
        private void mMainGrid_DoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            if (mMainGrid.SelectedRows.Count == 1)
            {
                DataGridView.HitTestInfo info = mMainGrid.HitTest(e.X, e.Y);
                if (info.RowIndex == mMainGrid.SelectedRows[0].Index)
                {
                    mOkBtn.PerformClick();
                }
            }
        }

        /// <summary>
        /// Picking mode sort: compares the raw buffers kept in the cell tags, so numbers order by
        /// value, 9 before 10, rather than as text.
        /// </summary>
        private void mMainGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            ResultBuffer buf1 = mMainGrid[e.Column.Index, e.RowIndex1].Tag as ResultBuffer;
            ResultBuffer buf2 = mMainGrid[e.Column.Index, e.RowIndex2].Tag as ResultBuffer;
            e.SortResult = CompareResultBuffer(buf1, buf2);
            e.Handled = true; // Don't delegate to the framework for default sorting
        }

        /// <summary>
        /// Draws cells whose text contains a line break itself: fills the background in the
        /// selection or normal colour, draws a grid-coloured border shifted one scaled pixel up and
        /// left, and draws the text vertically centred with an ellipsis where words do not fit.
        /// Cells without a line break are left to the grid.
        /// </summary>
        private void mMainGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Value != null && e.Value.ToString().IndexOf("\n") != -1)
            {
                e.Handled = true;
                bool selected = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;

                Color backColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
                Color foreColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                Rectangle rc = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - (int)(mFactor.X.ToDouble() * 1), e.CellBounds.Height - (int)(mFactor.Y.ToDouble() * 1));
                using (Brush b = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(b, rc);
                }
                using (Pen p = new Pen(mMainGrid.GridColor))
                {
                    e.Graphics.DrawRectangle(p, e.CellBounds.X - (int)(mFactor.X.ToDouble() * 1), e.CellBounds.Y - (int)(mFactor.Y.ToDouble() * 1), e.CellBounds.Width, e.CellBounds.Height);
                }
                TextRenderer.DrawText(e.Graphics, e.Value.ToString(), e.CellStyle.Font, rc, foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping);
            }
        }

        private void mCustomGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Stores the text as the column's unmatched value: empty text stores an empty text value,
        /// text equal to the localized last-value label in any letter case stores an empty buffer
        /// and shows the label, and other text is converted for the parameter. Column indices match
        /// mMainGrid's, so its column supplies the table column.
        /// </summary>
        private void mCustomGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            string value = e.Value.ToString();
            string lastValueLabel = LocalResources.GetString("**Last**");
            BlockPropertiesTableColumn col = (BlockPropertiesTableColumn)mMainGrid.Columns[e.ColumnIndex].Tag;

            using (IParameter param = col.Parameter)
            {
                ResultBuffer buf;
                if (string.IsNullOrEmpty(value))
                {
                    buf = new ResultBuffer(new TypedValue((int)DxfCode.Text, value)); // Display nothing
                    e.Value = ResultBufferToString(buf, param);
                }
                else if (string.Compare(value, lastValueLabel, true) == 0)
                {
                    buf = new ResultBuffer();
                    e.Value = lastValueLabel;
                }
                else
                {
                    buf = StringToResultBuffer(value, param);
                    e.Value = ResultBufferToString(buf, param);
                }
                col.UnmatchedValue = buf;
                e.ParsingApplied = true;
            }
        }

        private void mCustomGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (mMainGrid.Columns[e.Column.Index].Width != e.Column.Width)
            {
                mMainGrid.Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        /// <summary>
        /// Copies only when the offsets differ, which ends the exchange with mMainGrid_Scroll.
        /// </summary>
        private void mCustomGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll &&
                mCustomGrid.HorizontalScrollingOffset != mMainGrid.HorizontalScrollingOffset)
            {
                mMainGrid.HorizontalScrollingOffset = mCustomGrid.HorizontalScrollingOffset;
            }
        }

        /// <summary>
        /// Stores the must-match choice in the table and shows mCustomGrid only when values need
        /// not match, growing or shrinking the form by the height from the custom grid label to the
        /// OK button. During the resize the main grid loses its bottom anchor and the check box is
        /// pinned to the top, so the change lands below them; both anchors are restored at the end.
        /// </summary>
        private void mAllowCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (mTable.MustMatch != mMustMatch.Checked)
            {
                mTable.MustMatch = mMustMatch.Checked;
            }
            mMainGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mMustMatch.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            if (!mMustMatch.Checked)
            {
                Height += mOkBtn.Top - mCustomGridLabel.Top;
                mCustomGridLabel.Visible = mCustomGrid.Visible = true;
            }
            else
            {
                mCustomGridLabel.Visible = mCustomGrid.Visible = false;
                // If the form ends up taller than asked, the difference is given to the main grid
                // and the check box moves down by it.
                int height = Height + (mCustomGridLabel.Top - mOkBtn.Top);
                Height = height;
                int delta = Height - height;
                if (delta != 0)
                {
                    mMustMatch.Top += delta;
                    mMainGrid.Height += delta;
                }
            }
            mMainGrid.Anchor |= AnchorStyles.Bottom;
            mMustMatch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        }

        /// <summary>
        /// Adds a table column and its grid column; index must be the position the new table column
        /// takes, which callers pass as the column count before adding.
        /// </summary>
        private void AddColumn(ObjectId objId, string paramName, int index)
        {
            mTable.Columns.AddItem(objId, paramName);
            mMainGrid.Columns.Add(CreateDataGridViewColumn(mTable.Columns[index]));
            // The first column added to an empty grid is what allows rows to exist, so rows are
            // then created for any table rows already present; the <= 1 lets the placeholder row
            // through.
            if (mMainGrid.Columns.Count == 1 && mMainGrid.Rows.Count <= 1 && mTable.Rows.Count > 0)
            {
                mMainGrid.Rows.Add(mTable.Rows.Count);
            }
        }

        /// <summary>
        /// Appends one column per parameter chosen in the dialog, then redraws all rows so the new
        /// columns show their values.
        /// </summary>
        private void mAddPropBtn_Click(object sender, EventArgs e)
        {
            AddParameterDialog dlg = new AddParameterDialog(mTable);
            if (DialogResult.OK != Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(dlg)) return;

            int columnIndex = mTable.Columns.Count;
            foreach (AddParameterDialog.ItemDescription item in dlg.ItemDescriptions)
            {
                AddColumn(item.mObjId, item.msParamName, columnIndex);
                ++columnIndex;
            }
            mMainGrid_Refresh();
        }

        private void mNewPropBtn_Click(object sender, EventArgs e)
        {
            NewParameterDialog dlg = new NewParameterDialog();
            if (DialogResult.OK == Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(dlg))
            {
                int columnIndex = mTable.Columns.Count;
                string paramName = "";
                AddColumn(dlg.ParameterId, paramName, columnIndex);
            }
            mMainGrid_Refresh();
        }

        /// <summary>
        /// Commits any pending edit, audits the table and shows only the first error, selecting the
        /// cells or rows it names. Error column indices are table positions, which equal display
        /// positions, so they are mapped to grid indices first. Some error dialogs offer a repair:
        /// deleting duplicate rows, adding a row filled with defaults, or replacing a value with
        /// the closest legal one.
        /// </summary>
        private void mAuditBtn_Click(object sender, EventArgs e)
        {
            // Validate fails when a cell's text is rejected, and then nothing is audited.
            if (!this.Validate()) return;
            mMainGrid.Focus();
            BlockPropertiesTable.AuditError[] errors = mTable.Audit();

            if (errors.Length == 0)
            {
                Autodesk.Windows.TaskDialog td = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableNoErrorsFound, null);
                td.Show((Form)this);
                return;
            }

            mMainGrid.ClearSelection();
            mCustomGrid.ClearSelection();

            Autodesk.Windows.TaskDialog auditDialog = null;
            BlockPropertiesTable.AuditError error = errors[0];
            switch (error.Type)
            {
                case BlockPropertiesTable.AuditErrorType.Unevaluatable:
                    mMainGrid.CurrentCell = mMainGrid[GetColumnIndexFromDisplayIndex(error.ColumnIndex), error.RowIndex];
                    mMainGrid.CurrentCell.Selected = true;
                    auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditCellNotMatchConstant, null);
                    auditDialog.Show((Form)this);
                    break;

                case BlockPropertiesTable.AuditErrorType.Duplicate:
                    foreach (int rowIndex in error.RowIndices)
                    {
                        mMainGrid.Rows[rowIndex].Selected = true;
                    }
                    auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditDunplicateRow, null);
                    if (auditDialog.Show((Form)this) == AcadTaskDialogs.AcAuthEnvironBTableAuditDunplicateRow_DeleteRowButon)
                    {
                        // The first duplicate is deselected so deleting the rows with selected
                        // cells keeps it and removes the rest; the row at its index is then
                        // selected again.
                        mMainGrid.Rows[error.RowIndices[0]].Selected = false;
                        deleteRowToolStripMenuItem_Click(null, null);
                        mMainGrid.ClearSelection();
                        mMainGrid.Rows[error.RowIndices[0]].Selected = true;
                    }
                    break;

                case BlockPropertiesTable.AuditErrorType.MissingReference:
                    auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditReferenceNotFound, null);
                    auditDialog.Show((Form)this);
                    break;

                case BlockPropertiesTable.AuditErrorType.InvalidCellType:
                    mMainGrid.CurrentCell = mMainGrid[GetColumnIndexFromDisplayIndex(error.ColumnIndex), error.RowIndex];
                    mMainGrid.CurrentCell.Selected = true;
                    auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditEmptyCell, null);
                    auditDialog.Show((Form)this);
                    break;

                case BlockPropertiesTable.AuditErrorType.NotAllowed:
                    auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditDefinitionNotMatch, null);
                    if (auditDialog.Show((Form)this) == AcadTaskDialogs.AcAuthEnvironBTableAuditDefinitionNotMatch_AddRowButon)
                    {
                        mFirstContextMenuSource = null;
                        // With no menu source the row is appended at the end of the table.
                        insertRowToolStripMenuItem_Click(null, null);
                        int rowIndex = mTable.Rows.Count - 1;
                        foreach (DataGridViewColumn column in mMainGrid.Columns)
                        {
                            BlockPropertiesTableColumn tableColumn = (BlockPropertiesTableColumn)column.Tag;
                            using (tableColumn.Parameter)
                            {
                                if (!mMainGrid[column.Index, rowIndex].ReadOnly)
                                {
                                    // Read-only cells keep their value; every other cell gets its
                                    // column default.
                                    mTable.Rows[rowIndex][tableColumn] = tableColumn.DefaultValue;
                                }
                            }
                        }
                        mMainGrid_Refresh(rowIndex);
                    }
                    break;

                case BlockPropertiesTable.AuditErrorType.OutOfValueSet:
                    mMainGrid.CurrentCell = mMainGrid[GetColumnIndexFromDisplayIndex(error.ColumnIndex), error.RowIndex];
                    mMainGrid.CurrentCell.Selected = true;
                    // A read-only column cannot take the closest legal value, so only the
                    // information dialog is shown.
                    if (mTable.Columns[error.ColumnIndex].Editable)
                    {
                        auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditNotInValueSet, null);
                        if (auditDialog.Show((Form)this) == AcadTaskDialogs.AcAuthEnvironBTableAuditNotInValueSet_UpdateValueButon)
                        {
                            ResultBuffer buf = mTable.Rows[error.RowIndex][error.ColumnIndex];
                            using (IParameter param = mTable.Columns[error.ColumnIndex].Parameter)
                            {
                                ParameterValueSet valueSet = param.ValueSet;
                                if (valueSet != null)
                                {
                                    ResultBuffer newValue = param.ValueSet.GetClosestLegalValue(buf);
                                    mTable.Rows[error.RowIndex][error.ColumnIndex] = newValue;
                                    mMainGrid_Refresh(error.RowIndex);
                                }
                            }
                        }
                    }
                    else
                    {
                        auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditNotInValueSetAndReadOnly, null);
                        auditDialog.Show((Form)this);
                    }
                    break;

                case BlockPropertiesTable.AuditErrorType.EvaluationFailed:
                    mMainGrid.CurrentCell = mMainGrid[GetColumnIndexFromDisplayIndex(error.ColumnIndex), error.RowIndex];
                    mMainGrid.CurrentCell.Selected = true;
                    auditDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableAuditCellEvalError, null);
                    auditDialog.Show((Form)this);
                    break;
            }
        }

        /// <summary>
        /// F1 opens the same help as the Help button and marks the request handled so the default
        /// handling is skipped.
        /// </summary>
        private void BlockPropertiesTableDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHelpBtn_Click(this, EventArgs.Empty);
            hlpevent.Handled = true;
        }

        private void mHelpBtn_Click(object sender, EventArgs e)
        {
            mHelpProvider.InvokeHelp();
        }

        /// <summary>
        /// On OK the table is audited once more; with any error the user must choose to save
        /// anyway, and any other answer cancels the close and keeps the dialog open. Any other
        /// dialog result closes without checks, and this handler is wired only in editing mode.
        /// </summary>
        private void BlockPropertiesTableDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;

            BlockPropertiesTable.AuditError[] errors = mTable.Audit();
            if (errors.Length == 0) return;
            Autodesk.Windows.TaskDialog td = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTableErrorClosing, null);
            if (td.Show((Form)this) != AcadTaskDialogs.AcAuthEnvironBTableErrorClosing_SaveTheBTableButon)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Records the header cell under the mouse; the menu does not open when the pointer is
        /// elsewhere or the grid has no columns.
        /// </summary>
        private void HeaderContextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (mMainGrid.Columns.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            mFirstContextMenuSource = mLastContextMenuSource = null;

            Point pt = mMainGrid.PointToClient(Control.MousePosition);
            DataGridView.HitTestInfo info = mMainGrid.HitTest(pt.X, pt.Y);
            if (info.Type == DataGridViewHitTestType.ColumnHeader)
            {
                mFirstContextMenuSource = mLastContextMenuSource = mMainGrid.Columns[info.ColumnIndex].HeaderCell;
            }
            e.Cancel = mFirstContextMenuSource == null;
        }

        /// <summary>
        /// Sets the cell menu items from the selection. While a cell is being edited only Undo is
        /// available. Otherwise the topmost and bottommost selected cells are recorded, and row
        /// commands need a selection whose bottom cell is not on the placeholder row: with 5 table
        /// rows and 6 grid rows, selecting rows 1 to 3 enables both moves, while selecting row 4
        /// disables Move down, which needs the bottom row below Rows.Count - 2 = 4.
        /// </summary>
        private void CellContextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (mMainGrid.Columns.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            if (mMainGrid.IsCurrentCellInEditMode)
            {
                undoToolStripMenuItem.Enabled = true;
                cutToolStripMenuItem.Enabled = false;
                pasteToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                insertRowToolStripMenuItem.Enabled = false;
                deleteRowToolStripMenuItem.Enabled = false;
                clearRowToolStripMenuItem.Enabled = false;
                moveUpToolStripMenuItem.Enabled = false;
                moveDownToolStripMenuItem.Enabled = false;
            }
            else
            {
                bool allReadOnly = true;
                mFirstContextMenuSource = mLastContextMenuSource = null;
                foreach (DataGridViewCell cell in mMainGrid.SelectedCells)
                {
                    if (!cell.ReadOnly) allReadOnly = false;
                    if (mFirstContextMenuSource == null || mFirstContextMenuSource.RowIndex > cell.RowIndex) mFirstContextMenuSource = cell;
                    if (mLastContextMenuSource == null || mLastContextMenuSource.RowIndex < cell.RowIndex) mLastContextMenuSource = cell;
                }
                // False with nothing selected or when the bottom selected cell is on the
                // placeholder row.
                bool hasRows = mFirstContextMenuSource != null && mLastContextMenuSource.RowIndex != mMainGrid.Rows.Count - 1;

                // Undo needs a remembered text value that differs from the current cell's text.
                undoToolStripMenuItem.Enabled = mbUndoable &&
                        mUndoValue is string &&
                        mMainGrid.CurrentCell != null &&
                        mMainGrid.CurrentCell.FormattedValue as string != mUndoValue as string;
                // Cut and Delete need at least one editable selected cell; Paste needs only a
                // selected cell, even on the placeholder row, because pasting there appends rows.
                cutToolStripMenuItem.Enabled = allReadOnly ? false : hasRows;
                pasteToolStripMenuItem.Enabled = mFirstContextMenuSource != null;
                copyToolStripMenuItem.Enabled = hasRows;
                deleteToolStripMenuItem.Enabled = allReadOnly ? false : hasRows;
                insertRowToolStripMenuItem.Enabled = true;
                deleteRowToolStripMenuItem.Enabled = hasRows;
                clearRowToolStripMenuItem.Enabled = hasRows;
                moveUpToolStripMenuItem.Enabled = hasRows ? mFirstContextMenuSource.RowIndex > 0 : false;
                moveDownToolStripMenuItem.Enabled = hasRows ? mLastContextMenuSource.RowIndex < mMainGrid.Rows.Count - 2 : false;
            }
        }

        /// <summary>
        /// Records the mCustomGrid cell under the mouse when its column is editable, for
        /// lastValueToolStripMenuItem_Click.
        /// </summary>
        private void LastValueMenu_Opening(object sender, CancelEventArgs e)
        {
            mFirstContextMenuSource = mLastContextMenuSource = null;
            Point pt = mCustomGrid.PointToClient(Control.MousePosition);
            DataGridView.HitTestInfo info = mCustomGrid.HitTest(pt.X, pt.Y);
            if (info.Type == DataGridViewHitTestType.Cell && !mCustomGrid.Columns[info.ColumnIndex].ReadOnly)
            {
                mFirstContextMenuSource = mCustomGrid[info.ColumnIndex, info.RowIndex];
            }
        }

        /// <summary>
        /// Sorts the table rows by the chosen column and then reorders the grid rows to match
        /// through RowsSorter, moving the sort glyph to that column.
        /// </summary>
        private void sortColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mFirstContextMenuSource == null) return;

            // Validate commits the cell being edited, so its new value takes part in the sort; a
            // rejected value stops the sort.
            if (!this.Validate()) return;

            DataGridViewColumn col = mMainGrid.Columns[mFirstContextMenuSource.ColumnIndex];
            // The same column again flips the direction; any other column starts ascending.
            mbSortAscending = col != mSortColumn || !mbSortAscending;

            BlockPropertiesTableColumn tableCol = (BlockPropertiesTableColumn)col.Tag;
            mTable.Rows.Sort(tableCol, mbSortAscending);
            mMainGrid.Sort(new RowsSorter(mTable));

            if (mSortColumn != null && mSortColumn != col)
            {
                mSortColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            col.HeaderCell.SortGlyphDirection = mbSortAscending ? SortOrder.Ascending : SortOrder.Descending;
            mSortColumn = col;
        }

        /// <summary>
        /// The flag keeps the automatic resize from triggering stretching; clearing mLastColumn
        /// makes UpdateLastColumn take the new widths as natural widths before stretching again.
        /// </summary>
        private void maximumAllHeadingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mbDisableComputingColumnWidth = true;
            mMainGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
            mbDisableComputingColumnWidth = false;
            mLastColumn = null;
            UpdateLastColumn();
        }

        /// <summary>
        /// Same steps, sizing each column to its widest cell without the header.
        /// </summary>
        private void maximizeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mbDisableComputingColumnWidth = true;
            mMainGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
            mbDisableComputingColumnWidth = false;
            mLastColumn = null;
            UpdateLastColumn();
        }

        /// <summary>
        /// Switching to Fill and straight back to None leaves the widths Fill worked out in place
        /// as fixed widths.
        /// </summary>
        private void sizeColumnsEqualllyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mbDisableComputingColumnWidth = true;
            mMainGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            mMainGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            mbDisableComputingColumnWidth = false;
            mLastColumn = null;
            UpdateLastColumn();
        }

        /// <summary>
        /// Removes the header menu's column from the table and the grid; the ColumnRemoved handler
        /// then drops the matching mCustomGrid column. An edit in that same column is abandoned,
        /// while an edit elsewhere is committed first and a failed commit stops the deletion.
        /// </summary>
        private void deleteColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mFirstContextMenuSource == null) return;
            if (mMainGrid.IsCurrentCellInEditMode && mMainGrid.CurrentCell.ColumnIndex == mFirstContextMenuSource.ColumnIndex)
            {
                mMainGrid.CancelEdit();
            }
            else if (!this.Validate()) return;

            DataGridViewColumn col = mMainGrid.Columns[mFirstContextMenuSource.ColumnIndex];
            mTable.Columns.Remove((BlockPropertiesTableColumn)col.Tag);
            mMainGrid.Columns.Remove(col);

            mMainGrid_Refresh();
        }

        /// <summary>
        /// Resets the recorded mCustomGrid cell to the last value: an empty buffer stored as the
        /// unmatched value and shown with the localized label, the same as mCustomGrid_CellParsing
        /// stores for typed label text.
        /// </summary>
        private void lastValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mFirstContextMenuSource != null && mFirstContextMenuSource.DataGridView == mCustomGrid)
            {
                BlockPropertiesTableColumn col = (BlockPropertiesTableColumn)mCustomGrid.Columns[mFirstContextMenuSource.ColumnIndex].Tag;
                col.UnmatchedValue = new ResultBuffer();
                mFirstContextMenuSource.Value = LocalResources.GetString("**Last**");
                mFirstContextMenuSource = null;
            }
        }

        /// <summary>
        /// Inside an edit, cancelling restores the text; otherwise the editor is opened, given the
        /// remembered value and committed, so the restored text passes the same validation and
        /// parsing into the table as a typed value.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mMainGrid.CurrentCell != null && mMainGrid.CurrentCell.IsInEditMode)
            {
                mMainGrid.CancelEdit();
            }
            else if (mbUndoable)
            {
                mMainGrid.BeginEdit(true);
                IDataGridViewEditingControl textbox = mMainGrid.EditingControl as IDataGridViewEditingControl;
                if (textbox != null)
                {
                    textbox.EditingControlFormattedValue = mUndoValue;
                }
                mMainGrid.EndEdit();
            }
        }

        private void mMainGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (mMainGrid.CurrentCell != null)
            {
                mbUndoable = true;
                mUndoValue = mMainGrid.CurrentCell.FormattedValue;
            }
            else
            {
                mbUndoable = false;
                mUndoValue = null;
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.copyToolStripMenuItem_Click(sender, e);
            this.deleteToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The grid builds tab-separated text from the selected cells, without header text as set
        /// in ClipboardCopyMode; nothing is placed on the clipboard when no cell is selected.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataObject content = mMainGrid.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetDataObject(content);
            }
        }

        /// <summary>
        /// The grid reuses editing controls, so the handler is moved only when a different control
        /// shows; controls without IPasteText leave no subscription.
        /// </summary>
        private void mMainGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            IPasteText textbox = e.Control as IPasteText;
            if (mCurrentPasteControl == textbox) return;
            if (mCurrentPasteControl != null)
            {
                mCurrentPasteControl.PreviewPaste -= new HandledEventHandler(PasteTextBox_PreviewPaste);
            }
            mCurrentPasteControl = textbox;
            if (mCurrentPasteControl != null)
            {
                mCurrentPasteControl.PreviewPaste += new HandledEventHandler(PasteTextBox_PreviewPaste);
            }
        }

        /// <summary>
        /// Clipboard text holding a tab or line break is treated as a block: its first value goes
        /// into the open editor and is committed, then pasteToolStripMenuItem_Click pastes the
        /// whole block from the top-left selected cell and editing resumes. For "A\tB\r\nC\tD" the
        /// editor receives "A" and the block fills two rows and two columns.
        /// </summary>
        private void PasteTextBox_PreviewPaste(object sender, HandledEventArgs e)
        {
            if (e.Handled) return;
            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject == null) return;
            string text = (string)dataObject.GetData(DataFormats.Text);
            if (String.IsNullOrEmpty(text)) return;
            // Without a tab or line break the clipboard holds a single value and the text box
            // pastes it itself.
            int index = text.IndexOfAny(new char[] { '\t', '\n', '\r' });
            if (index == -1) return;
            string cellValue = text.Substring(0, index);
            IPasteText textbox = mMainGrid.EditingControl as IPasteText;
            if (textbox == null) return;
            textbox.PasteText(cellValue);
            e.Handled = true;
            if (!this.Validate())
            {
                return;
            }
            pasteToolStripMenuItem_Click(null, null);
            mMainGrid.BeginEdit(false);
        }

        /// <summary>
        /// Writes the clipboard block into the table starting at the top-left selected cell, by
        /// display position. A row just past the table's end is appended before it is filled, so a
        /// block can extend the table downward, while columns past the last are dropped. Cells in
        /// non-editable columns and values that could not be converted are skipped and keep their
        /// old value.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int rowOrigin, columnOrigin;
            GetTopLeftSelectedCell(out rowOrigin, out columnOrigin);

            System.Data.DataTable dataTable = ValidateClipboardContent(columnOrigin);
            if (dataTable == null) return;

            for (int iRow = 0; iRow < dataTable.Rows.Count; iRow++)
            {
                int rowIndex = rowOrigin + iRow;
                if (rowIndex == mTable.Rows.Count)
                {
                    // Add a new row
                    mFirstContextMenuSource = null;
                    insertRowToolStripMenuItem_Click(null, null);
                }
                else if (rowIndex > mTable.Rows.Count)
                {
                    break;
                }
                for (int iColumn = 0; iColumn < dataTable.Columns.Count; iColumn++)
                {
                    // colIndex is a table column index, which holds because table order equals
                    // display order.
                    int colIndex = columnOrigin + iColumn;
                    if (colIndex >= mTable.Columns.Count)
                    {
                        break;
                    }
                    if (mTable.Columns[colIndex].Editable)
                    {
                        ResultBuffer buf = dataTable.Rows[iRow][iColumn] as ResultBuffer;
                        if (buf != null)
                        {
                            mTable.Rows[rowIndex][colIndex] = buf;
                        }
                    }
                }
            }
            // Clamping in mMainGrid_Refresh keeps the redraw inside the table.
            mMainGrid_Refresh(rowOrigin, dataTable.Rows.Count);
        }

        /// <summary>
        /// Splits clipboard text into a table of cells and converts the cells that land in editable
        /// table columns into buffers. Rows are split on carriage returns and line feeds with empty
        /// pieces dropped, so CR LF endings and blank lines add no rows; cells are split on tabs,
        /// and shorter rows are padded with empty strings. For "1\t2\r\n3" the result is two rows,
        /// [1, 2] and [3, ""]. Returns null when there is nothing to paste or the user stops after
        /// a conversion error.
        /// </summary>
        private System.Data.DataTable ValidateClipboardContent(int beginColumnIndex)
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject == null) return null;
            string text = (string)dataObject.GetData(DataFormats.Text);
            if (String.IsNullOrEmpty(text)) return null;

            System.Data.DataTable tbl = new System.Data.DataTable();
            char[] rowDelims = new char[] { '\r', '\n' };
            char[] colDelims = new char[] { '\t' };
            foreach (string row in text.Split(rowDelims, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.IsNullOrEmpty(row)) continue;
                string[] cells = row.Split(colDelims);
                while (tbl.Columns.Count < cells.Length)
                {
                    System.Data.DataColumn col = new System.Data.DataColumn(null, typeof(object));
                    col.DefaultValue = string.Empty;
                    tbl.Columns.Add(col);
                }
                tbl.Rows.Add(cells);
            }
            if (tbl.Columns.Count == 0 || tbl.Rows.Count == 0) return null;

            // The warning is shown at most once per paste; after Continue, unconvertible cells
            // stay null and the paste skips them.
            bool showWarning = false;
            for (int iColumn = 0; iColumn < tbl.Columns.Count; iColumn++)
            {
                int colIndex = iColumn + beginColumnIndex;
                if (colIndex < mTable.Columns.Count && mTable.Columns[colIndex].Editable)
                {
                    using (IParameter param = mTable.Columns[colIndex].Parameter)
                    {
                        for (int iRow = 0; iRow < tbl.Rows.Count; iRow++)
                        {
                            ResultBuffer buf = StringToResultBuffer(tbl.Rows[iRow][iColumn].ToString(), param);
                            if (buf == null && !showWarning)
                            {
                                Autodesk.Windows.TaskDialog td = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironBTablePasteError, null);
                                if (td.Show((Form)this) != AcadTaskDialogs.AcAuthEnvironBTablePasteError_ContinuePasteButon)
                                {
                                    return null;
                                }
                                showWarning = true;
                            }
                            ParameterValueSet valueSet = param.ValueSet;
                            // Empty or unconvertible cells have no value and skip the value-set
                            // snap.
                            if (GetResultBufferValue(buf) != null && valueSet != null && !valueSet.ValueIsLegal(buf))
                            {
                                // autocorrect
                                buf = valueSet.GetClosestLegalValue(buf);
                            }
                            tbl.Rows[iRow][iColumn] = buf;
                        }
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Takes the smallest row index and the smallest display index over the selection
        /// separately, so the two may come from different cells; with nothing selected both are 0.
        /// </summary>
        private void GetTopLeftSelectedCell(out int rowOrigin, out int columnOrigin)
        {
            rowOrigin = -1;
            columnOrigin = -1;
            foreach (DataGridViewCell cell in mMainGrid.SelectedCells)
            {
                if (rowOrigin < 0 || rowOrigin > cell.RowIndex) rowOrigin = cell.RowIndex;
                if (columnOrigin < 0 || columnOrigin > cell.OwningColumn.DisplayIndex)
                {
                    columnOrigin = cell.OwningColumn.DisplayIndex;
                }
            }
            if (rowOrigin < 0) rowOrigin = 0;
            if (columnOrigin < 0) columnOrigin = 0;
        }

        /// <summary>
        /// Empties every selected editable cell of a real row in the table, then redraws all rows
        /// if anything changed.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool dirty = false;
            foreach (DataGridViewCell cell in mMainGrid.SelectedCells)
            {
                if (cell.RowIndex < mTable.Rows.Count && !cell.ReadOnly)
                {
                    int displayIndex = mMainGrid.Columns[cell.ColumnIndex].DisplayIndex;
                    // The table column index is the display index of the cell's column.
                    mTable.Rows[cell.RowIndex][displayIndex] = new ResultBuffer();
                    cell.Value = string.Empty;
                    dirty = true;
                }
            }
            if (dirty) mMainGrid_Refresh();
        }

        /// <summary>
        /// Inserts an empty row above the topmost selected row, or before the placeholder row when
        /// there is no menu source. The table row is added first so mMainGrid_RowsAdded can tag the
        /// shifted grid rows with table rows that already exist.
        /// </summary>
        private void insertRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = mFirstContextMenuSource == null ? mMainGrid.Rows.Count - 1 : mFirstContextMenuSource.RowIndex;
            mTable.Rows.AddAt(index);
            mMainGrid.Rows.Insert(index, 1);
            mMainGrid_Refresh(index);
        }

        /// <summary>
        /// Deletes every row holding a selected cell, from the bottom up so the indices still to be
        /// deleted do not shift.
        /// </summary>
        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool[] rows = new bool[mMainGrid.Rows.Count];
            foreach (DataGridViewCell cell in mMainGrid.SelectedCells)
            {
                rows[cell.RowIndex] = true;
            }
            for (int i = rows.Length - 1; i >= 0; i--) if (rows[i])
                {
                    mTable.Rows.Remove(i);
                    mMainGrid.Rows.RemoveAt(i);
                }
        }

        /// <summary>
        /// Empties the editable columns of each row holding a selected cell, then redraws rows
        /// minIndex through maxIndex.
        /// </summary>
        private void clearRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool[] rows = new bool[mTable.Rows.Count];
            int minIndex = mTable.Columns.Count;
            int maxIndex = 0;

            foreach (DataGridViewCell cell in mMainGrid.SelectedCells)
            {
                int rowIndex = cell.RowIndex;
                if (!rows[rowIndex] && rowIndex < mTable.Rows.Count)
                {
                    rows[rowIndex] = true;
                    if (minIndex > rowIndex) minIndex = rowIndex;
                    if (maxIndex < rowIndex) maxIndex = rowIndex;
                    for (int columnIndex = 0; columnIndex < mMainGrid.Columns.Count; columnIndex++)
                        if (!mMainGrid.Columns[columnIndex].ReadOnly)
                        {
                            int displayIndex = mMainGrid.Columns[columnIndex].DisplayIndex;
                            mTable.Rows[rowIndex][displayIndex] = new ResultBuffer();
                        }
                }
            }
            if (maxIndex >= minIndex)
            {
                mMainGrid_Refresh(minIndex, maxIndex - minIndex + 1);
            }
        }

        /// <summary>
        /// Moves each row holding a selected cell up by one, in the table and the grid; nothing
        /// moves when the first row is selected. Rows are handled top-down so a block moves
        /// together: with rows 2 and 3 selected, 2 goes to 1 and then 3 to 2. The cells gathered
        /// before the move are selected again afterwards.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedCellCollection selectedCells = mMainGrid.SelectedCells;
            bool[] rows = new bool[mMainGrid.Rows.Count];
            foreach (DataGridViewCell cell in selectedCells)
            {
                rows[cell.RowIndex] = true;
            }
            if (rows[0]) return;
            for (int i = 1; i < rows.Length; i++) if (rows[i])
                {
                    mTable.Rows.Move(i, i - 1);
                    // The grid row object itself is removed and reinserted, so its cells and tag
                    // move with it.
                    DataGridViewRow row = mMainGrid.Rows[i];
                    mMainGrid.Rows.RemoveAt(i);
                    mMainGrid.Rows.Insert(i - 1, row);
                }
            mMainGrid.ClearSelection();
            foreach (DataGridViewCell cell in selectedCells)
            {
                cell.Selected = true;
            }
        }

        /// <summary>
        /// Mirror of the move up, handled bottom-up; nothing moves when the grid's last row, the
        /// placeholder in editing mode, is selected.
        /// </summary>
        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedCellCollection selectedCells = mMainGrid.SelectedCells;
            bool[] rows = new bool[mMainGrid.Rows.Count];
            foreach (DataGridViewCell cell in selectedCells)
            {
                rows[cell.RowIndex] = true;
            }
            if (rows[rows.Length - 1]) return;
            for (int i = rows.Length - 2; i >= 0; i--) if (rows[i])
                {
                    mTable.Rows.Move(i, i + 1);
                    DataGridViewRow row = mMainGrid.Rows[i];
                    mMainGrid.Rows.RemoveAt(i);
                    mMainGrid.Rows.Insert(i + 1, row);
                }
            mMainGrid.ClearSelection();
            foreach (DataGridViewCell cell in selectedCells)
            {
                cell.Selected = true;
            }
        }

        /// <summary>
        /// Builds a column header tool tip: the parameter name, plus its description on a second
        /// line when there is one.
        /// </summary>
        private void mHelpProvider_NeedToolTip(object sender, Autodesk.Internal.Windows.NeedToolTipEventArgs e)
        {
            if (e.Owner != mMainGrid || e.Content != null) return; // comes from a tool strip button etc
            DataGridViewColumn col = e.OwnerItem as DataGridViewColumn;
            if (col == null) return;
            BlockPropertiesTableColumn tableColumn = col.Tag as BlockPropertiesTableColumn;
            if (tableColumn == null) return;
            using (IParameter param = tableColumn.Parameter)
            {
                string tooltip = param.Name;
                string description = param.Description;
                if (!string.IsNullOrEmpty(description))
                {
                    tooltip += "\n" + description;
                }
                e.Content = tooltip;
            }
        }

        /// <summary>
        /// mbClosing is true only while the close message is handled, so CellValidating abandons a
        /// pending edit instead of showing dialogs that would hold up the close.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CLOSE)
            {
                mbClosing = true;
            }
            base.WndProc(ref m);
            mbClosing = false;
        }

        /// <summary>
        /// Maps a display position, which is also a table column index, to the grid's column index;
        /// throws when no column has that position.
        /// </summary>
        private int GetColumnIndexFromDisplayIndex(int displayIndex)
        {
            foreach (DataGridViewColumn column in mMainGrid.Columns)
            {
                if (column.DisplayIndex == displayIndex)
                {
                    return column.Index;
                }
            }
            throw new ArgumentOutOfRangeException("displayIndex");
        }

        /// <summary>
        /// Returns the first typed value of a buffer, or null for a null or empty buffer; later
        /// values are ignored.
        /// </summary>
        private static object GetResultBufferValue(ResultBuffer buf)
        {
            if (buf == null) return null;
            object value = null;
            foreach (TypedValue tv in buf)
            {
                value = tv.Value;
                break;
            }
            return value;
        }

        /// <summary>
        /// Orders two buffers by their first values: strings by string comparison, doubles
        /// numerically, so 2.5 sorts before 10.0. The same reference, a missing value, and any
        /// other or mixed types all compare as equal.
        /// </summary>
        private int CompareResultBuffer(ResultBuffer x, ResultBuffer y)
        {
            if (x == y) return 0;
            object xValue = GetResultBufferValue(x);
            object yValue = GetResultBufferValue(y);
            if (xValue == null || yValue == null) return 0;
            if (xValue is string && yValue is string)
            {
                return ((string)xValue).CompareTo((string)yValue);
            }
            else if (xValue is double && yValue is double)
            {
                return ((double)xValue).CompareTo((double)yValue);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Formats a buffer's first value for a cell according to the parameter's data type. Reals
        /// are shown as distances or angles in the current unit settings, but linear user
        /// parameters are shown in decimal when LUNITS is engineering or architectural. Int16
        /// values of a flip parameter show the flipped label for 1 and the base label for anything
        /// else. Empty buffers give an empty string, other types their ToString text.
        /// </summary>
        private static string ResultBufferToString(ResultBuffer buf, IParameter parameter)
        {
            object value = GetResultBufferValue(buf);
            if (value == null) return string.Empty;

            DwgDataType dataType = (DwgDataType)parameter.DataType;
            if (dataType == DwgDataType.DwgReal)
            {
                string unitType = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("LUNITS").ToString();
                int linearUnits = int.Parse(unitType);

                BlockUserParameter userParam = parameter.ParameterObject as BlockUserParameter;
                if (userParam != null)
                {
                    if (linearUnits == (int)DistanceUnitFormat.Engineering || linearUnits == (int)DistanceUnitFormat.Architectural)
                    {
                        if (userParam.UserParamType == UserParameterType.LinearScale ||
                            userParam.UserParamType == UserParameterType.LinearStretchBetweenTwoPoints ||
                            userParam.UserParamType == UserParameterType.LinearStretchFromBasePoint)
                        {
                            return Converter.DistanceToString((double)value, DistanceUnitFormat.Decimal, -1);
                        }
                    }
                }

                if (!parameter.Angular)
                {
                    return Converter.DistanceToString((double)value);
                }
                else
                {
                    return Converter.AngleToString((double)value);
                }
            }
            else if (dataType == DwgDataType.DwgInt16)
            {
                BlockFlipParameter flipParam = parameter.ParameterObject as BlockFlipParameter;
                if (flipParam != null)
                {
                    if ((short)value == (short)1)
                    {
                        return flipParam.FlippedStateLabel;
                    }
                    else
                    {
                        return flipParam.BaseStateLabel;
                    }
                }
            }

            return value.ToString();
        }

        /// <summary>
        /// Converts cell text to a buffer by the parameter's data type, the reverse of
        /// ResultBufferToString. Empty text gives an empty buffer, meaning a blank cell. Text that
        /// cannot be parsed or is out of range, for example "40000" for an Int16, gives null, which
        /// callers treat as invalid input; a flip parameter maps its flipped label to 1 and any
        /// other text to 0. Data types not listed also give null.
        /// </summary>
        private static ResultBuffer StringToResultBuffer(string str, IParameter parameter)
        {
            if (string.IsNullOrEmpty(str)) return new ResultBuffer();

            DwgDataType dataType = (DwgDataType)parameter.DataType;
            try
            {
                switch (dataType)
                {
                    case DwgDataType.DwgNull:
                        return new ResultBuffer();
                    case DwgDataType.DwgReal:
                        return new ResultBuffer(new TypedValue((int)DxfCode.Real, parameter.Angular ? Converter.StringToAngle(str) : Converter.StringToDistance(str)));
                    case DwgDataType.DwgInt16:
                        {
                            short value;
                            BlockFlipParameter flipParam = parameter.ParameterObject as BlockFlipParameter;
                            if (flipParam == null)
                            {
                                value = short.Parse(str);
                            }
                            else
                            {
                                if (str == flipParam.FlippedStateLabel)
                                {
                                    value = 1;
                                }
                                else
                                {
                                    value = 0;
                                }
                            }
                            return new ResultBuffer(new TypedValue((int)DxfCode.Int16, value));
                        }
                    case DwgDataType.DwgText:
                        return new ResultBuffer(new TypedValue((int)DxfCode.Text, str));
                    case DwgDataType.DwgInt32:
                        return new ResultBuffer(new TypedValue((int)DxfCode.Int32, long.Parse(str)));
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                return null;
            }
            catch (System.FormatException)
            {
                return null;
            }
            catch (System.OverflowException)
            {
                return null;
            }
            return null;
        }

        private bool InBlockEditor
        {
            get { return mbInBlockEditor; }
        }

        private bool HasNewButton
        {
            get { return mbNewButton; }
        }

        /// <summary>
        /// Table index of the row picked in picking mode, or -1 when none is selected; editing mode
        /// leaves it at -1.
        /// </summary>
        public int ActiveRowIndex
        {
            get { return mActiveRowIndex; }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockPropertiesTableDialog));
            this.insertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mAddPropBtn = new System.Windows.Forms.ToolStripButton();
            this.mNewPropBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mAuditBtn = new System.Windows.Forms.ToolStripButton();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.mMainGrid = new System.Windows.Forms.DataGridView();
            this.mCustomGrid = new System.Windows.Forms.DataGridView();
            this.mMustMatch = new System.Windows.Forms.CheckBox();
            this.mCustomGridLabel = new System.Windows.Forms.Label();
            this.mOkBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new FocusableButton();
            this.mHelpBtn = new System.Windows.Forms.Button();
            this.mColumnHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sortColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.maximumAllHeadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maximizeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeColumnsEqualllyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCellMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mLastValueMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lastValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem rowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomGrid)).BeginInit();
            this.mColumnHeaderMenu.SuspendLayout();
            this.mCellMenu.SuspendLayout();
            this.mLastValueMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // rowsToolStripMenuItem
            //
            rowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertRowToolStripMenuItem,
            this.deleteRowToolStripMenuItem,
            this.clearRowToolStripMenuItem,
            this.toolStripSeparator4,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem});
            rowsToolStripMenuItem.Name = "rowsToolStripMenuItem";
            resources.ApplyResources(rowsToolStripMenuItem, "rowsToolStripMenuItem");
            //
            // insertRowToolStripMenuItem
            //
            this.insertRowToolStripMenuItem.Name = "insertRowToolStripMenuItem";
            resources.ApplyResources(this.insertRowToolStripMenuItem, "insertRowToolStripMenuItem");
            this.insertRowToolStripMenuItem.Click += new System.EventHandler(this.insertRowToolStripMenuItem_Click);
            //
            // deleteRowToolStripMenuItem
            //
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            resources.ApplyResources(this.deleteRowToolStripMenuItem, "deleteRowToolStripMenuItem");
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
            //
            // clearRowToolStripMenuItem
            //
            this.clearRowToolStripMenuItem.Name = "clearRowToolStripMenuItem";
            resources.ApplyResources(this.clearRowToolStripMenuItem, "clearRowToolStripMenuItem");
            this.clearRowToolStripMenuItem.Click += new System.EventHandler(this.clearRowToolStripMenuItem_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            //
            // moveUpToolStripMenuItem
            //
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            //
            // moveDownToolStripMenuItem
            //
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAddPropBtn,
            this.mNewPropBtn,
            this.toolStripSeparator1,
            this.mAuditBtn});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.TabStop = true;
            //
            // mAddPropBtn
            //
            this.mAddPropBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mAddPropBtn, "mAddPropBtn");
            this.mAddPropBtn.Name = "mAddPropBtn";
            this.mAddPropBtn.Click += new System.EventHandler(this.mAddPropBtn_Click);
            //
            // mNewPropBtn
            //
            this.mNewPropBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mNewPropBtn, "mNewPropBtn");
            this.mNewPropBtn.Name = "mNewPropBtn";
            this.mNewPropBtn.Click += new System.EventHandler(this.mNewPropBtn_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            //
            // mAuditBtn
            //
            this.mAuditBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mAuditBtn, "mAuditBtn");
            this.mAuditBtn.Name = "mAuditBtn";
            this.mAuditBtn.Click += new System.EventHandler(this.mAuditBtn_Click);
            //
            // mMainGrid
            //
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.mMainGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mMainGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.mMainGrid.AllowUserToAddRows = false;
            this.mMainGrid.AllowUserToDeleteRows = false;
            this.mMainGrid.AllowUserToOrderColumns = true;
            this.mMainGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.mMainGrid, "mMainGrid");
            this.mMainGrid.BackgroundColor = System.Drawing.Color.White;
            this.mMainGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.mMainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mMainGrid.Name = "mMainGrid";
            this.mMainGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.mMainGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.mMainGrid_CellFormatting);
            this.mMainGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.mMainGrid_RowsAdded);
            this.mMainGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.mMainGrid_RowsRemoved);
            this.mMainGrid.Click += new System.EventHandler(this.mMainGrid_Click);
            this.mMainGrid.ClientSizeChanged += new System.EventHandler(this.mMainGrid_ClientSizeChanged);
            this.mMainGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mMainGrid_ColumnWidthChanged);
            //
            // mCustomGrid
            //
            this.mCustomGrid.AllowUserToAddRows = false;
            this.mCustomGrid.AllowUserToDeleteRows = false;
            this.mCustomGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.mCustomGrid, "mCustomGrid");
            this.mCustomGrid.BackgroundColor = System.Drawing.Color.White;
            this.mCustomGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.mCustomGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mCustomGrid.ColumnHeadersVisible = false;
            this.mCustomGrid.MultiSelect = false;
            this.mCustomGrid.Name = "mCustomGrid";
            this.mCustomGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.mCustomGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.mCustomGrid.ShowEditingIcon = false;
            //
            // mMustMatch
            //
            resources.ApplyResources(this.mMustMatch, "mMustMatch");
            this.mMustMatch.Checked = false;
            this.mMustMatch.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.mMustMatch.Name = "mMustMatch";
            this.mMustMatch.UseVisualStyleBackColor = true;
            this.mMustMatch.CheckedChanged += new System.EventHandler(this.mAllowCustom_CheckedChanged);
            //
            // mCustomGridLabel
            //
            resources.ApplyResources(this.mCustomGridLabel, "label2");
            this.mCustomGridLabel.Name = "label2";
            //
            // mOkBtn
            //
            resources.ApplyResources(this.mOkBtn, "mOkBtn");
            this.mOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.UseVisualStyleBackColor = true;
            //
            // mCancelBtn
            //
            resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
            this.mCancelBtn.BecomingActiveButton = false;
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            //
            // mHelpBtn
            //
            resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
            this.mHelpBtn.Name = "mHelpBtn";
            this.mHelpBtn.UseVisualStyleBackColor = true;
            this.mHelpBtn.Click += new System.EventHandler(this.mHelpBtn_Click);
            //
            // mColumnHeaderMenu
            //
            this.mColumnHeaderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortColumnToolStripMenuItem,
            this.toolStripSeparator2,
            this.maximumAllHeadingsToolStripMenuItem,
            this.maximizeAllToolStripMenuItem,
            this.sizeColumnsEqualllyToolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteColumnsToolStripMenuItem});
            this.mColumnHeaderMenu.Name = "mColumnHeaderMenu";
            resources.ApplyResources(this.mColumnHeaderMenu, "mColumnHeaderMenu");
            //
            // sortColumnToolStripMenuItem
            //
            this.sortColumnToolStripMenuItem.Name = "sortColumnToolStripMenuItem";
            resources.ApplyResources(this.sortColumnToolStripMenuItem, "sortColumnToolStripMenuItem");
            this.sortColumnToolStripMenuItem.Click += new System.EventHandler(this.sortColumnToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            //
            // maximumAllHeadingsToolStripMenuItem
            //
            this.maximumAllHeadingsToolStripMenuItem.Name = "maximumAllHeadingsToolStripMenuItem";
            resources.ApplyResources(this.maximumAllHeadingsToolStripMenuItem, "maximumAllHeadingsToolStripMenuItem");
            this.maximumAllHeadingsToolStripMenuItem.Click += new System.EventHandler(this.maximumAllHeadingsToolStripMenuItem_Click);
            //
            // maximizeAllToolStripMenuItem
            //
            this.maximizeAllToolStripMenuItem.Name = "maximizeAllToolStripMenuItem";
            resources.ApplyResources(this.maximizeAllToolStripMenuItem, "maximizeAllToolStripMenuItem");
            this.maximizeAllToolStripMenuItem.Click += new System.EventHandler(this.maximizeAllToolStripMenuItem_Click);
            //
            // sizeColumnsEqualllyToolStripMenuItem
            //
            this.sizeColumnsEqualllyToolStripMenuItem.Name = "sizeColumnsEqualllyToolStripMenuItem";
            resources.ApplyResources(this.sizeColumnsEqualllyToolStripMenuItem, "sizeColumnsEqualllyToolStripMenuItem");
            this.sizeColumnsEqualllyToolStripMenuItem.Click += new System.EventHandler(this.sizeColumnsEqualllyToolStripMenuItem_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            //
            // deleteColumnsToolStripMenuItem
            //
            this.deleteColumnsToolStripMenuItem.Name = "deleteColumnsToolStripMenuItem";
            resources.ApplyResources(this.deleteColumnsToolStripMenuItem, "deleteColumnsToolStripMenuItem");
            this.deleteColumnsToolStripMenuItem.Click += new System.EventHandler(this.deleteColumnsToolStripMenuItem_Click);
            //
            // mCellMenu
            //
            this.mCellMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator6,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator5,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator7,
            rowsToolStripMenuItem});
            this.mCellMenu.Name = "mCellMenu";
            resources.ApplyResources(this.mCellMenu, "mCellMenu");
            //
            // undoToolStripMenuItem
            //
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            //
            // cutToolStripMenuItem
            //
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            //
            // copyToolStripMenuItem
            //
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            //
            // pasteToolStripMenuItem
            //
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            //
            // deleteToolStripMenuItem
            //
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            //
            // mLastValueMenu
            //
            this.mLastValueMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lastValueToolStripMenuItem});
            this.mLastValueMenu.Name = "mLastValueMenu";
            resources.ApplyResources(this.mLastValueMenu, "mLastValueMenu");
            //
            // lastValueToolStripMenuItem
            //
            this.lastValueToolStripMenuItem.Name = "lastValueToolStripMenuItem";
            resources.ApplyResources(this.lastValueToolStripMenuItem, "lastValueToolStripMenuItem");
            this.lastValueToolStripMenuItem.Click += new System.EventHandler(this.lastValueToolStripMenuItem_Click);
            //
            // BlockPropertiesTableDialog
            //
            this.AcceptButton = this.mOkBtn;
            this.CancelButton = this.mCancelBtn;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mHelpBtn);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mOkBtn);
            this.Controls.Add(this.mCustomGrid);
            this.Controls.Add(this.mCustomGridLabel);
            this.Controls.Add(this.mMustMatch);
            this.Controls.Add(this.mMainGrid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.KeyPreview = true;
            this.Name = "BlockPropertiesTableDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BlockPropertiesTableDialog_HelpRequested);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomGrid)).EndInit();
            this.mColumnHeaderMenu.ResumeLayout(false);
            this.mCellMenu.ResumeLayout(false);
            this.mLastValueMenu.ResumeLayout(false);
            Autodesk.Windows.Forms.FormExtensions.EnableDefaultAutoScale(this, System.Windows.Forms.AutoScaleMode.Dpi, true);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the three context menus, which were created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Records the scale factor of the latest scaling so pixel amounts used elsewhere grow with
        /// the display scaling.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            Autodesk.Windows.Forms.ContainerExtensions.OnScaleControl(this, factor);
            mFactor = Autodesk.Windows.Forms.ScaleFactorExtensions.ToScaleFactor2D(factor);
        }
    }
}
