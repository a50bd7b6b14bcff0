/*
 * A DataGrid text column that shows lookup values in their display form and, on some rows, covers
 * the cell's text editor with a drop-down list. Edit decides per row whether to overlay the shared
 * LookupComboBox and remembers the source and row. ComboBox_Leave then either writes the chosen
 * item back through SetColumnValueAtRow or sets the column's invertible flag, and hides the list.
 * GetColumnValueAtRow and SetColumnValueAtRow translate between stored and displayed values
 * through the LookupColumn. Paint picks colours from the Selected flag and the row state, and
 * Reset drops the remembered edit target so a later leave writes nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal class LookupGridColumn : DataGridTextBoxColumn
	{
        private LookupColumn    mLookupColumn = null;
        /// <summary>
        /// A single combo box is reused for every cell edit in this column, and Edit refills its
        /// items each time.
        /// </summary>
        private LookupComboBox  mComboBox;
        /// <summary>
        /// Source and row of the cell the combo box is editing. Null and -1 mean no pending edit,
        /// and ComboBox_Leave writes nothing then.
        /// </summary>
        private CurrencyManager mCM = null;
        private int             mnCurrentRow;
        /// <summary>
        /// When true, Paint draws every cell of this column with the grid's selection colours.
        /// </summary>
        bool                    mbSelected;
        /// <summary>
        /// Edit sets this on each call. It is true when the edited row is an invertible row, so
        /// leaving the combo box changes the column's IsInvertible flag instead of the cell value.
        /// </summary>
        private bool            mbInvertibleCell;
        private ArrayList       mInvertibleConstraints;
        private bool            mbLeavingCombobox;

        public LookupColumn LookupColumn
        {
            get
            {
                return mLookupColumn;
            }
        }

        public LookupGridColumn( LookupColumn lc )
		{
            mLookupColumn = lc;
            mnCurrentRow = -1;
            mbSelected = false;
            mbLeavingCombobox = false;

            mComboBox = new LookupComboBox();
            // DropDownList limits the user to the listed items, so no free text can be typed.
            mComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboBox.Leave += new EventHandler( ComboBox_Leave );

            // These are the two fixed choices offered on invertible rows, true and false, each
            // with a localized display name.
            mInvertibleConstraints = new ArrayList();
            mInvertibleConstraints.Add( new ConstraintValue( true, LocalResources.GetString( "OutputInvertible" ) ) );
            mInvertibleConstraints.Add( new ConstraintValue( false, LocalResources.GetString( "OutputNotInvertible" ) ) );

        }

        /// <summary>
        /// Forgets the edit target and hides the combo box, and also clears the Selected highlight.
        /// </summary>
        public void Reset()
        {
            mCM = null;
            mnCurrentRow = -1;
            mComboBox.Hide();
            mbSelected = false;
        }

        public bool Selected
        {
            get
            {
                return mbSelected;
            }
            set
            {
                mbSelected = value;
            }
        }

        public void ClearComboboxSelection()
        {
            // The editor can be hidden, but still contain a
            // lingering SelectedItem.
            if( mComboBox.Visible )
            {
                mComboBox.SelectedIndex = -1;
            }
        }

        public void HideCombobox()
        {
            if( mComboBox.Visible )
            {
                mComboBox.Hide();
            }
        }

        protected override int GetMinimumHeight()
        {
            return base.GetMinimumHeight ();
        }
 

        protected override void Edit(
            CurrencyManager source,   
            int rowNum,  
            Rectangle bounds,     
            bool readOnly,        
            string instantText,   
            bool cellIsVisible    
            )
        {
            // The row is taken from the manager's current position, not from rowNum.
            DataRow row = ( (DataRowView)source.Current ).Row;
            LookupGrid grid = (LookupGrid)this.DataGridTableStyle.DataGrid;

            // When the column refuses editing for this row, neither the base text box nor the
            // combo box is shown.
            if( !mLookupColumn.CanEdit( row ) )
            {
                return;
            }

            base.Edit( 
                source, 
                rowNum,
                bounds, 
                readOnly,
                instantText,
                cellIsVisible );

            Control editor = null;
            
            mbInvertibleCell = LookupTable.IsInvertibleRow( row );

            // We have to do it here because the row might differ
            // between edits.
            bool cellHasCombobox = mbInvertibleCell 
                || ( !grid.Output && mLookupColumn.HasConstraint && mLookupColumn.Constraint.HasList );

            if( cellHasCombobox )
            {
                editor = mComboBox;
            }

            if( cellHasCombobox )
            {
                mnCurrentRow = rowNum;
                mCM = source;
                // Scrolling hides the combo box, and ComboBox_Leave removes this handler again.
                grid.Scroll += new EventHandler( DataGrid_Scroll );
                editor.Parent = this.TextBox.Parent;
                Rectangle currentBounds = grid.GetCurrentCellBounds();

                // The combo box sits exactly over the base text box, which base.Edit has already
                // placed on this cell.
                editor.Location = this.TextBox.Location;
                editor.Size = new Size( this.TextBox.Size.Width, this.TextBox.Size.Height );

                if( cellHasCombobox )
                {
                    // Items are cleared first because the same combo box serves rows with
                    // different lists.
                    mComboBox.Items.Clear();
 
                    // Even though we work with ConstraintValue
                    // objects here and in OpenPaletteControl, 
                    // only the DisplayName will be shown when the
                    // control is displayed
                    ArrayList alConstraints;
                    if( mbInvertibleCell )
                    {
                        alConstraints = mInvertibleConstraints;
                        mbInvertibleCell = true;
                    }
                    else
                    {
                        alConstraints = mLookupColumn.Constraint.List;
                    }

                    foreach( ConstraintValue value in alConstraints )
                    {
                        mComboBox.Items.Add( value );
                    }

                    // The cell's current text is carried over to the combo box, and an empty cell
                    // leaves no item selected.
                    if( this.TextBox.Text.Length > 0 )
                    {
                        mComboBox.Text = this.TextBox.Text;
                    }
                    else
                    {
                        mComboBox.SelectedItem = null;
                    }
                }
                // Focus moves to the combo box, so leaving it later raises ComboBox_Leave.
                editor.Show();
                editor.BringToFront();
                editor.Focus();
            }
        }

        protected override void Paint(
            Graphics g,                        
            Rectangle bounds,                  
            CurrencyManager source,              
            int rowNum,                          
            Brush backBrush,                   
            Brush foreBrush,                   
            bool alignToRight                  
            )
        {
            // Selected overrides any row-specific colouring with the grid's selection colours.
            if( mbSelected )
            {
                LookupGrid grid = (LookupGrid)this.DataGridTableStyle.DataGrid;
                backBrush = new SolidBrush( grid.SelectionBackColor );
                foreBrush = new SolidBrush( grid.SelectionForeColor );
            }
            else
            {
                DataView dv = (DataView)source.List;
                LookupGrid grid = (LookupGrid)this.DataGridTableStyle.DataGrid;
                DataRow row = dv[rowNum].Row;
                // In an output grid, invertible rows are drawn in grey text when the column does
                // not have InvertibleEnabled.
                if( grid.Output && !mLookupColumn.InvertibleEnabled && LookupTable.IsInvertibleRow( row ) )
                {
                    foreBrush = new SolidBrush( SystemColors.GrayText );
                }
            }

            base.Paint( g,
                bounds,
                source,
                rowNum,
                backBrush,
                foreBrush,
                alignToRight );
        }

        protected override object GetColumnValueAtRow(
            CurrencyManager source,   
            int rowNum)
        {
            object result = null;

            try
            {
                DataView dv = (DataView)source.List;
                LookupGrid grid = (LookupGrid)this.DataGridTableStyle.DataGrid;
                DataRow row = dv[rowNum].Row;

                // The lookup column turns the stored value into its display form, using the row as
                // context.
                result = base.GetColumnValueAtRow( source, rowNum );
                result = mLookupColumn.ValueToDisplayValue( result, row );

                // In an input grid, unmatched rows show blank in every column except the first
                // column style of the first table style, so only that column shows a value.
                if( (object)this != grid.TableStyles[0].GridColumnStyles[0] && !grid.Output && LookupTable.IsUnmatchedRow( row ) )
                {
                    result = "";
                }
            }
            catch( Exception )
            {
                throw;
            }

            return result;
        }

        protected override void SetColumnValueAtRow(
            CurrencyManager source,   
            int rowNum,  
            object value)
        {
            try
            {
                LookupGrid grid = (LookupGrid)this.DataGridTableStyle.DataGrid;

                // Scrolling is ignored on both grids while the position moves and the data source
                // may be rebound below. Both flags are cleared again at the end.
                grid.IgnoreScroll = true;
                if( grid.BuddyGrid != null )
                {
                    grid.BuddyGrid.IgnoreScroll = true;
                }

                // For example, editing row 3 while the manager is at row 1 moves it to 3, reads
                // row 3 as Current, then returns it to 1. If the manager is already at rowNum,
                // nothing moves.
                int rowToReturnTo = -1;
                if( source.Position != rowNum )
                {
                    rowToReturnTo = source.Position;
                    source.Position = rowNum;
                }

                // The displayed value is converted back to a stored value. A null result leaves
                // the cell unchanged, but the row-type handling below still runs.
                object realValue = mLookupColumn.DisplayValueToValue( value );
                if( realValue != null )
                {
                    base.SetColumnValueAtRow( source, rowNum, realValue );
                }

                LookupTable lt = (LookupTable)grid.DataSource;

                DataRow row = ( (DataRowView)source.Current ).Row;

                if( rowToReturnTo >= 0 )
                {
                    source.Position = rowToReturnTo;
                }

                // A value entered on the default new row turns it into a real row, and the table
                // then adds a fresh new row while the grid is unbound and rebound.
                if( LookupTable.IsDefaultNewRow( row ) )
                {
                    // We need to work with a new object,
                    // otherwise the virtual row will disappear!
                    grid.DataSource = null;
                    lt.AddNewRow();
                    grid.DataSource = lt;
                }
                else if( LookupTable.IsNewRow( row ) )
                {
                    // A row already marked new becomes an ordinary data row once a value is set.
                    row[ ColumnName.RowType ] = RowType.Data;
                }

                // Only force a refresh for columns that
                // depend on another (in terms of appearance)
                if( !grid.Output && grid.BuddyGrid != null )
                {
                    grid.BuddyGrid.Invalidate();
                }

                grid.IgnoreScroll = false;
                if( grid.BuddyGrid != null )
                {
                    grid.BuddyGrid.IgnoreScroll = false;
                }
            }
            catch( Exception )
            {
                throw;
            }

        }

        private void ComboBox_Leave(object sender, EventArgs e)
        {
            // Guard against re-entrance while the combobox
            // is being left.
            if( this.mbLeavingCombobox )
            {
                return;
            }

            this.mbLeavingCombobox = true;

            // Nothing is written unless Edit recorded a source and row and an item is chosen.
            if( mCM != null && mnCurrentRow >= 0 )
            {
                if( mComboBox.SelectedItem != null )
                {
                    if( mbInvertibleCell )
                    {
                        ConstraintValue cv = (ConstraintValue)mComboBox.SelectedItem;
                        if( cv != null )
                        {
                            // On an invertible row the choice sets the column descriptor's
                            // IsInvertible flag, not the cell value.
                            mLookupColumn.LookupColumnDescriptor.IsInvertible = (bool)cv.Value;
                        }
                    }
                    else
                    {
                        ConstraintValue cv = (ConstraintValue)mComboBox.SelectedItem;
                        // The display name is passed because SetColumnValueAtRow converts display
                        // values back to stored ones. The write is skipped when the value's text
                        // equals the cell text.
                        if( cv != null && cv.Value.ToString() != this.TextBox.Text )
                        {
                            SetColumnValueAtRow( mCM, mnCurrentRow, cv.DisplayName );
                        }
                    }

                    this.Invalidate();
                }
            }

            mbLeavingCombobox = false;

            LookupGrid grid = (LookupGrid)this.DataGridTableStyle.DataGrid;
            // IgnoreLayout is held on the grid only while the combo box hides.
            grid.IgnoreLayout = true;

            mComboBox.Hide();

            grid.IgnoreLayout = false;

            // A new delegate for the same method and instance compares equal, so this removes a
            // handler that Edit added.
            this.DataGridTableStyle.DataGrid.Scroll -= new EventHandler( DataGrid_Scroll );
        }

        private void DataGrid_Scroll(object sender, EventArgs e)
        {
            this.mComboBox.Hide();
        }
    }
}
