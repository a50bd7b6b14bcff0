using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Autodesk.AutoCAD.Internal.MultilingualSupport;
using Autodesk.AutoCAD.Internal.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal class LookupGrid : DataGrid
	{
		/// <summary>
		/// Extra height given to the invertible row, taken from a default check box's height plus
		/// one pixel.
		/// </summary>
		private static int mnInvertibleRowHeight = new CheckBox().Height + 1;
		private System.ComponentModel.Container components = null;
		private LookupTable mLookupTable = null;
		private LookupGrid mBuddyGrid = null;
		private bool mbOutput = false;
		private ContextMenu mContextMenu = null;
		private MenuItem mMenuItemDeleteColumn = null;
		private MenuItem mMenuItemSizeColumnsEqually = null;
		private MenuItem mMenuItemDeleteRow = null;
		private MenuItem mMenuItemClearCellContents = null;
		private MenuItem mMenuItemInsertRow= null;
		private MenuItem mMenuItemMoveRowUp = null;
		private MenuItem mMenuItemMoveRowDown = null;
		private MenuItem[] mColumnHeaderMenuItems;
		private MenuItem[] mCellMenuItems;
		private int mnContextMenuRow = -1;
		private int mnContextMenuColumn = -1;
		private String msSortColumn = "";
		private bool mbSortAscending = true;
		private bool mbResizingRow = false;
		private int mnResizingRow = -1;
		private bool mbResizingCol = false;
		private bool mbIgnoreClick = false;
		private bool mbDraggingColumn = false;
		private bool mbDraggingRow = false;
		private int mnDraggingColumn = -1;
		private DataGridColumnStyle mDraggingColumnStyle;
		private Point mMouseDelta;
		private Size mDragImageSize;
		private Graphics mDisplayGraphics;
		private IntPtr mpDisplayDC;
		private Graphics mBufferGraphics;
		private IntPtr mpBufferDC;
		private Bitmap mDragImage;
		private Point mDragImagePos;
		private RowHeightSetter mRowHeightSetter = null;
		private DataGridColumnStyle mLastColumn = null;
		private int mnLastColumnWidth = -1;
		private int mnIgnoreLayout = 0;
		private bool mbIgnoreScroll = false;
		private bool mbUpdatingScrollbars = false;
		private Autodesk.AutoCAD.Internal.Forms.HelpProvider mHelpProvider;

		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;
		private const int ColumnHeaderHeightOffset = 8;
		private const int CaptionHeightOffset = 6;
		private const int BORDERWIDTH = 2;
		private const int SRCCOPY = 0x00CC0020;
		public LookupGrid()
		{
			InitializeComponent();

			HorizScrollBar.VisibleChanged += new EventHandler(HorizScrollBar_VisibleChanged);
			this.Layout += new LayoutEventHandler(LookupGrid_Layout);
			Scroll += new EventHandler(this.LookupGrid_Scroll);

			mContextMenu = new ContextMenu();
			mContextMenu.Popup += new EventHandler(this.ContextMenu_Popup);
			this.ContextMenu = mContextMenu;

			mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
			CreateMenuItems();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public int ColumnHeaderHeight
		{
			get
			{
				// Measures the control's name in the header font to estimate header height, then
				// adds the fixed offset. The Graphics object is not disposed.
				Graphics g = Graphics.FromHwnd(this.Handle);
				return g.MeasureString(this.Name, this.HeaderFont).ToSize().Height + ColumnHeaderHeightOffset;
			}
		}

		public bool HorizScrollBarVisible
		{
			set
			{
				if (value == HorizScrollBar.Visible)
				{
					return;
				}

				if (value)
				{
					int hsbHeight = HorizScrollBar.Height;
					// The bar is positioned by hand at the bottom of the client area, inside the
					// border and left of any visible vertical bar.
					HorizScrollBar.Location = new System.Drawing.Point(0, ClientRectangle.Height - hsbHeight - BORDERWIDTH);
					int vsbWidth = 0;
					if (VertScrollBar.Visible)
					{
						vsbWidth = VertScrollBar.Width;
					}

					HorizScrollBar.Size = new System.Drawing.Size(ClientRectangle.Width - vsbWidth - BORDERWIDTH,
						hsbHeight);
					HorizScrollBar.Show();
				}
				else
				{
					HorizScrollBar.Hide();
				}
			}

			get
			{
				return HorizScrollBar.Visible;
			}
		}

		public bool IgnoreScroll
		{
			get
			{
				return mbIgnoreScroll;
			}
			set
			{
				mbIgnoreScroll = value;
			}
		}

		public bool Output
		{
			get
			{
				return mbOutput;
			}
			set
			{
				mbOutput = value;
			}
		}

		public LookupTable LookupTable
		{
			get
			{
				return mLookupTable;
			}
			set
			{
				mLookupTable = value;
				if (mLookupTable == null)
				{
					return;
				}

				UpdateColumns();
				this.DataSource = value;
				CurrencyManager cm = (CurrencyManager)
					this.BindingContext[DataSource, DataMember];
				DataView dv = (DataView) cm.List;
				// AllowNew is off so the grid never shows its own append row; new rows come only
				// from the lookup table.
				dv.AllowNew = false;
				// Rows are always shown ordered by RowWeight. MoveRows and InsertNewRow on the
				// lookup table rely on this order to reposition rows.
				dv.Sort = String.Format("{0}", ColumnName.RowWeight);

				SetInvertibleRowHeight();
			}
		}

		public LookupGrid BuddyGrid
		{
			get
			{
				return mBuddyGrid;
			}
			set
			{
				mBuddyGrid = value;
			}
		}

		public DataGridColumnStyle LastColumnStyle
		{
			get
			{
				if (TableStyles.Count < 1 || TableStyles[0].GridColumnStyles.Count < 1)
				{
					return null;
				}

				return TableStyles[0].GridColumnStyles[TableStyles[0].GridColumnStyles.Count - 1];
			}
		}

		public int ColumnCount
		{
			get
			{
				if (TableStyles.Count < 1)
				{
					return 0;
				}

				return TableStyles[0].GridColumnStyles.Count;
			}
		}

		/// <summary>
		/// A nesting counter rather than a flag: every true must be matched by a false. A layout is
		/// skipped while any caller holds it, and the count never drops below zero.
		/// </summary>
		public bool IgnoreLayout
		{
			get
			{
				return mnIgnoreLayout > 0;
			}
			set
			{
				mnIgnoreLayout += (value ? 1 : -1);
				if (mnIgnoreLayout < 0)
				{
					mnIgnoreLayout = 0;
				}
			}
		}

		public void UpdateColumns()
		{
			bool bNewCollection = false;
			DataGridTableStyle style = null;

			if (TableStyles.Count > 0)
			{
				style = TableStyles[0];
			}
			else
			{
				// The collection is empty here, so Clear only makes the empty state explicit; the
				// new style is added after the columns are filled in.
				TableStyles.Clear();
				style = this.CreateTableStyle();
				bNewCollection = true;
			}

			//--> Tab order of columns must correspond to the order MappingName's are added to 
			//--> the table style.  Removing columns must not affect the tab order.
			//--> This means we have to add columns to table style according to the name, 
			//--> so we cannot use the column order in the lookup table.  
			//--> Removing columns from table style, should preserve the tab order.
			foreach (LookupColumn lc in mLookupTable.LookupColumns)
			{
				if (lc.Visible)
				{
					// Keeps output columns in an output grid and non-output columns in an input
					// grid; both clauses together mean IsOutputColumn must equal mbOutput.
					if ((!mbOutput || lc.LookupColumnDescriptor.IsOutputColumn) &&
						(mbOutput || !lc.LookupColumnDescriptor.IsOutputColumn))
					{
						// Columns already in the style are skipped, so calling this again only
						// appends newly visible columns and leaves the existing tab order alone.
						if (!style.GridColumnStyles.Contains(lc.ColumnName))
						{
							LookupGridColumn gs = new LookupGridColumn(lc);
							gs.HeaderText = lc.ColumnDisplayName;
							gs.MappingName = lc.ColumnName;
							gs.NullText = "";
							style.GridColumnStyles.Add(gs);
						}
					}
				}
			}

			if (bNewCollection)
			{
				TableStyles.Add(style);
			}

			SetInvertibleRowHeight();
		}

		protected void DeleteColumn(int nCol)
		{
			if (nCol < 0)
			{
				return;
			}

			// If setting column width for last style, reset it to original in case the user
			// starts manipulating column widths through indirect means such as changing grid width - 
			// such action would also cause this to be called and we would be deleting the
			// last column style, without having restored the width to original for the last style.
			ResetLastColumnWidth();

			// Layout is held off during the removal so the partly updated columns are not
			// stretched; it is redone explicitly afterwards.
			IgnoreLayout = true;

			DataGridTableStyle style = TableStyles[0];
			LookupGridColumn gs = (LookupGridColumn) style.GridColumnStyles[nCol];
			gs.Reset();
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			// The sort is cleared while the column is removed from the table and then set again,
			// because RowWeight drives the row order.
			dv.Sort = "";
			mLookupTable.DeleteColumn(gs.MappingName);
			//--> RowWeight is used for sorting so must sort again
			dv.Sort = String.Format("{0}", ColumnName.RowWeight);
			style.GridColumnStyles.Remove(gs);

			IgnoreLayout = false;
			ExpandLastColumnWidth();
			SetInvertibleRowHeight();
		}

		public void SetInvertibleRowHeight()
		{
			SetInvertibleRowHeight(true);
		}

		private void SetInvertibleRowHeight(bool bSetInBuddy)
		{
		}

		public int GetTotalColumnWidth()
		{
			return GetTotalColumnWidth(false);
		}

		public int GetTotalColumnWidth(bool bUnexpandedLastColumn)
		{
			if (this.TableStyles.Count < 1 || this.TableStyles[0].GridColumnStyles.Count < 1)
			{
				return 0;
			}

			int nTotalWidth = 0;
			foreach (DataGridColumnStyle gs in this.TableStyles[0].GridColumnStyles)
			{
				if (bUnexpandedLastColumn && 
					mnLastColumnWidth >= 0 && mLastColumn != null &&
					mLastColumn == gs)
				{
					nTotalWidth += mnLastColumnWidth;
				}
				else
				{
					nTotalWidth += gs.Width;
				}
			}

			return nTotalWidth;
		}

		public int GetLastColumnWidth()
		{
			// this is done because the belief is that the last column in a lookup grid is always stretched
			if ((mnLastColumnWidth >= 0) && (mLastColumn != null))
			{
				return mnLastColumnWidth;
			}

			DataGridColumnStyle gs = LastColumnStyle;
			return (gs == null) ? 0 : gs.Width;
		}

		public string GetColumnWidths()
		{
			if (this.TableStyles.Count < 1)
			{
				return "";
			}

			String sWidths = "";

			foreach (DataGridColumnStyle gs in TableStyles[0].GridColumnStyles)
			{
				if (sWidths.Length > 0)
				{
					sWidths += ",";
				}

				// if the last column has been stretched then take the un-stretched width
				if ((mnLastColumnWidth >= 0) && (gs == mLastColumn))
				{
					sWidths += mnLastColumnWidth.ToString();
				}
				else
				{
					sWidths += gs.Width.ToString();
				}
			}

			return sWidths;
		}

		public void SetColumnWidths(String sWidths)
		{
			if (this.TableStyles.Count < 1 || sWidths.Length < 1)
			{
				return;
			}

			String[] saWidths = sWidths.Split(new char[] {','});

			int n = 0;
			foreach (DataGridColumnStyle gs in TableStyles[0].GridColumnStyles)
			{
				if (n >= saWidths.Length)
				{
					return; //--> Nothing else to do
				}

				String s = saWidths[n++];
				if (s.Length >= 1)
				{
					gs.Width = Convert.ToInt32(s);
				}
			}
		}

		public ArrayList GetColumnOrder()
		{
			ArrayList columns = new ArrayList();
			if (this.TableStyles.Count < 1)
			{
				return columns;
			}

			foreach (DataGridColumnStyle gs in TableStyles[0].GridColumnStyles)
			{
				columns.Add(mLookupTable.LookupColumns[gs.MappingName]);
			}

			return columns;
		}

		public ArrayList GetRowOrder()
		{
			ArrayList rows = new ArrayList();

			if (this.TableStyles.Count < 1)
			{
				return rows;
			}

			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			foreach (DataRowView drv in dv)
			{
				rows.Add(drv.Row);
			}

			return rows;
		}

		public void SetCurrentCell(int nRow, int nCol)
		{
			if (nCol >= ColumnCount)
			{
				return;
			}
			CurrentCell = new DataGridCell(nRow, nCol);
		}

		public void SetCurrentCell(DataRow dr, LookupColumn dc)
		{
			int nRow = GetIndex(dr);
			int nCol = GetIndex(dc);
			if (nRow < 0 || nCol < 0)
			{
				throw (new System.ArgumentException("Invalid row or column"));
			}

			CurrentCell = new DataGridCell(nRow, nCol);
		}

		public void SelectRows(System.Data.DataRow[] rows)
		{
			foreach (DataRow dr in rows)
			{
				int nRow = GetIndex(dr);
				if (nRow >= 0)
				{
					Select(nRow);
				}
			}
		}

		public void SelectRows(ArrayList rows)
		{
			foreach (DataRow dr in rows)
			{
				int nRow = GetIndex(dr);
				if (nRow >= 0)
				{
					Select(nRow);
				}
			}
		}

		private void SelectColumn(int nColIndex, bool bSelect)
		{
			if (TableStyles.Count < 1)
			{
				return;
			}

			//--> De-selection is different from resetting selection, because
			//--> it does not reset selected rows or columns in the buddy grid
			//--> that is done in ResetRowAndColumnSelection.
			ResetRowAndColumnSelection();
			// A single '&' evaluates both operands; with bSelect false, this only clears the
			// selection.
			if (nColIndex >= 0 & bSelect)
			{
				LookupGridColumn gs = (LookupGridColumn)TableStyles[0].GridColumnStyles[nColIndex];
				gs.Selected = bSelect;
			}
			this.Invalidate();
		}

		private void ResetColumnSelection()
		{
			ResetColumnSelection(true);
		}

		private void ResetColumnSelection(bool bResetInBuddy)
		{
			if (TableStyles.Count < 1)
			{
				return;
			}
			foreach (LookupGridColumn gs in TableStyles[0].GridColumnStyles)
			{
				gs.Selected = false;
			}

			if (bResetInBuddy && mBuddyGrid != null)
			{
				mBuddyGrid.ResetColumnSelection(false);
			}
			this.Invalidate();
		}

		private ArrayList GetSelectedColumnIndices()
		{
			ArrayList cols = new ArrayList();
			if (TableStyles.Count < 1)
			{
				return cols;
			}

			int n = TableStyles[0].GridColumnStyles.Count;
			for (int i=0; i < n; i++)
			{
				LookupGridColumn gs = (LookupGridColumn)TableStyles[0].GridColumnStyles[i];
				if (gs.Selected)
				{
					cols.Add(i);
				}
			}

			return cols;
		}

		private void ResetRowAndColumnSelection()
		{
			ResetColumnSelection();
			ResetSelection();
			if (mBuddyGrid != null)
			{
				mBuddyGrid.ResetSelection();
			}
		}

		private ArrayList GetSelectedRows()
		{
			ArrayList rows = new ArrayList();
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			int n = 0;
			foreach (DataRowView drv in dv)
			{
				if (IsSelected(n++))
				{
					rows.Add(drv.Row);
				}
			}
			return rows;
		}

		private DataRow GetFirstSelectedRow()
		{
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			for (int n=0; n < dv.Count; n++)
			{
				if (IsSelected(n))
				{
					return dv[n].Row;
				}
			}
			return null;
		}

		private DataRow GetLastSelectedRow()
		{
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			for (int n=dv.Count-1; n >= 0; n--)
			{
				if (IsSelected(n))
				{
					return dv[n].Row;
				}
			}
			return null;
		}

		private ArrayList GetSelectedRowIndices()
		{
			ArrayList rows = new ArrayList();
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			int N = dv.Count;
			for (int i=0; i < N; i++)
			{
				if (IsSelected(i))
				{
					rows.Add(i);
				}
			}
			return rows;
		}

		private void DeselectDefaultRows()
		{
			int nNewRow = GetIndex(RowType.DefaultNew);
			int nUnmatchedRow = GetIndex(RowType.Unmatched);
			int nInvertibleRow = GetIndex(RowType.Invertible);
			if (nNewRow >= 0 && IsSelected(nNewRow))
			{
				UnSelect(nNewRow);
			}
			if (nUnmatchedRow >= 0 && IsSelected(nUnmatchedRow))
			{
				UnSelect(nUnmatchedRow);
			}
			if (nInvertibleRow >= 0 && IsSelected(nInvertibleRow))
			{
				UnSelect(nInvertibleRow);
			}

			SynchronizeSelection();
		}

		//--> Obtain the index of the rows of the given type, in the data source.
		//--> for example, the index of the default row, or the first unmatched row.
		private int GetIndex(RowType rowType)
		{
			if (DataSource == null)
			{
				return -1;
			}

			CurrencyManager cm = (CurrencyManager) BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;

			int n = 0;
			foreach (DataRowView drv in dv)
			{
				if ((RowType) drv.Row[ColumnName.RowType] == rowType)
				{
					return n;
				}
				n++;
			}

			return -1;
		}

		/// <summary>
		/// Finds the row by reference in the sorted view. The result is a display index, not the
		/// table index; -1 means not shown.
		/// </summary>
		private int GetIndex(DataRow dr)
		{
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			int n = 0;
			foreach (DataRowView drv in dv)
			{
				if (drv.Row == dr)
				{
					return n;
				}
				n++;
			}

			return -1;
		}

		private int GetIndex(LookupColumn lc)
		{
			if (TableStyles.Count < 1)
			{
				return -1;
			}

			int n=0;
			foreach (LookupGridColumn gs in TableStyles[0].GridColumnStyles)
			{
				if (gs.LookupColumn == lc)
				{
					return n;
				}
				n++;
			}
			return -1;
		}

		private int GetIndex(DataColumn dc)
		{
			if (TableStyles.Count < 1)
			{
				return -1;
			}

			int n=0;
			foreach (DataGridColumnStyle gs in TableStyles[0].GridColumnStyles)
			{
				if (mLookupTable.Columns[gs.MappingName] == dc)
				{
					return n;
				}
				n++;
			}

			return -1;
		}

		private System.Data.DataRow GetRow(int nIndex)
		{
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;

			if (nIndex < 0 || nIndex >= dv.Count)
			{
				return null;
			}

			return dv[nIndex].Row;
		}

		private RowType GetRowType(int nRow)
		{
			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;

			return (RowType) dv[nRow].Row[ColumnName.RowType];
		}

		private DataGridTableStyle CreateTableStyle()
		{
			DataGridTableStyle style = new DataGridTableStyle();
			style.AllowSorting = false; //--> Handled separately
			style.AlternatingBackColor = this.AlternatingBackColor;
			style.BackColor = this.BackColor;
			style.ColumnHeadersVisible = this.ColumnHeadersVisible;
			style.ForeColor = this.ForeColor;
			style.GridLineColor = this.GridLineColor;
			style.GridLineStyle = this.GridLineStyle;
			style.HeaderBackColor = this.HeaderBackColor;
			style.HeaderFont = this.HeaderFont;
			style.HeaderForeColor = this.HeaderForeColor;
			style.LinkColor = this.LinkColor;
			style.PreferredColumnWidth = this.PreferredColumnWidth;
			style.PreferredRowHeight = this.PreferredRowHeight;
			style.ReadOnly = this.ReadOnly;
			style.RowHeadersVisible = this.RowHeadersVisible;
			style.RowHeaderWidth = this.RowHeaderWidth;
			style.SelectionBackColor = this.SelectionBackColor;
			style.SelectionForeColor = this.SelectionForeColor;

			return style;
		}

		private void CreateMenuItems()
		{
			//--> Column Header Menu Items
			mMenuItemDeleteColumn = new MenuItem(LocalResources.GetString("MenuItemDeleteColumn"),
				new EventHandler(this.MenuItem_DeleteColumn));

			mMenuItemSizeColumnsEqually = new MenuItem(LocalResources.GetString("MenuItemSizeColumnsEqually"),
				new EventHandler(this.MenuItem_SizeColumnsEqually));

			mColumnHeaderMenuItems = new MenuItem[] {
				new MenuItem(LocalResources.GetString("MenuItemSort"),
					new EventHandler(this.MenuItem_Sort)),
				new MenuItem("-"),
				new MenuItem(LocalResources.GetString("MenuItemMaximizeHeadings"),
					new EventHandler(this.MenuItem_MaximizeHeadings)),
				new MenuItem(LocalResources.GetString("MenuItemMaximizeCells"),
					new EventHandler(this.MenuItem_MaximizeCells)),
				this.mMenuItemSizeColumnsEqually,
				new MenuItem("-"),
				this.mMenuItemDeleteColumn,
				new MenuItem("-"),
				new MenuItem(LocalResources.GetString("MenuItemDeleteColumnContents"),
					new EventHandler(this.MenuItem_DeleteColumnContents))
				};

			//--> Cell Menu Items
			mMenuItemDeleteRow = new MenuItem(LocalResources.GetString("MenuItemDeleteRow"),
				new EventHandler(this.MenuItem_DeleteRow));

			mMenuItemClearCellContents = new MenuItem(LocalResources.GetString("MenuItemDeleteCellContents"),
				new EventHandler(this.MenuItem_DeleteCellContents));

			mMenuItemInsertRow= new MenuItem(LocalResources.GetString("MenuItemInsertRow"),
				new EventHandler(this.MenuItem_InsertRow));

			mMenuItemMoveRowUp = new MenuItem(LocalResources.GetString("MenuItemMoveRowUp"),
				new EventHandler(this.MenuItem_MoveRowUp));

			mMenuItemMoveRowDown = new MenuItem(LocalResources.GetString("MenuItemMoveRowDown"),
				new EventHandler(this.MenuItem_MoveRowDown));

			mCellMenuItems = new MenuItem[] {
				this.mMenuItemInsertRow,
				this.mMenuItemDeleteRow,
				this.mMenuItemClearCellContents,
				new MenuItem("-"),
				this.mMenuItemMoveRowUp,
				this.mMenuItemMoveRowDown,
				new MenuItem("-"),
				new MenuItem(LocalResources.GetString("MenuItemRangeSyntax"),
					new EventHandler(this.MenuItem_RangeSyntax))
				};
		}

		public void ScrollToRow(int theRow)
		{
			if (this.DataSource == null)
				return;

			// Suppresses the Scroll handler while it scrolls, so the buddy does not scroll this
			// grid back and loop.
			mbIgnoreScroll = true;
			GridVScrolled(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, theRow));
			mbIgnoreScroll = false;
		}

		private void SynchronizeSelection()
		{
			if (mBuddyGrid == null)
			{
				return;
			}

			mBuddyGrid.ResetSelection();

			//--> Select all rows in the buddy grid that are selected in this grid.  We
			//--> can assume that rows have a buddy row, but buddy grids do not double select
			//--> rows in their own grid.

			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];

			for (int i = 0; i < cm.Count; i++)
			{
				if (IsSelected(i))
				{
					mBuddyGrid.Select(i);
				}
			}
		}

		private int GetRowHeight(int nRow)
		{
			if (mRowHeightSetter == null)
			{
				mRowHeightSetter = new RowHeightSetter(this);
			}

			return mRowHeightSetter[nRow];
		}

		private void SetRowHeight(int nRow, int nRowHeight)
		{
			if (mRowHeightSetter == null)
			{
				mRowHeightSetter = new RowHeightSetter(this);
			}

			mRowHeightSetter[nRow] = nRowHeight;
		}

		#region EventHandlers
		protected void LookupGrid_Scroll(object sender, EventArgs e)
		{
			if (mbIgnoreScroll)
				return;

			//--> Scroll Buddy grid if vertical scroll positions are not equal
			if (mBuddyGrid != null && VertScrollBar.Value != mBuddyGrid.VertScrollBar.Value)
				mBuddyGrid.ScrollToRow(((LookupGrid)sender).VertScrollBar.Value);
		}

		private void ContextMenu_Popup(object sender, EventArgs e)
		{
			this.mContextMenu.MenuItems.Clear();

			this.mnContextMenuRow = -1;
			this.mnContextMenuColumn = -1;

			// Makes the next OnClick skip column selection, so a right-click on a header does not
			// select that column.
			this.mbIgnoreClick = true;
			DataGrid.HitTestInfo hi = this.HitTest(this.PointToClient(System.Windows.Forms.Control.MousePosition));
			if (hi.Type == HitTestType.ColumnHeader)
			{
				this.mnContextMenuRow = hi.Row;
				this.mnContextMenuColumn = hi.Column;
				if (mbOutput)
				{
					//--> Cannot delete last output column
					this.mMenuItemDeleteColumn.Enabled = mLookupTable.GetOutputColumnCount() > 1;
				}
				//--> If there is only one column, there is nothing to size.
				this.mMenuItemSizeColumnsEqually.Enabled = this.ColumnCount > 1;

				this.mContextMenu.MenuItems.AddRange(this.mColumnHeaderMenuItems);
			}
			else if (hi.Type == HitTestType.Cell || hi.Type == HitTestType.RowHeader)
			{
				this.mnContextMenuRow = hi.Row;
				this.mnContextMenuColumn = hi.Column;

				bool bDeleteContents = false;
				bool bDeleteRow = false;

				// With rows selected, Clear and Delete are enabled if any one selected row allows
				// them.
				ArrayList indices = this.GetSelectedRowIndices();
				if (indices.Count > 0)
				{
					foreach (int n in indices)
					{
						bool bNew = IsDefaultNewRow(n);
						bool bUnmatched = IsUnmatchedRow(n);
						bool bInvertible = IsInvertibleRow(n);
						if (!bNew && !bInvertible)
						{
							//--> Don't delete or modify content of the default new row because it is recreated
							//--> when the data is set.  Mofifying or deleting the invertible row is not supported.
							bDeleteContents = true;
						}
						if (!bNew && !bUnmatched && !bInvertible)
						{
							//--> Don't delete new, unmatched nor invertible row.  New row is recreated, 
							//--> set when the data is set.  Unmatched rows are used for both input and output,
							//--> but are not the result of the lookup, so have no meaning for output.
							//--> It is not possible to delete the invertible row.
							bDeleteRow = true;
						}
					}
				}
				else
				{
					ArrayList colIndices = this.GetSelectedColumnIndices();
					if (colIndices.Count < 1)
					{
						//--> When a column is selected, the selection indicator is the header not the cell!
						//--> Therefore, only consider cells when no column selected.
						bool bNew = IsDefaultNewRow(hi.Row);
						bool bUnmatched = IsUnmatchedRow(hi.Row);
						bool bInvertible = IsInvertibleRow(hi.Row);
						if (!bNew && !bInvertible)
						{
							//--> Don't delete or modify content of the default new row because it is recreated
							//--> when the data is set.
							//--> Don't delete invertible rows as that is not supported. 
							//--> Don't delete unmatched rows unless we are editing an output table.  
							//--> Unmatched rows are valid outputs, but unmatched values are not valid input.
							if (mbOutput || !bUnmatched)
							{
								bDeleteContents = true;
							}
						}

						if (!bNew && !bUnmatched && !bInvertible)
						{
							//--> Don't delete new, unmatched nor invertible row.  New row is recreated, 
							//--> set when the data is set.  Unmatched rows are used for both input and output,
							//--> but are not the result of the lookup, so have no meaning for output.
							//--> It is not possible to delete the invertible row.
							bDeleteRow = true;
						}
					}
				}

				this.mMenuItemDeleteRow.Enabled = bDeleteRow;
				this.mMenuItemInsertRow.Enabled = this.CanInsertRow();
				// The numbers 1 and 2 are the move-up and move-down codes that CanMoveRows and
				// MoveOrDeleteRows share.
				this.mMenuItemMoveRowUp.Enabled = this.CanMoveRows(1);
				this.mMenuItemMoveRowDown.Enabled = this.CanMoveRows(2);
				this.mMenuItemClearCellContents.Enabled = bDeleteContents;

				this.mContextMenu.MenuItems.AddRange(this.mCellMenuItems);
			}
		}

		private void HorizScrollBar_VisibleChanged(object sender, EventArgs e)
		{
			UpdateScrollbars();
		}

		/// <summary>
		/// Shows or hides the horizontal bar on both grids together, so paired rows stay aligned
		/// vertically. The flag stops re-entry, because changing visibility raises VisibleChanged
		/// on both grids, which calls back here.
		/// </summary>
		private void UpdateScrollbars()
		{
			if (mBuddyGrid == null || mbUpdatingScrollbars)
				return;

			mbUpdatingScrollbars = true;

			// The bar is hidden only when neither grid needs it; if either does, both show it.
			if (!IsHorizScrollRequired() && !mBuddyGrid.IsHorizScrollRequired())
			{
				HorizScrollBarVisible = false;
				mBuddyGrid.HorizScrollBarVisible = false;
			}
			else
			{
				HorizScrollBarVisible = true;
				mBuddyGrid.HorizScrollBarVisible = true;
			}

			mbUpdatingScrollbars = false;
		}
		#endregion

		private void Sort(String sSortColumn)
		{
			// A string length is never negative, so this check never returns; an empty name is
			// still passed on to the sort.
			if (sSortColumn.Length < 0)
			{
				return;
			}

			bool bAscending = true;
			// Sorting the same column again flips the direction; a new column always starts
			// ascending.
			if (msSortColumn != null && msSortColumn == sSortColumn)
			{
				bAscending = !mbSortAscending;
			}

			//--> This is important: setting the datasource to null lets
			//--> go of the datatable.
			DataSource = null;
			mLookupTable.Sort(sSortColumn, bAscending);
			DataSource = mLookupTable;
			msSortColumn = sSortColumn;
			mbSortAscending = bAscending;
		}

		private int GetMaximumWidth(int nColIndex, bool bCellText)
		{
			// Cells narrower than 10 pixels count as 10, and 10 more pixels of padding are always
			// added. The header branch replaces this minimum.
			int nMax = 10;
			String sCell = "";

			Graphics g = this.CreateGraphics();

			DataGridColumnStyle gs = TableStyles[0].GridColumnStyles[nColIndex];
			String sMappingName = gs.MappingName;
			int nColumnPadding = 10;

			if (bCellText)
			{
				//--> Consider each column in turn
				foreach (DataRow dr in mLookupTable.Rows)
				{
					if (dr.RowState == DataRowState.Deleted)
					{
						continue;
					}
					sCell = dr[sMappingName].ToString();
					int n = System.Convert.ToInt32(System.Math.Ceiling(
						g.MeasureString(sCell, this.Font).Width));
					if (n > nMax)
					{
						nMax = n;
					}
				}
			}
			else
			{
				//--> Base on Heading Width
				nMax = System.Convert.ToInt32(System.Math.Ceiling(
					g.MeasureString(gs.HeaderText, this.Font).Width));
			}

			return nMax + nColumnPadding;
		}

		protected void SizeColumnToFit(bool bCellText)
		{
			for (int i=0; i < this.TableStyles[0].GridColumnStyles.Count; i++)
			{
				SizeColumnToFit(i, bCellText);
			}
		}

		protected void SizeColumnToFit(int nColIndex, bool bCellText)
		{
			DataGridColumnStyle gs = TableStyles[0].GridColumnStyles[nColIndex];
			gs.Width = GetMaximumWidth(nColIndex, bCellText);
		}
	
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			// Clicks that end a column resize, or that follow a context-menu popup, do not select
			// a column. The flag is cleared so only one click is skipped.
			if (this.mbResizingCol || mbIgnoreClick)
			{
				mbIgnoreClick = false;
				return;
			}

			//--> Select columns
			DataGrid.HitTestInfo hi = this.HitTest(this.PointToClient(System.Windows.Forms.Control.MousePosition));
			if (hi.Type == HitTestType.ColumnHeader)
			{
				SelectColumn(hi.Column, true);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			//--> single click is necessary
			if (e.Clicks > 1)
				return;

			//--> Reset Values so we don't automatically start dragging upon mouse down
			this.mbResizingRow = false;
			this.mnResizingRow = -1;
			this.mbResizingCol = false;
			this.mbDraggingRow = false;
			this.mbDraggingColumn = false;

			//--> Ensure that buddy grid has the same selection before commencing a drag.
			SynchronizeSelection();


			//--> Populate them anew if we are over a resizing zone
			DataGrid.HitTestInfo hi = this.HitTest(new System.Drawing.Point(e.X, e.Y));
			if (hi.Type == HitTestType.RowResize)
			{
				this.mbResizingRow = true;
				this.mnResizingRow = hi.Row;
			}
			else if (hi.Type == HitTestType.ColumnResize)
			{
				this.mbResizingCol = true;
			}
			else if (hi.Type == HitTestType.RowHeader
			&& e.Button == MouseButtons.Left)
			{
				//--> Initiating a drag of the rows
				//--> Reset column selection, so as not to look like we are dragging columns.
				ResetColumnSelection();
				this.mbDraggingRow = true;

			}
			else if (hi.Type == HitTestType.ColumnHeader && e.Button == MouseButtons.Left)
			{
				//--> Initiating a drag of the column
				//--> Reset column selection before starting the drag.
				ResetColumnSelection();
				this.mbDraggingColumn = true;
				this.mnDraggingColumn = hi.Column;
				// X comes out as half the column width, whatever e.X is, so the drag image stays
				// centred on the pointer. Y is the caption height, so the image lines up with the
				// header row under the caption.
				this.mMouseDelta = new Point( 
					e.X - (e.X - GetColumnWidth(hi.Column)/2),
					this.CaptionVisible ? GetCaptionHeight() : 0);

				Point curLoc = this.PointToScreen(new Point(e.X, mMouseDelta.Y));
				Point pos = this.PointToScreen(new Point(e.X, e.Y));
				pos.X -= mMouseDelta.X;
				pos.Y = curLoc.Y;

				this.mDraggingColumnStyle = GetColumnStyle(hi.Column);

				CreateDisplayDC();

                //--> Initialization of the drag image should really appear in the 
                //--> on draw method, but it will flicker there and the offset must
                //--> be known on mouse down.
                mDragImageSize = new Size(
                    mDraggingColumnStyle.Width,
					this.ColumnHeaderHeight - 2);
                
                // The bitmap saves the screen pixels under the drag image, so every move and the
                // mouse-up can paint them back.
                mDragImage = new Bitmap(
                    mDraggingColumnStyle.Width,
					this.ColumnHeaderHeight);

				mBufferGraphics = Graphics.FromImage(mDragImage);
				mpBufferDC = mBufferGraphics.GetHdc();
				// Saves what is on screen at the starting spot before anything is drawn there.
				WinGDI.BitBlt(mpBufferDC,
					0, 0,
					mDragImage.Width, mDragImage.Height,
					mpDisplayDC,
					pos.X, pos.Y,
					SRCCOPY);

				//--> Position must be set to the original position because this
				//--> is where was erased to and where we must erase from on the
				//--> next mouse move!
				mDragImagePos = new Point(pos.X, pos.Y);
			}
			else if (e.Button == MouseButtons.Left)
			{
				//--> De-select all columns
				ResetColumnSelection();
			}
        }

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (this.mbDraggingRow && (e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				//--> Cannot reset selection here because that causes the dragging to stop,
				//--> instead, synchronize selection, to ensure that both grids are in synch
				//--> with respect to selected rows.
				SynchronizeSelection();
			}
			else if (this.mbDraggingColumn)
			{
				DataGrid.HitTestInfo hi = this.HitTest(e.X, e.Y);
				if (hi.Column >= 0)
				{
					// Order matters: first restore the old spot from the buffer, then save the new
					// spot into the buffer, then draw. A different order leaves trails or saves
					// the image itself.
					Point curLoc = this.PointToScreen(new Point(e.X, e.Y));
                    curLoc.X -= mMouseDelta.X;
					// Y stays fixed at the header row, so the image only slides horizontally.
					curLoc.Y = mDragImagePos.Y;

					//--> Erase the following undraw portions
					//--> Previous drag image position
					WinGDI.BitBlt(mpDisplayDC,
						mDragImagePos.X,
						mDragImagePos.Y,
						mDragImage.Width,
						mDragImage.Height,
						mpBufferDC,
						0, 0,
						SRCCOPY);

					//--> Region that drag image will occupy
					WinGDI.BitBlt(mpBufferDC,
						0, 0,
						mDragImage.Width, mDragImage.Height,
						mpDisplayDC,
						curLoc.X, curLoc.Y,
						SRCCOPY);

					//--> be sure to set position just before drawing
					//--> and be sure to do it in screen coordinates

					mDragImagePos = new Point(curLoc.X, curLoc.Y);
					//--> Send screen coords to be converted to window coords
					DrawDragImage(mDisplayGraphics, curLoc.X, curLoc.Y, true);
				}
			}
			

			base.OnMouseMove (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			//--> Resize Row and Store information 
			if (this.mbResizingRow)
			{
				DataGrid.HitTestInfo hi = this.HitTest(new System.Drawing.Point(e.X, e.Y));
				if (mBuddyGrid != null)
				{
					// Copies the row height the user just set to the same row in the buddy, so
					// paired rows stay level.
					int nRowHeight = this.GetRowHeight(mnResizingRow);
					mBuddyGrid.SetRowHeight(mnResizingRow, nRowHeight);
				}

				this.mbResizingRow = false;
				this.mnResizingRow = -1;
			}

			//--> Also synchronize the selection after a 'mouse down' operation
			if (this.mbDraggingRow && (e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				SynchronizeSelection();
			}

			if (this.mbDraggingColumn && (e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// Restores the last saved background before the columns move, so no ghost image
				// stays on screen.
				WinGDI.BitBlt(
					this.mpDisplayDC,
					mDragImagePos.X, mDragImagePos.Y,
					mDragImage.Width, mDragImage.Height,
					mpBufferDC,
					0, 0,
					SRCCOPY);

				//--> Drag the column
				DataGrid.HitTestInfo hi = this.HitTest(e.X, e.Y);
				// The drop column comes from a hit test at release; dropping outside any column,
				// or on the same column, leaves the order unchanged.
				if (hi.Column >= 0 && this.mnDraggingColumn != hi.Column)
				{
					MoveColumn(mnDraggingColumn, hi.Column);
				}

				// The device contexts are made on every header mouse-down and freed only here, on
				// a left-button release after a column drag.
				this.mDraggingColumnStyle = null;
				DisposeDisplayDC();
				DisposeBufferDC();
			}

			this.mbDraggingRow = false;
			this.mbDraggingColumn = false;
			this.mnDraggingColumn = -1;
			this.mbResizingCol = false;
		}

		private void CreateDisplayDC()
		{
			// A device context for the whole screen, so the drag image can be drawn outside the
			// grid's own client area.
			mpDisplayDC = WinGDI.CreateDC("DISPLAY", null, null, (IntPtr)0);
			mDisplayGraphics = Graphics.FromHdc(mpDisplayDC);
		}

		private DataGridColumnStyle GetColumnStyle(int columnIndex)
		{
			DataGridTableStyle style = TableStyles[0];
			// Lets columnIndex equal Count through; the indexer on the next line then throws for
			// that value.
			if (columnIndex < 0 || columnIndex > style.GridColumnStyles.Count)
			{
				throw (new ArgumentOutOfRangeException("columnIndex"));
			}
			return style.GridColumnStyles[columnIndex];
		}

		private int GetColumnWidth(int columnIndex)
		{
			DataGridTableStyle style = TableStyles[0];
			if (columnIndex < 0 || columnIndex > style.GridColumnStyles.Count)
			{
				throw (new ArgumentOutOfRangeException("columnIndex"));
			}
			return style.GridColumnStyles[columnIndex].Width;
		}

		private int GetCaptionHeight()
		{
			try 
			{
				Graphics g = Graphics.FromHwnd(this.Handle);
				SizeF sz = g.MeasureString(CaptionText, CaptionFont);
				Size size = sz.ToSize();
				return (size.Height + CaptionHeightOffset);
			}
			catch (System.Security.SecurityException)
			{
				// Unable to get the caption height, so use zero.
				return 0;
			}
		}

		private int GetColumnWidth(String columnName)
		{
			DataGridTableStyle style = TableStyles[0];
			if (style.GridColumnStyles.Contains(columnName) == false)
			{
				throw (new
					ArgumentException(columnName, "Column Name - " + columnName + " does not exists."));
			}
			return style.GridColumnStyles[columnName].Width;
		}

		protected void MenuItem_Sort(object sender, EventArgs e)
		{
			if (mnContextMenuColumn >= 0)
			{
				DataGridColumnStyle gs = TableStyles[0].GridColumnStyles[mnContextMenuColumn];
				Sort(gs.MappingName);
			}
		}


		private void DrawDragImage(Graphics g, int x, int y, bool bEnabled)
		{
			try 
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;

				Rectangle rect = new Rectangle(
					x, 
					y, 
					mDragImageSize.Width,
					mDragImageSize.Height);

				using (Pen p = new Pen(Color.Black))
				{
					using (Brush b = new SolidBrush(Color.FromArgb(127, Color.LightSteelBlue)))
					{
						using (Brush tb = new SolidBrush(Color.Black))
						{
							// Draw background and border.
							g.FillRectangle(
								b, 
								rect.Left + 1, 
								rect.Top + 1, 
								rect.Width - 2, 
								rect.Height - 2);
							g.DrawRectangle(p, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);

							// Draw text.
							using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
							{
								sf.LineAlignment = StringAlignment.Center;
								if (this.mDraggingColumnStyle.Alignment == 
									HorizontalAlignment.Center)
								{
									sf.Alignment = StringAlignment.Center;
								}
								else if (this.mDraggingColumnStyle.Alignment == 
									HorizontalAlignment.Left)
								{
									sf.Alignment = StringAlignment.Near;
								}
								else if (this.mDraggingColumnStyle.Alignment == 
									HorizontalAlignment.Right)
								{
									sf.Alignment = StringAlignment.Far;
								}
								g.DrawString(
									this.mDraggingColumnStyle.HeaderText, 
									this.HeaderFont, 
									tb, 
									rect, 
									sf);
							}
						}
					}
				}        
			}
			catch (System.Security.SecurityException)
			{
				// Just do nothing if that happens.
			}
		}

		/// <summary>
		/// Rebuilds the column order by copying styles into a list and re-adding them; the grid's
		/// own collection has no insert-at-index. Example: moving column 0 to 2 of [A,B,C,D] gives
		/// [B,C,A,D]; moving 3 to 1 gives [A,D,B,C].
		/// </summary>
		public void MoveColumn(int fromColumn, int toColumn)
		{
			if(fromColumn == toColumn)
			{
				return;
			}

			DataGridTableStyle style = TableStyles[0];

			DataGridTableStyle newStyle = new DataGridTableStyle();
			ArrayList columnStyleArray = new ArrayList();

			for (int currentColumn = 0; currentColumn < style.GridColumnStyles.Count; currentColumn++)
			{
				if (currentColumn != fromColumn)
				{
					// Moving right: columns before and at the target come first, then the dragged
					// one goes after the target.
					if (fromColumn < toColumn)
					{
						columnStyleArray.Add(style.GridColumnStyles[currentColumn]);
					}
				}
				if (currentColumn == toColumn)
				{
					columnStyleArray.Add(style.GridColumnStyles[fromColumn]);
				}
				if (currentColumn != fromColumn)
				{
					// Moving left: the dragged column goes in before the target, and the target
					// and later columns follow it.
					if (fromColumn > toColumn)
					{
						columnStyleArray.Add(style.GridColumnStyles[currentColumn]);
					}
				}
			}

			// Clearing and re-adding keeps the same style objects, so widths, selection flags and
			// bindings carry over.
			style.GridColumnStyles.Clear();
			style.GridColumnStyles.AddRange(
				(DataGridColumnStyle[])columnStyleArray.ToArray(typeof(DataGridColumnStyle)));
		}

		private void DisposeDisplayDC()
		{
			mDisplayGraphics.Dispose();
			WinGDI.DeleteDC(mpDisplayDC);
		}

		private void DisposeBufferDC()
		{
			mBufferGraphics.ReleaseHdc(mpBufferDC);
			mBufferGraphics.Dispose();

			mDragImage.Dispose();
			mDragImage = null;
		}

		// This is used after the user first expands or contracts the width of the whole table
		// so that the we set the last column to a known fixed width to stop it expanding further
		private void ResetLastColumnWidth()
		{
			if ((mnLastColumnWidth >= 0) && (mLastColumn != null))
			{
				IgnoreLayout = true;
				mLastColumn.Width = mnLastColumnWidth;
				IgnoreLayout = false;
			}

			mLastColumn = null;
			mnLastColumnWidth = -1;
		}

		private void ExpandLastColumnWidth()
		{
			if (this.TableStyles.Count < 1 || this.TableStyles[0].GridColumnStyles.Count < 1)
			{
				return;
			}

			// Reset the last column width before making calculations just in case it has been expanded
			// previously.
			ResetLastColumnWidth();

			int nColumnWidth = this.GetTotalColumnWidth();
			if (nColumnWidth == 0)
			{
				return;
			}

			IgnoreLayout = true;

			//--> Add row header width and vert scrollbar width
			if (RowHeadersVisible)
			{
				nColumnWidth += RowHeaderWidth;
			}
			if (VertScrollBar.Visible)
			{
				nColumnWidth += VertScrollBar.Width;
			}
	
			if (nColumnWidth < Width)
			{
				DataGridColumnStyle gs = LastColumnStyle;
				int nOrigSize = gs.Width;
				// Stretches the last column to fill the gap to the grid's edge, less 4 pixels so
				// no horizontal scroll bar is triggered. Example: Width 500, total 400, last
				// column 100 gives 500 - 400 + 100 - 4 = 196. Max keeps it from ever shrinking.
				int nNewSize = System.Math.Max(Width - nColumnWidth + nOrigSize - 4, nOrigSize);
				// Without a buddy grid, no extra width is added for its scroll bar.
				if (mBuddyGrid != null && mBuddyGrid.IsHorizScrollRequired())
				{
					nNewSize += 10;
				}
				if (gs.Width != nNewSize)
				{
					gs.Width = nNewSize;
				}
				// Only the first stretch records the original width; GetColumnWidths and
				// IsHorizScrollRequired report this value instead of the stretched one.
				if (mnLastColumnWidth < 0)
				{
					mLastColumn = gs;
					mnLastColumnWidth = nOrigSize;
				}
			}
	
			IgnoreLayout = false;
		}

		private bool IsHorizScrollRequired()
		{
			// Uses the unstretched last-column width; the stretched width always fills the grid
			// and would make this check meaningless.
			int nColumnWidth = this.GetTotalColumnWidth(true);
			if (nColumnWidth == 0)
			{
				return false;
			}

			//--> Add row header width and vert scrollbar width
			if (RowHeadersVisible)
			{
				nColumnWidth += RowHeaderWidth;
			}
			if (VertScrollBar.Visible)
			{
				nColumnWidth += VertScrollBar.Width;
			}

			return (nColumnWidth > Width);
		}

		// all the calls to the is<TYPE>Row functions are made using the rowtype stored in the row
		protected bool IsDataRow(int nRow) { return (GetRowType(nRow) == RowType.Data); }
		protected bool IsDataRow(DataRow dr) { return ((RowType) dr[ColumnName.RowType] == RowType.Data); }
		protected bool IsDefaultNewRow(int nRow) { return (GetRowType(nRow) == RowType.DefaultNew); }
		protected bool IsDefaultNewRow(DataRow dr) { return ((RowType) dr[ColumnName.RowType] == RowType.DefaultNew); }
		protected bool IsNewRow(int nRow) { return (GetRowType(nRow) == RowType.New); }
		protected bool IsNewRow(DataRow dr) { return ((RowType) dr[ColumnName.RowType] == RowType.New); }
		protected bool IsUnmatchedRow(int nRow) { return (GetRowType(nRow) == RowType.Unmatched); }
		protected bool IsUnmatchedRow(DataRow dr) { return ((RowType) dr[ColumnName.RowType] == RowType.Unmatched); }
		protected bool IsInvertibleRow(int nRow) { return (GetRowType(nRow) == RowType.Invertible); }
		protected bool IsInvertibleRow(DataRow dr) { return ((RowType) dr[ColumnName.RowType] == RowType.Invertible); }

		protected bool CanInsertRow()
		{
			if (mnContextMenuRow < 0)
			{
				return false;
			}

			return IsDataRow(mnContextMenuRow) || IsNewRow(mnContextMenuRow);
		}

		//--> flag = 1, move up, flag = 2, move down
		protected bool CanMoveRows(int nFlag)
		{
			ArrayList rows = GetSelectedRows();
			RemoveNonDataRows(rows);

			if (nFlag == 1)
			{
				int n;
				if (rows.Count > 0)
				{
					n = GetIndex((DataRow) rows[0]);
				}
				else
				{
					n = this.mnContextMenuRow;
				}

				if (n < 0)
				{
					return false;
				}

				if (!IsDataRow(n) && !IsNewRow(n))
				{
					return false;
				}

				n = n-1;
				return (n >= 0);
			}

			//--> Move down
			if (nFlag == 2)
			{
				int n;
				if (rows.Count > 0)
				{
					n = GetIndex((DataRow) rows[rows.Count - 1]);
				}
				else
				{
					n = this.mnContextMenuRow;
				}

				if (n < 0)
				{
					return false;
				}

				if (!IsDataRow(n) && !IsNewRow(n))
				{
					return false;
				}

				// Moving down needs a data or new row below. A row of any other type ends the
				// movable block. The index n must still be in range, or GetRowType throws.
				n = n+1;

				//--> Don't move unmatched rows down
				return (IsDataRow(n) || IsNewRow(n));
			}

			return false;
		}

		/// <summary>
		/// nFlag: 1 moves the rows up one place, 2 moves them down one place, 3 deletes them. When
		/// no data rows are selected, it acts on the row under the context menu.
		/// </summary>
		protected void MoveOrDeleteRows(int nFlag)
		{
			ArrayList rows = GetSelectedRows();
			RemoveNonDataRows(rows);

			//--> Did count > 0 on entry to this function?
			bool bSelectedRows = (rows.Count > 0);
			if (rows.Count < 1 && mnContextMenuRow >= 0)
			{
				CurrencyManager cm = (CurrencyManager)
					this.BindingContext[DataSource, DataMember];
				DataView dv = (DataView) cm.List;
				rows.Add(dv[mnContextMenuRow].Row);
			}

			if (rows.Count < 1)
			{
				return;
			}

			if (TableStyles.Count > 0)
			{
				foreach (LookupGridColumn gs in TableStyles[0].GridColumnStyles)
				{
					// Hides any open cell editors first, because the rows under them are about to
					// move or go away.
					gs.HideCombobox();
				}
			}

			//--> flag = 1: move up, = 2: move down, = 3: delete
			if (nFlag == 1)
			{
				int n = GetIndex((DataRow) rows[0]);

				//--> Set the row before the first selected row as 
				//--> the row to move the others before (ie move up one)
				n = n-1;
				if (n < 0)
				{
					return;
				}
				DataRow drBefore = GetRow(n);

				//--> Call the LookupTable function to move the rows
				mLookupTable.MoveRows(rows, drBefore);

				if (bSelectedRows)
				{
					//--> Reselect the moved rows
					int nFirst = n;
					int nLast = nFirst + rows.Count;
					for (int i=nFirst; i < nLast; i++)
					{
						Select(i);
					}

					SynchronizeSelection();
				}
			}

			//--> Move down
			else if (nFlag == 2)
			{
				//--> Calculate row after the last selected row
				CurrencyManager cm = (CurrencyManager)
					this.BindingContext[DataSource, DataMember];
				DataView dv = (DataView) cm.List;

				int n = GetIndex((DataRow) rows[rows.Count - 1]);

				//--> Set the row after the last selected row as 
				//--> the last selected row
				n = n+1;
				if (!IsDataRow(n-1) && !IsNewRow(n-1))
				{
					//--> Don't move unmatched rows down
					return;
				}

				//--> Set the row after the last selected row as 
				//--> the row to move the others after (ie move down one)
				n = n+1;
				DataRow drAfter = GetRow(n);

				mLookupTable.MoveRows(rows, drAfter);

				if (bSelectedRows)
				{
					//--> Reselect the moved rows
					int nLast = n-1;
					int nFirst = nLast - rows.Count;
					for (int i=nLast; i > nFirst; i--)
					{
						Select(i);
					}
		
					SynchronizeSelection();
				}
			}

			//--> Delete
			else if (nFlag == 3)
			{
				mLookupTable.DeleteRows(rows);
			}
		}


		protected void RemoveNonDataRows(ArrayList rows)
		{
			// Steps the index back after each removal, so the element that shifts into place i is
			// still checked.
			for (int i=0; i < rows.Count; i++)
			{
				DataRow dr = (DataRow) rows[i];

				if (!IsDataRow(dr) && !IsNewRow(dr))
				{
					rows.RemoveAt(i--);
				}
			}
		}

		#region Menu Handlers
        protected void MenuItem_MaximizeHeadings(object sender, EventArgs e)
		{
			if (mnContextMenuColumn >= 0)
			{
				SizeColumnToFit(false);
			}
		}

        protected void MenuItem_MaximizeCells(object sender, EventArgs e)
		{
			if (mnContextMenuColumn >= 0)
			{
				SizeColumnToFit(true);
			}
		}

        protected void MenuItem_SizeColumnsEqually(object sender, EventArgs e)
		{
			if (this.ColumnCount < 2)
			{
				return;
			}

			//--> Calculate size for each column
			//--> Account for the row header width, if it is visible
			int nWidth = (this.Width - (this.RowHeadersVisible ? this.RowHeaderWidth : 0)) / this.ColumnCount;

			//--> Width = Grid width / Column Count
			foreach (DataGridColumnStyle gs in this.TableStyles[0].GridColumnStyles)
			{
				gs.Width = nWidth;
			}
		}

        protected void MenuItem_DeleteColumn(object sender, EventArgs e)
		{
			if (mnContextMenuColumn >= 0)
			{
				DeleteColumn(mnContextMenuColumn);
			}
		}

        protected void MenuItem_DeleteColumnContents(object sender, EventArgs e)
		{
			if (mnContextMenuColumn >= 0)
			{
				LookupGridColumn gs = (LookupGridColumn) TableStyles[0].GridColumnStyles[mnContextMenuColumn];
				mLookupTable.DeleteContents(gs.MappingName);
				gs.ClearComboboxSelection();
			}
		}

		protected void MenuItem_DeleteRow(object sender, EventArgs e)
		{
			MoveOrDeleteRows(3);
		}

		protected void MenuItem_DeleteCellContents(object sender, EventArgs e)
		{
			//--> Attempt to clear rows first
			ArrayList rows = GetSelectedRows();
			if (rows.Count > 0)
			{
				mLookupTable.DeleteContents(rows);

				// Also clears the selection shown in the current cell's combo box, if its row was
				// among those cleared.
				if (this.IsSelected(CurrentRowIndex) && this.ColumnCount > 0)
				{
					if (CurrentCell.ColumnNumber >= 0 && CurrentCell.ColumnNumber < this.ColumnCount)
					{
						DataGridTableStyle style = TableStyles[0];
						LookupGridColumn gs = (LookupGridColumn) style.GridColumnStyles[CurrentCell.ColumnNumber];
						gs.ClearComboboxSelection();
					}
				}
			}
			else
			{
				//--> clear columns cells
				bool bColumnCleared = false;
				foreach (LookupGridColumn gs in TableStyles[0].GridColumnStyles)
				{
					if (gs.Selected)
					{
						mLookupTable.DeleteContents(gs.MappingName);
						gs.ClearComboboxSelection();
						bColumnCleared = true;
					}
				}

				if (bColumnCleared)
				{
					return;
				}

				//--> Fall back to clearing cell specified by context menu
				//--> which was invoked after a right mouse click
				if (mnContextMenuColumn >= 0 && mnContextMenuRow >= 0)
				{
					CurrencyManager cm = (CurrencyManager)
						this.BindingContext[DataSource, DataMember];
					DataView dv = (DataView) cm.List;
					LookupGridColumn gs = (LookupGridColumn) TableStyles[0].GridColumnStyles[mnContextMenuColumn];
					// Clears only the one cell under the right-click, when no rows or columns are
					// selected.
					dv[mnContextMenuRow].Row[gs.MappingName] = null;
					gs.ClearComboboxSelection();
				}
			}
		}

		protected void MenuItem_InsertRow(object sender, EventArgs e)
		{
			if (mnContextMenuRow < 0)
			{
				return;
			}

			//--> Preserver selection
			ArrayList rows = GetSelectedRows();

			CurrencyManager cm = (CurrencyManager)
				this.BindingContext[DataSource, DataMember];
			DataView dv = (DataView) cm.List;
			DataRow dr = dv[mnContextMenuRow].Row;

			mLookupTable.InsertNewRow(dr);

			//--> Reselect previously selected rows because the
			//--> new row inserted preceeds in the selection
			if (rows.Count > 0)
			{
				this.SelectRows(rows);
				this.SynchronizeSelection();
			}
		}

		protected void MenuItem_MoveRowUp(object sender, EventArgs e)
		{
			MoveOrDeleteRows(1);
		}

		protected void MenuItem_MoveRowDown(object sender, EventArgs e)
		{
			MoveOrDeleteRows(2);
		}

        protected void MenuItem_RangeSyntax(object sender, EventArgs e)
        {
			mHelpProvider.InvokeHelp("SpecifyValuesForLookupTables");
        }
        #endregion

		protected override bool ProcessCmdKey(ref Message msg, Keys keys)
		{
			if ((keys & System.Windows.Forms.Keys.KeyCode) == Keys.Delete)
			{
				if (msg.Msg == WM_KEYDOWN 
					|| (msg.Msg == WM_SYSKEYDOWN 
					&& System.Windows.Forms.Control.ModifierKeys == Keys.Alt))
				{
					DeselectDefaultRows();
				}
			}
			else if ((keys & System.Windows.Forms.Keys.KeyCode) == Keys.Tab)
			{
				//--> If the current cell is the last column, and not the last row,
				//--> and if there is a buddy
				//--> then set the current cell of the buddy to the first
				//--> column of the same row
				if (mBuddyGrid != null 
					&& TableStyles.Count > 0 
					&& TableStyles[0].GridColumnStyles.Count > 0)
				{
					//--> Be sure to do this only if at the end, not if (using Shift) we are at the beginning
					if (CurrentCell.ColumnNumber == TableStyles[0].GridColumnStyles.Count - 1
						&& mBuddyGrid.ColumnCount > 0)
					{
						mBuddyGrid.SetCurrentCell(CurrentCell.RowNumber, 0);
					}
				}
			}

			return base.ProcessCmdKey (ref msg, keys);
		}


		private void LookupGrid_Layout(object sender, LayoutEventArgs e)
		{
			// Skipped while a column-width change is underway, so changing widths inside
			// ExpandLastColumnWidth does not start another layout pass.
			if (IgnoreLayout)
				return;

			ExpandLastColumnWidth();
			UpdateScrollbars();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
