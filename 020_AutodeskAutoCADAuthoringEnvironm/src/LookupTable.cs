/*
 * Keeps an editable copy of a block lookup action's table as a DataTable. Each lookup column holds
 * string cells, and two hidden internal columns hold each row's RowType and RowWeight. Load reads
 * the flat cell array and column descriptors from the drawing in a transaction, builds the columns
 * and Data rows, and then adds the fixed rows: DefaultNew, inserted before Unmatched, and
 * Invertible. Save, Validate and the invertibility checks all flatten the table the same way,
 * through SaveColumns and then SaveRows, into a row-major object array. Save writes that array
 * back, and the checks hand it to BlockLookupAction static tests. mbUpdating mutes the
 * ColumnChanged and RowDeleted handlers that otherwise recompute each column's InvertibleEnabled
 * after every edit.
 */
namespace Autodesk.AutoCAD.AuthoringEnvironment
{
  using System;
  using System.Data;
  using System.Collections;
  using Autodesk.AutoCAD.DatabaseServices;
  using Autodesk.AutoCAD.Internal.DatabaseServices;
  using System.Diagnostics;

  //******************************************************************************
  //*
  //* Type:		class LookupTable inherit from DataTable
  //*
  //******************************************************************************

  internal class LookupTable : DataTable
  {
    // Default constructor
    public LookupTable()
    {
      // Leaves mLookupActionId, mLookupColumns and the event handlers unset; only the ObjectId
      // constructor prepares them, so a table built here cannot Load, Save or track columns.
      mbUpdating = false;
      mnNextDataRowWeight = 1;
    }

    // Constructor
    public LookupTable(ObjectId lookupActionId)
    {
      mLookupActionId = lookupActionId;
      mLookupColumns = new LookupColumnCollection();
      mbUpdating = false;
      mnNextDataRowWeight = 1;

      // After each cell edit or row deletion these handlers recompute InvertibleEnabled, unless
      // mbUpdating is set during bulk work.
      ColumnChanged += new DataColumnChangeEventHandler(LookupTable_ColumnChanged);
      RowDeleted += new DataRowChangeEventHandler(LookupTable_RowDeleted);
    }

    public ObjectId LookupActionId { get { return mLookupActionId; } }

    public LookupColumnCollection LookupColumns { get { return mLookupColumns; } }

    public int GetOutputColumnCount()
    {
      return GetColumnCount(true);
    }

    public int GetInputColumnCount()
    {
      return GetColumnCount(false);
    }

    /// <summary>
    /// Counts only columns of type ColumnType.Lookup, so the internal RowType and RowWeight columns
    /// never count; with two input columns and one output, GetColumnCount(false) is 2 and
    /// GetColumnCount(true) is 1.
    /// </summary>
    public int GetColumnCount(bool bOutput)
    {
      int nColumnCount = 0;
      foreach (LookupColumn lc in mLookupColumns)
        if (lc.ColumnType == ColumnType.Lookup)
          if (bOutput && lc.LookupColumnDescriptor.IsOutputColumn || !bOutput && !lc.LookupColumnDescriptor.IsOutputColumn)
            ++nColumnCount;

      return nColumnCount;
    }

    /// <summary>
    /// Skips rows marked Deleted and every row whose type is not Data, so the DefaultNew, New,
    /// Unmatched and Invertible rows are not counted.
    /// </summary>
    private int GetDataRowCount()
    {
      int nRowCount = 0;
      foreach (DataRow dr in Rows)
        if (dr.RowState != DataRowState.Deleted)
        {
          RowType rowType = (RowType)dr[ColumnName.RowType];    
          if (rowType == RowType.Data)
            ++nRowCount;
        }
      
      return nRowCount;
    }

    //******************************************************************************
    //*
    //*  Member:		Load
    //*
    //*  Synopsis:	This function loads a LookupTable object from database
    //*				and the LookupAction object pointed to by the m_LookupActionId
    //*				member variable.
    //*				
    //*  Returns:		None.
    //*
    //*  Arguments:	
    //*				
    //******************************************************************************
    public void Load()
    {
      // Set for the whole load so that filling cells does not make the change handlers recompute
      // InvertibleEnabled row by row; it is cleared only at the end.
      mbUpdating = true;
      Array table = null;
      LookupColumnDescriptorCollection colDescCol = null;
      int nRows = 0;
      int nCols = 0;

      using (Transaction tm = mLookupActionId.Database.TransactionManager.StartTransaction())
      {
        BlockLookupAction lookupAction = (BlockLookupAction)tm.GetObject(mLookupActionId, OpenMode.ForRead);
        // table comes back as a flat row-major array whose column order follows colDescCol;
        // LoadRows relies on that order.
        lookupAction.GetLookupTable(ref table, ref colDescCol);
        nRows = lookupAction.NumberOfRows;
        // The total column count is the stride between rows in the flat array.
        nCols = (int)lookupAction.NumberOfInputColumns + (int)lookupAction.NumberOfOutputColumns;
        tm.Commit();
      }

      // Order matters: columns must exist before rows are filled; Unmatched is added before
      // AddNewRow so the DefaultNew row is inserted ahead of it; Invertible comes last, giving
      // data rows, DefaultNew, Unmatched, Invertible.
      LoadColumns(colDescCol);
      LoadRows(table, colDescCol, nRows, nCols);
      AddUnmatchedRow(colDescCol);
      AddNewRow();       // Tell user can add a new row
      AddInvertibleRow(colDescCol);
      // Computed once, after every row exists, because the handlers were muted while loading.
      UpdateInvertibleEnabled();
      
      mbUpdating = false;
    }

    //******************************************************************************
    //*
    //*  Member:		Save
    //*
    //*  Synopsis:	This function saves a LookupTable object to a database
    //*				and the LookupAction object pointed to by the m_LookupActionId
    //*				member variable.
    //*				
    //*  Returns:		None.
    //*
    //*  Arguments:	
    //*				
    //******************************************************************************
    public bool Save()
    {
      return Save(null, null);
    }

    /// <summary>
    /// colOrder (LookupColumn items) and rowOrder (DataRow items) are put first; the remaining
    /// lookup columns and non-deleted rows follow in table order. Either may be null. This method
    /// returns true on every path that completes.
    /// </summary>
    public bool Save(ArrayList rowOrder, ArrayList colOrder)
    {
      ArrayList table = new ArrayList();
      LookupColumnDescriptorCollection colDescCol = new LookupColumnDescriptorCollection();

      SaveColumns(colDescCol, colOrder);
      // SaveRows also copies the Unmatched row's output values into the descriptors'
      // UnmatchedValue, so the descriptors written below carry those defaults.
      SaveRows(table, colDescCol, rowOrder);

      using (Transaction tm = mLookupActionId.Database.TransactionManager.StartTransaction())
      {
        BlockLookupAction lookupAction = (BlockLookupAction)tm.GetObject(mLookupActionId, OpenMode.ForWrite);
        lookupAction.SetLookupTable(table.ToArray(typeof(object)), colDescCol);
        tm.Commit();
      }

      return true;
    }

    /// <summary>
    /// A non-singleton range in any input column disables inversion for every column; without
    /// ranges each output column is judged on its own cells.
    /// </summary>
    private void UpdateInvertibleEnabled()
    {
      bool bRanges = HasRanges();
      foreach (LookupColumn lc in mLookupColumns)
        if (bRanges)
          lc.InvertibleEnabled = false;
        else
          UpdateInvertibleEnabled(lc);
    }

    private void UpdateInvertibleEnabled(LookupColumn lc)
    {
      if (lc.ColumnType == ColumnType.Lookup && lc.LookupColumnDescriptor.IsOutputColumn)
      {
        int nDataRows = GetDataRowCount();
        // A column can be inverted only when there is at least one data row, no duplicate cell in
        // that column and no empty cell. Input columns are left as they are by this overload.
        lc.InvertibleEnabled = nDataRows > 0 && !HasDuplicatesInLookupColumn(lc) && !HasNullsInLookupColumn(lc);
      }
    }

    private bool HasDuplicatesInLookupColumn(string sColName)
    {
      return HasDuplicatesInLookupColumn(GetColumn(sColName));
    }

    /// <summary>
    /// Flattens a one-column table by filtering SaveColumns on this column's name, so index 0
    /// passed to DuplicateCellsInLookupColumn is that column.
    /// </summary>
    private bool HasDuplicatesInLookupColumn(LookupColumn lc)
    {
      if (lc.ColumnType != ColumnType.Lookup || !lc.LookupColumnDescriptor.IsOutputColumn)
        return false;

      ArrayList table = new ArrayList();
      LookupColumnDescriptorCollection colDescCol = new LookupColumnDescriptorCollection();

      SaveColumns(colDescCol, null, lc.ColumnName);
      SaveRows(table, colDescCol, null);

      Array lastDup;
      return BlockLookupAction.DuplicateCellsInLookupColumn(table.ToArray(typeof(object)), colDescCol, 0, out lastDup);
    }

    /// <summary>
    /// Only input columns are flattened (SaveColumns with false selects nInputOrOutput 0), and the
    /// test runs over their data rows.
    /// </summary>
    private bool HasRanges()
    {
      // an invertible table can't have ranges in input cells
      if (GetColumnCount(false) < 1)
        return false;

      ArrayList table = new ArrayList();
      LookupColumnDescriptorCollection colDescCol = new LookupColumnDescriptorCollection();

      SaveColumns(colDescCol, false);
      SaveRows(table, colDescCol, null);

      Array lastRange;
      return BlockLookupAction.NonSingletonRangeInInputColumns(table.ToArray(typeof(object)), colDescCol, out lastRange);
    }

    private bool HasNullsInLookupColumn(string sColName)
    {
      return HasNullsInLookupColumn(GetColumn(sColName));
    }

    private bool HasNullsInLookupColumn(LookupColumn lc)
    {
      if (lc.ColumnType != ColumnType.Lookup || !lc.LookupColumnDescriptor.IsOutputColumn)
        return false;

      ArrayList table = new ArrayList();
      LookupColumnDescriptorCollection colDescCol = new LookupColumnDescriptorCollection();

      SaveColumns(colDescCol, null, lc.ColumnName);
      SaveRows(table, colDescCol, null);

      Array last;
      bool bNulls = BlockLookupAction.NullsInInputColumns(table.ToArray(typeof(object)), colDescCol, out last);
      if (bNulls)
        return bNulls;

      // The Unmatched row is not part of the flattened data, so a null or empty unmatched value in
      // this column also counts as a null.
      DataRow dr = GetRow(RowType.Unmatched);
      if (dr != null)
      {
        object obj = dr[lc.ColumnName];
        bNulls = Util.IsNull(obj) || ((string)obj).Length < 1;
      }

      return bNulls;
    }

    /// <summary>
    /// Checks run in this order, and the first failure is returned: at least one output column,
    /// then each input cell of each Data row, then nulls over all lookup columns, then duplicate
    /// rows over the inputs. failedObjs is null on success, holds a row and a column for cell
    /// errors, and holds two rows for duplicates.
    /// </summary>
    public ValidationError Validate(out ArrayList failedObjs)
    {
      failedObjs = null;
      if (GetOutputColumnCount() < 1)
        return ValidationError.NoLookupParameter;

      /*******************************************************
       * Cell Range Restrictions
       *******************************************************/
      ValidationError error = ValidationError.Success;
      foreach (DataRow dr in Rows)
      {
        if (dr.RowState == DataRowState.Deleted)
          continue;
        
        RowType rowType = (RowType)dr[ColumnName.RowType];
        if (rowType != RowType.Data)	// this excludes new, unmatched and invertible row from cell restrictions
          continue;

        foreach (LookupColumn lc in mLookupColumns)
        {
          // Only input lookup columns are checked here; output cells are covered later by the null
          // check.
          if (lc.ColumnType != ColumnType.Lookup || lc.LookupColumnDescriptor.IsOutputColumn)
            continue;

          object obj = dr[lc.ColumnName];
          // A null or DBNull input cell gives NullsInInputOrOutput; any other value must be a
          // string.
          if (obj != null && obj != System.DBNull.Value)
          {
            string sValue = (string)obj;
            DwgDataType tt = (DwgDataType)lc.LookupColumnDescriptor.PropertyType;
            if (tt == DwgDataType.DwgReal)
            {
              string sCanonical;
              // Real inputs are rejected when SystemRangeToCanonical, given the column's units,
              // leaves an empty or whitespace-only canonical string.
              RangeParser.SystemRangeToCanonical(
                (int)lc.LookupColumnDescriptor.PropertyUnits, 
                sValue, 
                out sCanonical);

              if (sCanonical.Trim().Length < 1)
                error = ValidationError.InvalidValueInInput;
            }
            else
            {
              try
              {
                // The conversions are done only to test the format and range. Types other than
                // Int16, Int32 and Real are not checked here.
                if (tt == DwgDataType.DwgInt16)
                {
                  short sVal = Convert.ToInt16(sValue);
                }
                else if (tt == DwgDataType.DwgInt32)
                {
                  System.Int32 lVal = Convert.ToInt32(sValue);
                }
              }
              catch (Exception e) when (e is FormatException || e is OverflowException)
              {
                // For example, "70000" in a DwgInt16 column overflows Int16 and "abc" fails to
                // parse; both give InvalidValueInInput, while other exception types propagate.
                error = ValidationError.InvalidValueInInput;
              }
            }
          }
          else
          {
            error = ValidationError.NullsInInputOrOutput;
          }

          // Stops at the first bad cell, in row order and then column order.
          if (error != ValidationError.Success)
          {
            failedObjs = new ArrayList();
            failedObjs.Add(dr);
            failedObjs.Add(lc);
            return error;
          }
        }
      }

      /*******************************************************
       * Null cells, duplicate rows
       *******************************************************/
      ArrayList table = new ArrayList();
      LookupColumnDescriptorCollection colDescCol = new LookupColumnDescriptorCollection();

      // All lookup columns in mLookupColumns order and all non-deleted Data rows in Rows order;
      // GetRowFromLookupIndex and GetColumnFromLookupIndex count the same way, so the returned
      // indexes map back to the right row and column.
      SaveColumns(colDescCol, null);
      SaveRows(table, colDescCol, null);

      Array indexes;
      bool bErrors = BlockLookupAction.NullsInInputColumns(table.ToArray(typeof(object)), colDescCol, out indexes);

      if (bErrors)
      {
        failedObjs = new ArrayList();
        // indexes holds a data-row index at position 0 and a lookup-column index at position 1.
        failedObjs.Add(GetRowFromLookupIndex((int)indexes.GetValue(0)));
        failedObjs.Add(GetColumnFromLookupIndex((int)indexes.GetValue(1)));
        error = ValidationError.NullsInInputOrOutput;
        return error;
      }

      // Here indexes comes back holding two data-row indexes, the pair of duplicate rows.
      bErrors = BlockLookupAction.DuplicateRowsOverInputColumns(
          table.ToArray(typeof(object)), colDescCol, ref indexes);

      if (bErrors)
      {
        failedObjs = new ArrayList();
        failedObjs.Add(GetRowFromLookupIndex((int)indexes.GetValue(0)));
        failedObjs.Add(GetRowFromLookupIndex((int)indexes.GetValue(1)));
        error = ValidationError.DuplicateRowsInInput;
      }

      return error;
    }

    public void AddColumns(LookupColumnCollection lookupColumns)
    {
      AddColumns(lookupColumns, false);
    }

    /// <summary>
    /// Lookup columns are added as string columns and skipped when a column of that name already
    /// exists (compared case-insensitively). Each column is added to Columns and mLookupColumns
    /// together, which keeps the two aligned index for index.
    /// </summary>
    private void AddColumns(LookupColumnCollection lookupColumns, bool bLoading)
    {
      DataColumn column;

      foreach (LookupColumn lc in lookupColumns)
      {
        // Create lookup data columns
        string sColumnName = lc.ColumnName;
        if (!ContainsColumn(sColumnName))
        {
          column = new DataColumn(sColumnName, typeof(string));
          column.ColumnMapping = MappingType.Hidden;
          Columns.Add(column);
          mLookupColumns.Add(lc);
        }
      }

      // If this is the first column added, create our internal columns too
      if (ContainsColumn(ColumnName.RowType) == false)
      {
        // RowType
        column = new DataColumn(ColumnName.RowType, typeof(int));
        // The internal columns are created once, on the first call, with matching LookupColumn
        // entries so that the index alignment DeleteColumn depends on still holds.
        Columns.Add(column);
        column.ColumnMapping = MappingType.Hidden;
        mLookupColumns.Add(new LookupColumn(ColumnName.RowType));
        // RowWeight
        column = new DataColumn(ColumnName.RowWeight, typeof(int));
        Columns.Add(column);
        column.ColumnMapping = MappingType.Hidden;
        mLookupColumns.Add(new LookupColumn(ColumnName.RowWeight));
      }

      DataRow dr = GetRow(RowType.Unmatched);
      if (dr != null)
      {
        // Only an existing Unmatched row gets the localized placeholder in the new output columns.
        // During Load that row does not exist yet, so this applies to columns added later.
        string sOutputUnmatched = LocalResources.GetString("OutputUnmatched");
        foreach (LookupColumn lc in lookupColumns)
          if (lc.LookupColumnDescriptor.IsOutputColumn && dr != null)
            dr[lc.ColumnName] = sOutputUnmatched;
      }

      // While loading there are no rows yet, so the invertibility update is left to Load.
      if (!bLoading)
        UpdateInvertibleEnabled();
    }

    public void DeleteColumn(string sColumnName)
    {
      // The same index is removed from mLookupColumns and Columns, which relies on the two staying
      // aligned.
      int nColumnIndex = GetColumnIndex(sColumnName);
      mLookupColumns.RemoveAt(nColumnIndex);
      Columns.RemoveAt(nColumnIndex);

      UpdateInvertibleEnabled();
    }

    /// <summary>
    /// Clears the column in every non-deleted row, the fixed DefaultNew, Unmatched and Invertible
    /// rows included.
    /// </summary>
    public void DeleteContents(string sColumnName)
    {
      foreach (DataRow dr in Rows)
      {
        if (dr.RowState != DataRowState.Deleted)
        {
          dr[sColumnName] = null;
        }
      }
    }

    /// <summary>
    /// DefaultNew, Unmatched and Invertible rows are passed over, so the fixed rows at the end of
    /// the table survive any selection.
    /// </summary>
    public void DeleteRows(ArrayList rows)
    {
      foreach (DataRow dr in rows)
      {
        if (!IsDefaultNewRow(dr) && !IsUnmatchedRow(dr) && !IsInvertibleRow(dr))
          dr.Delete();		// Deletes don't remove from the table
      }
    }

    /// <summary>
    /// Rebuilds the order with the moved rows placed just before drMoveTo and removed from their
    /// old places, renumbers the weights and sorts by weight. For example, rows A,B,C,D with D
    /// moved to B give A,D,B,C with weights 1 to 4. If drMoveTo is not among the non-deleted rows,
    /// the moved rows get no new weight.
    /// </summary>
    public void MoveRows(ArrayList rowsToMove, DataRow drMoveTo)
    {
      if (rowsToMove.Count < 1)
        return;

      // Build the order
      ArrayList outputOrder = new ArrayList();
      foreach (DataRow el in Rows)
      {
        if (el.RowState == DataRowState.Deleted)
          continue;

        if (el == drMoveTo)
          outputOrder.AddRange(rowsToMove);

        bool bFound = false;
        foreach (DataRow drMove in rowsToMove)
        {
          if (el == drMove)
          {
            bFound = true;
            break;
          }
        }
        if (!bFound)
          outputOrder.Add(el);
      }

      // Order is 1,2,3,4...
      int nWeight = 1;
      foreach (DataRow dr in outputOrder)
      {
        // Only Data and New rows are renumbered; the fixed rows keep their RowWeight constants.
        if (IsDataRow(dr) || IsNewRow(dr))
          dr[ColumnName.RowWeight] = nWeight++;
      }

      // Triggers the redraw
      Sort(ColumnName.RowWeight, true);
    }

    /// <summary>
    /// Clears every lookup cell of the given rows except in the Invertible row, then AcceptChanges
    /// commits each row so its edits no longer show as pending.
    /// </summary>
    public void DeleteContents(ArrayList rows)
    {
      foreach (DataRow dr in rows)
      {
        foreach (LookupColumn lc in mLookupColumns)
          if (lc.ColumnType == ColumnType.Lookup && !IsInvertibleRow(dr))
            dr[lc.ColumnName] = null;

        dr.AcceptChanges();
      }
    }

    /// <summary>
    /// Counts only non-deleted Data rows in Rows order, the same order SaveRows uses when rowOrder
    /// is null; it returns null when nIndex is past the last one.
    /// </summary>
    private DataRow GetRowFromLookupIndex(int nIndex)
    {
      int nCount = 0;
      foreach (DataRow dr in Rows)
      {
        if (dr.RowState == DataRowState.Deleted)
          continue;
        
        RowType rowType = (RowType)dr[ColumnName.RowType];
        if (rowType != RowType.Data)
          continue;

        if (nCount++ == nIndex)
          return dr;
      }
      return null;
    }

    /// <summary>
    /// Counts only Lookup columns in mLookupColumns order, matching SaveColumns with no order or
    /// filter.
    /// </summary>
    private LookupColumn GetColumnFromLookupIndex(int nIndex)
    {
      int nCount = 0;
      foreach (LookupColumn lc in mLookupColumns)
      {
        if (lc.ColumnType != ColumnType.Lookup)
          continue;
        if (nCount++ == nIndex)
          return lc;
      }
      return null;
    }

    // Remainder are utility functions

    public bool ContainsColumn(uint connectableId, string sConnectionName)
    {
      // The name is built by LookupColumn.FormatColumnName and matched case-insensitively by
      // GetColumnIndex.
      string sColumnName = LookupColumn.FormatColumnName(connectableId, sConnectionName);
      return GetColumnIndex(sColumnName) >= 0;
    }

    public bool ContainsColumn(string sColName)
    {
      return GetColumnIndex(sColName) >= 0;
    }

    /// <summary>
    /// These tests read the RowType column, so the row must belong to a table that already has its
    /// internal columns and a RowType value.
    /// </summary>
    static public bool IsDefaultNewRow(DataRow dr)
    {
      RowType rowType = (RowType)dr[ColumnName.RowType];
      return rowType == RowType.DefaultNew;
    }

    static public bool IsNewRow(DataRow dr)
    {
      RowType rowType = (RowType)dr[ColumnName.RowType];
      return rowType == RowType.New;
    }

    static public bool IsUnmatchedRow(DataRow dr)
    {
      RowType rowType = (RowType)dr[ColumnName.RowType];
      return rowType == RowType.Unmatched;
    }

    static public bool IsInvertibleRow(DataRow dr)
    {
      RowType rowType = (RowType)dr[ColumnName.RowType];
      return rowType == RowType.Invertible;
    }

    static public bool IsDataRow(DataRow dr)
    {
      RowType rowType = (RowType)dr[ColumnName.RowType];
      return rowType == RowType.Data;
    }

    //******************************************************************************
    //*
    //*  Member:		LoadColumns,  LoadRows()
    //*
    //*  Synopsis:	These functions load the data table into the class
    //*				
    //*  Returns:		None.
    //*
    //*  Arguments:	The LookupTable variable to load data into
    //*				
    //******************************************************************************
    private void LoadColumns(LookupColumnDescriptorCollection colDescCol)
    {
      // One LookupColumn per descriptor, in descriptor order, so the columns line up with the
      // stride of the flat array.
      LookupColumnCollection lookupColumns = new LookupColumnCollection();
      foreach (LookupColumnDescriptor el in colDescCol)
      {
        LookupColumn lc = new LookupColumn(el, mLookupActionId);
        lookupColumns.Add(lc);
      }
      AddColumns(lookupColumns, true);
    }

    private void LoadRows(
        Array table,
        LookupColumnDescriptorCollection colDescCol,
        int nRows, int nCols)
    {
      // Rows of signposts
      mnNextDataRowWeight = 1;
      // Loaded rows get weights 1 to nRows, which leaves mnNextDataRowWeight at nRows + 1 for
      // AddNewRow to use.
      for (int nRow = 0; nRow < nRows; nRow++)
      {
        DataRow dr = NewRow();
        for (int nCol = 0; nCol < nCols; nCol++)
        {
          LookupColumnDescriptor lcd = colDescCol[nCol];

          // Setup the data for the cell
          string sColName = LookupColumn.FormatColumnName(lcd);              
          // Row-major index: with nCols 3, row 2 column 1 reads element 2*3+1 = 7.
          string cell = (string)table.GetValue(nRow * nCols + nCol);

          string sValue;
          DwgDataType tt = (DwgDataType)lcd.PropertyType;
          sValue = cell;
          dr[sColName] = sValue;
        }

        dr[ColumnName.RowType] = RowType.Data;
        dr[ColumnName.RowWeight] = mnNextDataRowWeight++;
        this.Rows.Add(dr);
      }
    }

    private void SaveColumns(LookupColumnDescriptorCollection colDescCol)
    {
      SaveColumns(colDescCol, null, null, -1);
    }

    private void SaveColumns(LookupColumnDescriptorCollection colDescCol, ArrayList colOrder)
    {
      SaveColumns(colDescCol, colOrder, null, -1);
    }

    private void SaveColumns(LookupColumnDescriptorCollection colDescCol, ArrayList colOrder, string sColName)
    {
      SaveColumns(colDescCol, null, sColName, -1);
    }

    private void SaveColumns(LookupColumnDescriptorCollection colDescCol, bool bOutput)
    {
      SaveColumns(colDescCol, null, null, bOutput ? 1 : 0);
    }

    /// <summary>
    /// Descriptors from colOrder come first, filtered by name only. Then the Lookup columns of
    /// mLookupColumns follow, filtered by name and by nInputOrOutput (-1 both, 0 input, 1 output),
    /// and any descriptor already taken from colOrder is left out. For example, columns In1, In2,
    /// Out1 with colOrder [Out1] give Out1, In1, In2.
    /// </summary>
    private void SaveColumns(LookupColumnDescriptorCollection colDescCol, ArrayList colOrder, string sColName, int nInputOrOutput)
    {
      if (colOrder != null)
      {
        foreach (LookupColumn lc in colOrder)
        {
          // A null or empty sColName means no name filter.
          if (sColName != null && sColName != "" && sColName != lc.ColumnName)
            continue;

          colDescCol.Add(lc.LookupColumnDescriptor);
        }
      }

      foreach (LookupColumn lc in mLookupColumns)
      {
        if (lc.ColumnType != ColumnType.Lookup)
          continue;

        if (sColName != null && sColName != "" && sColName != lc.ColumnName)
          continue;

        int nIOType = lc.LookupColumnDescriptor.IsOutputColumn ? 1 : 0;
        if (nInputOrOutput >= 0 && nInputOrOutput != nIOType)
          continue;

        bool bFound = false;
        if (colOrder != null)
        {
          foreach (LookupColumnDescriptor el in colDescCol)
          {
            // Descriptors are matched by reference, so colOrder must carry the same descriptor
            // objects as mLookupColumns.
            if (el == lc.LookupColumnDescriptor)
            {
              bFound = true;
              break;
            }
          }
        }
        if (!bFound)
          colDescCol.Add(lc.LookupColumnDescriptor);
      }      
    }

    /// <summary>
    /// Rows in rowOrder come first, then every other non-deleted row in table order. Each Data row
    /// adds one string per descriptor in colDescCol order, so the array grows by colDescCol.Count
    /// entries per data row. The fixed rows add no cells.
    /// </summary>
    private void SaveRows(
        ArrayList array,
        LookupColumnDescriptorCollection colDescCol,
        ArrayList rowOrder)
    {
      // sort the rows
      ArrayList outputOrder = new ArrayList();
      if (rowOrder != null)
      {
        outputOrder.AddRange(rowOrder);
        foreach (DataRow el in Rows)
        {
          if (el.RowState == DataRowState.Deleted)
            continue;
          
          bool bFound = false;
          foreach (DataRow dr in outputOrder)
          {
            if (el == dr)
            {
              bFound = true;
              break;
            }
          }
          if (!bFound)
            outputOrder.Add(el);
        }
      }
      else
      {
        outputOrder.AddRange(Rows);
      }

      DataRow drUnmatched = null;
      DataRow drInvertible = null;
      int nInputColumnCount = colDescCol.Count;

      // copy the data to an easier to manage array object
      foreach (DataRow dr in outputOrder)
      {
        if (dr.RowState == DataRowState.Deleted)
          continue;
          
        RowType rowType = (RowType)dr[ColumnName.RowType];
        if (rowType == RowType.Data)
        {
          foreach (LookupColumnDescriptor el in colDescCol)
          {
            string sColName = LookupColumn.FormatColumnName(el);
            object obj = dr[sColName];
            string sVal = "";
            if (obj != null && obj != System.DBNull.Value)
              sVal = (string)obj;

            DwgDataType tt = (DwgDataType)el.PropertyType;
            array.Add(obj.ToString());
          }
        }
        else if (IsUnmatchedRow(dr))
          drUnmatched = dr;
        else if (IsInvertibleRow(dr))
          drInvertible = dr;
      }

      // copy the default values to the colmaps
      foreach (LookupColumnDescriptor lcd in colDescCol)
      {
        if (!lcd.IsOutputColumn)
          continue;

        string sColName = LookupColumn.FormatColumnName(lcd);

        // Without an Unmatched row the descriptors keep their existing UnmatchedValue; a null,
        // DBNull or non-string cell is saved as "".
        if (drUnmatched != null)
        {
          string sValue = "";
          object obj = drUnmatched[sColName];
          if (obj != null && obj != System.DBNull.Value)
          {
            string objAsString = obj as string;
            if (objAsString != null)
              sValue = objAsString;
          }

          lcd.UnmatchedValue = sValue;
        }
      }

      return;
    }

    private LookupColumn GetColumn(string sColName)
    {
      return (LookupColumn)mLookupColumns[GetColumnIndex(sColName)];
    }

    /// <summary>
    /// Returns the first case-insensitive match or -1. The index is valid for both mLookupColumns
    /// and Columns because they are kept aligned.
    /// </summary>
    private int GetColumnIndex(string sColName)
    {
      int nIndex = 0;
      foreach (LookupColumn lc in mLookupColumns)
      {
        if (string.Compare(sColName, lc.ColumnName, true) == 0)
          return nIndex;
        ++nIndex;
      }
      return -1;
    }

    /// <summary>
    /// Returns the first non-deleted row of the given type, or null. The column check avoids
    /// reading RowType from a table that has no columns yet.
    /// </summary>
    private DataRow GetRow(RowType rowType)
    {
      if (Columns.Count < 1)
        return null;

      foreach (DataRow dr in Rows)
      {
        if (dr.RowState == DataRowState.Deleted)
          continue;
        if ((RowType)dr[ColumnName.RowType] == rowType)
          return dr;
      }

      return null;
    }

    /// <summary>
    /// The index counts rows marked Deleted that come before the match, so it is a real Rows
    /// position that InsertAt can use.
    /// </summary>
    private int GetRowIndex(RowType rowType)
    {
      if (Columns.Count < 1)
        return -1;

      int nCount = Rows.Count;
      for (int i = 0; i < nCount; i++)
      {
        DataRow dr = Rows[i];
        if (dr.RowState == DataRowState.Deleted)
          continue;
        if ((RowType)dr[ColumnName.RowType] == rowType)
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Like the overload above, this gives a raw Rows position for the given row, or -1 when it is
    /// absent or marked Deleted.
    /// </summary>
    private int GetRowIndex(DataRow drToFind)
    {
      int nCount = Rows.Count;
      for (int i = 0; i < nCount; i++)
      {
        DataRow dr = Rows[i];
        if (dr.RowState == DataRowState.Deleted)
          continue;
        if (dr == drToFind)
          return i;
      }

      return -1;
    }

    //*****************************************************************************
    //*
    //*	Member:		Sort
    //*	Synopsis:	Sorts the LookupTable's rows based on the sSortColumns and 
    //*				bAscending.
    //*****************************************************************************
    public void Sort(string sSortColumn, bool bAscending)
    {
      try
      {
        // An empty column name or a table without columns leaves the order unchanged.
        if (sSortColumn.Length < 1 || Columns.Count < 1)
          return;
        
        // The copy keeps the rows marked Deleted. They are passed over here and when the values are
        // written back, so the rows list lines up with the remaining rows of Rows.
        LookupTable table = (LookupTable)Copy();        // if we don't work off a copy, we tie up the collection while we sort

        // Take advantage of the .NET sorting mechanism by putting it in an ArrayList
        mbUpdating = true;
        // Data and New rows are sorted, while all other rows are appended after them in their
        // current order, so the fixed rows stay at the end.
        ArrayList rows = new ArrayList();
        ArrayList weightedRows = new ArrayList();
        foreach (DataRow dr in table.Rows)
        {
          if (dr.RowState == DataRowState.Deleted)
            continue;
          RowType rowType = (RowType)dr[ColumnName.RowType];
          if (rowType == RowType.Data || rowType == RowType.New)
            rows.Add(dr);
          else
            weightedRows.Add(dr);
        }

        // Descending order is the ascending result reversed.
        RowComparer comparer = new RowComparer(this, sSortColumn);
        rows.Sort(comparer);
        if (!bAscending)
          rows.Reverse();

        // Put back the fixed row weights
        foreach (DataRow dr in weightedRows)
          rows.Add(dr);

        // Put back the table columns, which effectively rearranges the table
        mnNextDataRowWeight = 1;
        int nSorted = 0;
        // The table's own DataRow objects stay in place and receive the sorted values column by
        // column. Pairing the i-th non-deleted row here with the i-th entry of rows works because
        // the copy holds the same rows in the same order.
        for (int i = 0; i < Rows.Count; i++)
        {
          DataRow dr = Rows[i];
          if (dr.RowState == DataRowState.Deleted)
            continue;
          DataRow sortedRow = (DataRow)rows[nSorted++];
          foreach (DataColumn dc in Columns)
            dr[dc.ColumnName] = sortedRow[dc.ColumnName];

          // RowType has just been copied too, so the type tested is that of the row's new
          // contents; weights restart at 1 down the sorted order.
          if (IsDataRow(dr) || IsNewRow(dr))
            dr[ColumnName.RowWeight] = mnNextDataRowWeight++;
        }

        mbUpdating = false;
      }
      catch (Exception e)
      {
        // Reports the failure in debug builds and then rethrows the original exception to the
        // caller.
        Debug.Assert(false, e.Message);
        throw;
      }
    }

    //*	Synopsis:	Adds an unmatched row to the end of the table.
    //*****************************************************************************
    public DataRow AddUnmatchedRow(LookupColumnDescriptorCollection colDescCol)
    {
      // Output cells take each descriptor's UnmatchedValue and input cells stay empty; the row is
      // appended at the end of Rows.
      DataRow dr = NewRow();

      int nCols = colDescCol.Count;
      for (int nCol = 0; nCol < nCols; nCol++)
      {
        LookupColumnDescriptor lcd = colDescCol[nCol];
        if (lcd.IsOutputColumn)
        {
          string sColName = LookupColumn.FormatColumnName(lcd);
          dr[sColName] = lcd.UnmatchedValue;
        }
      }

      dr[ColumnName.RowType] = RowType.Unmatched;
      dr[ColumnName.RowWeight] = RowWeight.Unmatched;
      Rows.Add(dr);

      return dr;
    }
    
    //*	Synopsis:	Adds an invertible row to the end of the table.
    //*****************************************************************************
    public DataRow AddInvertibleRow(LookupColumnDescriptorCollection colDescCol)
    {
      // Only the type and weight are set; every lookup cell stays empty.
      DataRow dr = NewRow();

      dr[ColumnName.RowType] = RowType.Invertible;
      dr[ColumnName.RowWeight] = RowWeight.Invertible;
      Rows.Add(dr);

      return dr;
    }

    //*	Synopsis:	Adds an new row to the second to the final position in the table.
    //*****************************************************************************
    public DataRow AddNewRow()
    {
      // An existing DefaultNew placeholder is turned into a Data row with the next weight before a
      // fresh one is made. After loading 3 rows, the placeholder added by Load becomes weight 4 on
      // the next call.
      DataRow dr = GetRow(RowType.DefaultNew);
      if (dr != null)
      {
        dr[ColumnName.RowType] = RowType.Data;
        dr[ColumnName.RowWeight] = mnNextDataRowWeight++;
      }

      dr = NewRow();      
      dr[ColumnName.RowType] = RowType.DefaultNew;
      dr[ColumnName.RowWeight] = RowWeight.DefaultNew;
      
      // insert before "Unmatched"
      int nIndex = GetRowIndex(RowType.Unmatched);
      // Inserting before Unmatched keeps the order data rows, DefaultNew, Unmatched; without an
      // Unmatched row the placeholder is appended.
      if (nIndex >= 0)
        this.Rows.InsertAt(dr, nIndex);
      else
        this.Rows.Add(dr);
      
      UpdateInvertibleEnabled();

      return dr;
    }

    //*	Synopsis:	Adds a new row to the right of the current row
    //*****************************************************************************
    public DataRow InsertNewRow(DataRow drInsertAt)
    {
      // The New row is inserted at drInsertAt's position, so it comes before that row. When
      // drInsertAt is not found the method returns null and the row is not added.
      DataRow dr = NewRow();      
      dr[ColumnName.RowType] = RowType.New;

      int nIndex = GetRowIndex(drInsertAt);
      if (nIndex < 0)
        return null;
      
      Rows.InsertAt(dr, nIndex);
      OrderRowWeights();
      UpdateInvertibleEnabled();

      return dr;
    }

    /// <summary>
    /// Renumbers non-deleted Data and New rows 1, 2, 3 in current Rows order and leaves
    /// mnNextDataRowWeight one past the last weight.
    /// </summary>
    private void OrderRowWeights()
    {
      mnNextDataRowWeight = 1;
      foreach (DataRow dr in Rows)
        if (dr.RowState != DataRowState.Deleted && (IsDataRow(dr) || IsNewRow(dr)))
          dr[ColumnName.RowWeight] = mnNextDataRowWeight++;
    }

    private void LookupTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
    {
      if (mbUpdating)
        return;
      // Edits to the Invertible row do not change whether a column can be inverted, so they are
      // ignored here.
      if (IsInvertibleRow(e.Row))
        return;
      UpdateInvertibleEnabled();
    }

    private void LookupTable_RowDeleted(object sender, DataRowChangeEventArgs e)
    {
      if (mbUpdating)
        return;
      UpdateInvertibleEnabled();
    }
    
    #region Instance Data
    /// <summary>
    /// Object id of the BlockLookupAction read by Load and written by Save.
    /// </summary>
    private ObjectId mLookupActionId;
    /// <summary>
    /// Parallel to Columns: the same index names the same column in both, internal columns
    /// included.
    /// </summary>
    private LookupColumnCollection mLookupColumns;
    /// <summary>
    /// While true, the change handlers skip recomputing InvertibleEnabled.
    /// </summary>
    bool mbUpdating;
    /// <summary>
    /// Next weight to give a Data or New row; reset by LoadRows, Sort and OrderRowWeights.
    /// </summary>
    int mnNextDataRowWeight;
    #endregion
  }
}
