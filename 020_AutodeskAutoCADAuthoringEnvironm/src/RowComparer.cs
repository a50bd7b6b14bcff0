/*
 * Orders two DataRows by one named column for sorting the lookup table. Nulls come first. Lookup
 * columns compare string values, parsing them as doubles when the property is real. Fixed columns
 * without a descriptor compare by the DataColumn's int or string type. Mixed or unsupported values
 * compare as equal rather than throwing.
 */
using System;
using System.Collections;
using System.Data;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
internal class RowComparer : IComparer
{
    public RowComparer(LookupTable dt, string sSortColumn)
    {
        mLookupTable = dt;				
        msSortColumn = sSortColumn;
    }

    public int Compare(Object x, Object y)
    {
        try
        {
            DataRow d1 = (DataRow)x;
            DataRow d2 = (DataRow)y;
            object o1 = d1[msSortColumn];
            object o2 = d2[msSortColumn];
            // Two nulls are equal, and a null sorts before any non-null value.
            if (Util.IsNull(o1) && Util.IsNull(o2)) 
	    {
		    return 0;
	    }
            if (Util.IsNull(o1)) 
	    {
		    return -1;
	    }
            if (Util.IsNull(o2)) 
	    {
		    return 1;
	    }

            // The string indexer throws ArgumentException if the sort column is not a lookup
            // column of this table.
            LookupColumn col = mLookupTable.LookupColumns[msSortColumn];
            if(col.LookupColumnDescriptor != null)
            {
                Autodesk.AutoCAD.Internal.Constants.DwgDataType propType = (Autodesk.AutoCAD.Internal.Constants.DwgDataType)col.LookupColumnDescriptor.PropertyType;

                string s1 = o1 as string;
                string s2 = o2 as string;
                // A non-string value on either side makes the rows compare as equal.
                if (s1 == null ||
                    s2 == null)
                {
                    return 0;
                }
                else
                {
                    if (propType == Autodesk.AutoCAD.Internal.Constants.DwgDataType.DwgReal)
                    {
                        // An empty string is compared as text, so it sorts before any non-empty
                        // value.
                        if (s1.Length < 1 ||
                            s2.Length < 1)
                        {
                            return s1.CompareTo(s2);
                        }
                        try
                        {
                            // Numeric comparison puts "2.5" before "10", whereas string comparison
                            // would put "10" first. The parse uses the current culture, and
                            // unparsable text makes the pair equal.
                            double d11 = Convert.ToDouble(s1);
                            double d21 = Convert.ToDouble(s2);

                            return (d11 < d21) ? -1 : ((d11 > d21) ? 1 : 0);
                        }
                        catch (FormatException)
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return s1.CompareTo(s2);
                    }

                }
            }
            else // hard coded column handling, for example "__rowtype"
            {
                // Uses the table's own column type, since fixed columns have no descriptor; types
                // other than int and string compare as equal.
                DataColumn dc = mLookupTable.Columns[msSortColumn];
                
                if (dc.DataType == typeof(System.Int32))
                {
                    int n1 = (int)o1;
                    int n2 = (int)o2;

                    return (n1 < n2) ? -1 : ((n1 > n2) ? 1 : 0);
                }
                else if (dc.DataType == typeof(System.String))
                {
                    string s1 = o1 as string;
                    string s2 = o2 as string;
                    return s1.CompareTo(s2);
                }
                else
                {
                    // don't have a routine to handle it
                    return 0;
                }
            }
        }
        catch(Exception)
        {
            // Rethrows with the original stack trace, so cast and lookup failures reach the
            // sorting caller.
            throw;
        }

    }

    private LookupTable mLookupTable;
    private string msSortColumn;
}
}
