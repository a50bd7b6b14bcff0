/*
 * Names the kinds of value a grid column can hold.
 */
using System;

namespace ConDataGrid
{
    public enum ColumnValueType
    {
        Text,
        Numeric,
        DateTime,
        Binary
    }
}
