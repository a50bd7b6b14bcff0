/*
 * Describes one column of a lookup table, either a private fixed column known only by name or a
 * lookup column built from a LookupColumnDescriptor. For lookup columns, Initialize opens the
 * lookup action and its owning evaluation graph in a transaction, finds the block parameter node
 * and the property whose connection name matches, and fills a Constraint with value/label pairs
 * for input columns that have a value set. CanEdit and ValueToDisplayValue ask LookupTable about
 * the row's state before looking at the cell value. ValueToDisplayValue and DisplayValueToValue
 * convert between stored strings and shown text, using constraint labels or RangeParser for
 * real-typed units.
 */
using System;
using System.Data;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
internal class LookupColumn
{
    // table column name is made of the connect able id as a string + "." + connection name
    internal static string FormatColumnName(Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor colDesc)
    {
        // Uses only the descriptor's connectable id and connection name, so two descriptors that
        // agree on both map to the same column name.
        return FormatColumnName(colDesc.ConnectableId, colDesc.ConnectionName);
    }

    internal static string FormatColumnName(uint connectableId, string sConnectionName)
    {
        // For example, id 7 with connection "Distance" gives "7.Distance"; ColumnName and the
        // collection's string indexer rely on this exact format.
        return string.Format("{0}.{1}", connectableId.ToString(), sConnectionName);
    }

    // display name is the propertyname.  If the property name not available 
    // use the connection name
    internal static string FormatColumnDisplayName(Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor desc)
    {
        string sDisplayName = desc.PropertyName;
        // An empty property name falls back to the connection name, so the header is never left
        // blank when a connection name exists.
        if (sDisplayName.Length < 1)
        {
            sDisplayName = desc.ConnectionName;
        }
        return sDisplayName;
    }

    // ctor for the "Parameter name/Description" column
    public LookupColumn(string sColName)
    {
        msParameterName = "";
        msColumnName = sColName;
        // With no descriptor and no constraint, CanEdit returns false for this column,
        // HasConstraint is false, and both ColumnName and ColumnDisplayName return sColName.
        mnColumnType = ColumnType.Private;
        mbVisible = false;
        mbInvertibleEnabled = true;
    }

    // ctor for a lookup column (not for the local copy)
    public LookupColumn(Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor colDesc, Autodesk.AutoCAD.DatabaseServices.ObjectId lookupActionId)
    {
        // All fields, including the constraint list, are filled by Initialize from the stored
        // descriptor.
        Initialize(colDesc, lookupActionId);
    }

    /// <summary>
    /// The descriptor starts with IsInvertible false (read only), while Initialize sets
    /// InvertibleEnabled to true.
    /// </summary>
    internal LookupColumn(uint connectableId, Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor propDesc, bool bOutput, Autodesk.AutoCAD.DatabaseServices.ObjectId lookupActionId)
    {
        // Copies the property's connection name, type and units into a new descriptor so
        // Initialize treats it like a stored column.
        Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor colDesc = new Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor();
        colDesc.ConnectableId = connectableId;
        colDesc.ConnectionName = propDesc.ConnectionName;
        colDesc.PropertyType = propDesc.PropertyType;
        colDesc.PropertyUnits = propDesc.UnitsType;
        colDesc.IsInvertible = false;
        colDesc.IsOutputColumn = bOutput;
        Initialize(colDesc, lookupActionId);
    }

    private void Initialize(Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor colDesc, Autodesk.AutoCAD.DatabaseServices.ObjectId lookupActionId)
    {
        // Defaults are set before the database is touched, so a failure below leaves a descriptor,
        // an empty constraint and an empty parameter name, which the catch then marks Invalid.
        msParameterName = "";
        mColumnDesc = colDesc;
        msColumnName = FormatColumnName(colDesc.ConnectableId, colDesc.ConnectionName);
        mnColumnType = ColumnType.Lookup;
        mbVisible = true;
        mbInvertibleEnabled = true; // by default
        mConstraint = new Constraint();

        try
        {
            // The lookup action is opened only to reach its owner, which is read as the evaluation
            // graph; the node for the column's connectable id comes from that graph and is
            // disposed when its using block ends.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = lookupActionId.Database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.Internal.DatabaseServices.BlockLookupAction lookupAction = (Autodesk.AutoCAD.Internal.DatabaseServices.BlockLookupAction)tr.GetObject(lookupActionId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                Autodesk.AutoCAD.Internal.DatabaseServices.EvalGraph evalGraph = (Autodesk.AutoCAD.Internal.DatabaseServices.EvalGraph)tr.GetObject(lookupAction.OwnerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                using (Autodesk.AutoCAD.DatabaseServices.DBObject node = evalGraph.GetNode(colDesc.ConnectableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, tr))
                {
                    // A node that is not a BlockParameter leaves the parameter name empty and no
                    // property descriptor, so ColumnDisplayName falls back to the formatted column
                    // name.
                    Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameter block = node as Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameter;
                    if (block != null)
                    {
                        msParameterName = block.Name;
                        Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptorCollection list = block.PropertyDescription;
                        foreach (Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor desc in list)
                        {
                            // Each property's connection name is asked of the parameter and
                            // compared with the descriptor's; the first match is kept and the
                            // search stops.
                            string sPropConnName = block.GetPropertyConnectionName(desc.PropertyName);
                            if (colDesc.ConnectionName == sPropConnName)
                            {
                                mPropertyDesc = desc;
                                break;
                            }
                        }

                        // constraint only applies to input colums
                        if (mPropertyDesc != null)
                        {
                            // Output columns and properties without a value set keep an empty
                            // Constraint, so HasConstraint is false for them.
                            if (!mColumnDesc.IsOutputColumn && mPropertyDesc.HasValueSet)
                            {
                                Autodesk.AutoCAD.Internal.DatabaseServices.BlockFlipParameter flipParam = block as Autodesk.AutoCAD.Internal.DatabaseServices.BlockFlipParameter;
                                string sDisplayValue;

                                // change to InvariantCulture so we get the value with the "."
                                // conversion routines can get a bad return value with your locale.
                                System.Globalization.CultureInfo saveCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                                foreach (object val in mPropertyDesc.ValueSetValues)
                                {
                                    // Since the culture is invariant here, a real value of 2.5 is
                                    // stored as "2.5" whatever the user's locale, which matches
                                    // the parsing in ValueToDisplayValue.
                                    string sValue = val.ToString();
                                    if (flipParam != null)
                                    {
                                        // Flip parameter values are unboxed as short. A value of 1
                                        // gets the flipped-state label and any other value the
                                        // base-state label, so values 0 and 1 give two entries
                                        // labelled base and flipped.
                                        short nControl = (short)val;
                                        if(nControl == 1)
                                        {
                                            sDisplayValue = flipParam.FlippedStateLabel;
                                        }
                                        else
                                        {
                                            sDisplayValue = flipParam.BaseStateLabel;
                                        }
                                        mConstraint.List.Add(new ConstraintValue(sValue, sDisplayValue));
                                    }
                                    else
                                    {
                                        // unit type convertions (if necessary)
                                        if ((Autodesk.AutoCAD.Internal.Constants.DwgDataType)LookupColumnDescriptor.PropertyType == Autodesk.AutoCAD.Internal.Constants.DwgDataType.DwgReal)
                                        {
                                            // For real properties only the shown text is converted
                                            // from canonical to the user's unit format; the stored
                                            // value stays the canonical string.
                                            Autodesk.AutoCAD.AuthoringEnvironment.RangeParser.CanonicalToSystemRange((int)LookupColumnDescriptor.PropertyUnits, sValue, out sDisplayValue);
                                        }
                                        else
                                        {
                                            sDisplayValue = sValue;
                                        }
                                        mConstraint.List.Add(new ConstraintValue(sValue, sDisplayValue));
                                    }
                                }
                                // Restores the caller's culture once all value-set entries have
                                // been added.
                                System.Threading.Thread.CurrentThread.CurrentCulture = saveCultureInfo;
                            }
                        }
                    }
                }
                // Commits even though every object was opened for read.
                tr.Commit();
            }
        }
        catch(Autodesk.AutoCAD.Runtime.Exception)
        {
            // Any AutoCAD runtime exception makes the column Invalid and hidden, while fields
            // already set, such as the descriptor and name, are kept.
            mnColumnType = ColumnType.Invalid;
            mbVisible = false;
        }
    }

    /// <summary>
    /// Recomputed from the descriptor on each call, so replacing the descriptor through its setter
    /// also changes the name; a private column returns the name it was built with.
    /// </summary>
    public string ColumnName
    {
	    get 
	    { 
		    if (mColumnDesc == null)
			    return msColumnName;
		    else
			    return LookupColumn.FormatColumnName(mColumnDesc.ConnectableId, mColumnDesc.ConnectionName);
	    }
    }

    /// <summary>
    /// Without a matched property descriptor this returns the stored column name, which for a
    /// lookup column is the "id.connection" form.
    /// </summary>
    public string ColumnDisplayName
    {
	    get
        {
		    if (mPropertyDesc == null)
			    return msColumnName;
		    else
			    return FormatColumnDisplayName(mPropertyDesc);
	    }
    }

    public bool Visible { get { return mbVisible; } }

    public Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor LookupColumnDescriptor
    { 
        get
        {
            return mColumnDesc;
        }
        set
        {
            mColumnDesc = value;
        }
    }

    public Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor BlockParameterPropertyDescriptor
    { 
        get
        {
            return mPropertyDesc;
        }
    }

    public ColumnType ColumnType { get { return mnColumnType; } set { mnColumnType=value; } }
    public bool InvertibleEnabled
    {
        get
        {
            return mbInvertibleEnabled;
        }

        // The stored choice in the descriptor stays; a column that cannot be inverted is forced to
        // read only. A column without a descriptor keeps only the local flag.
        set
        {
            mbInvertibleEnabled = value;
            if (mColumnDesc != null)
            {
                // The &= can only clear the descriptor flag: with IsInvertible true, setting false
                // clears it, and setting true afterwards leaves it false.
                mColumnDesc.IsInvertible &= mbInvertibleEnabled;
            }
        }
    }

    /// <summary>
    /// True only for a lookup column whose value-set list has at least one entry.
    /// </summary>
    public bool HasConstraint { get { return (mConstraint != null && mConstraint.ConstraintType != Constraint.Type.None); } }
    public Constraint Constraint { get { return mConstraint; } }

    public bool CanEdit(DataRow dr)
    {
        // this is a hard coded column (not from an action) in which case it can never been edited
	    if (mColumnDesc == null)
	    {
		    return false;
	    }

        // Output cells on an invertible row are editable only while InvertibleEnabled is true.
        if (mColumnDesc.IsOutputColumn && LookupTable.IsInvertibleRow(dr) && !InvertibleEnabled)
        {
            return false;
        }

	    // Input cells are locked on unmatched and invertible rows. Every other case falls through
	    // to true, for example an output cell on an unmatched row stays editable.
	    if (!mColumnDesc.IsOutputColumn) // input column
	    {
		    if(LookupTable.IsUnmatchedRow(dr) || LookupTable.IsInvertibleRow(dr))
		    {
		        return false;
		    }
	    }

        return true;
    }

    // convert a value from it's native type (based on the column
    // id and constraint list).
    public object ValueToDisplayValue(object obj, DataRow dr)
    {
        // Row state takes priority over the cell value: an input cell on an unmatched row shows
        // the "InputUnmatched" resource text whatever it holds.
        if (mColumnDesc != null && !mColumnDesc.IsOutputColumn && LookupTable.IsUnmatchedRow(dr))
        {
            obj = LocalResources.GetString("InputUnmatched");
        }
        else if (mColumnDesc != null && mColumnDesc.IsOutputColumn && LookupTable.IsInvertibleRow(dr))
        {
            // This follows the descriptor's own IsInvertible flag, not InvertibleEnabled, so the
            // text reflects what is stored.
            if (mColumnDesc.IsInvertible)
            {
                obj = LocalResources.GetString("OutputInvertible");
            }
            else
            {
                obj = LocalResources.GetString("OutputNotInvertible");
            }
        }
        else
        {
            if (obj != null && obj != System.DBNull.Value)
            {
                // The first list entry that matches the value supplies the returned label. Real
                // columns compare numerically with FuzzEqual after parsing both strings in
                // invariant culture, and other columns compare with Equals.
                if (HasConstraint && mConstraint.HasList)
                {
                    // change to InvariantCulture so we get the value with the "."
                    // conversion routines can get a bad return value with your locale.
                    System.Globalization.CultureInfo saveCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                    foreach (ConstraintValue cv in mConstraint.List)
                    {
                        Autodesk.AutoCAD.Internal.Constants.DwgDataType propType = (Autodesk.AutoCAD.Internal.Constants.DwgDataType)mColumnDesc.PropertyType;
                        if (propType == Autodesk.AutoCAD.Internal.Constants.DwgDataType.DwgReal)
                        {
                            // have to convert the two strings before comparing
                            string sStr1 = (string)obj;
                            if (sStr1.Length > 0)
                            {
                                double d1 = System.Convert.ToDouble(sStr1);
                                double d2 = System.Convert.ToDouble(cv.Value);
                                if (Util.FuzzEqual(d1, d2))
                                {
                                    // The culture is restored on this early return as well as
                                    // after the loop, so both exits leave the thread's culture as
                                    // it was.
                                    System.Threading.Thread.CurrentThread.CurrentCulture = saveCultureInfo;
                                    return cv.DisplayName;
                                }
                            }
                        }
                        else
                        {
                            if (obj.Equals(cv.Value))
                            {
                                System.Threading.Thread.CurrentThread.CurrentCulture = saveCultureInfo;
                                return cv.DisplayName;
                            }
                        }
                    }
                    // set culture back to default
                    System.Threading.Thread.CurrentThread.CurrentCulture = saveCultureInfo;
                }
                // When no label matched, a real value is converted from canonical to the user's
                // unit format; other types, and private columns, are returned unchanged.
                if (mColumnDesc != null)
                {
                    Autodesk.AutoCAD.Internal.Constants.DwgDataType propType = (Autodesk.AutoCAD.Internal.Constants.DwgDataType)mColumnDesc.PropertyType;
                    if (propType == Autodesk.AutoCAD.Internal.Constants.DwgDataType.DwgReal)
                    {
                        string str;
                        RangeParser.CanonicalToSystemRange((int)mColumnDesc.PropertyUnits,
                                                            (string)obj,
                                                            out str);
                        obj = str;
                    }
                }
            }
        }
        return obj;
    }

    // converts a value from the cell to one of the recognizable DWG
    // data types based on the column id and constraint list.
    public object DisplayValueToValue(object displayVal)
    {
        // Null and DBNull pass through unchanged, so an empty cell stays empty in both directions.
        if (displayVal == null || displayVal == System.DBNull.Value)
        {
            return displayVal;
        }
        // All data is stored as string at this point until it is saved into the dwg
        // so the string type is safe.
        string str = (string)displayVal;
        object ret = null;

        // The real-type check comes before the constraint check, so text in a real column is
        // parsed by SystemRangeToCanonical and never matched against the labels.
        if ((Autodesk.AutoCAD.Internal.Constants.DwgDataType)LookupColumnDescriptor.PropertyType == Autodesk.AutoCAD.Internal.Constants.DwgDataType.DwgReal)
        {
            string valStr;
            RangeParser.SystemRangeToCanonical((int)LookupColumnDescriptor.PropertyUnits,
                                                                str,
                                                                out valStr);
            // If the conversion yields only whitespace, null is returned.
            if (valStr.Trim().Length > 0)
            {
                ret = valStr;
            }
        }
        else if (HasConstraint && mConstraint.HasList)
        {
            // The loop does not stop at a match, so with duplicate labels the last entry's value
            // wins; text matching no label yields null.
            foreach (ConstraintValue cv in mConstraint.List)
            {
                if (cv.DisplayName == str)
                {
                    ret = cv.Value;
                }
            }
        }
        else
        {
            ret = str;
        }
        return ret;
    }

    private Autodesk.AutoCAD.Internal.DatabaseServices.LookupColumnDescriptor mColumnDesc;
    /// <summary>
    /// Null for private columns and whenever no property of the node matched the descriptor's
    /// connection name.
    /// </summary>
    private Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor mPropertyDesc;
    private string msParameterName;
    private string msColumnName;
    private ColumnType mnColumnType;
    private bool mbVisible;
    private bool mbInvertibleEnabled;
    /// <summary>
    /// Null for private columns; for lookup columns it is an empty Constraint unless an input
    /// property has a value set.
    /// </summary>
    private Constraint mConstraint;
}
}
