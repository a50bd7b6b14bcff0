/*
 * Holds the settings for one grid column: its name, default value, value type, read-only flag and
 * the longest text an edit may take. That length is never stored below zero.
 */
namespace ConDataGrid
{
    using System;

    /// <summary>
    /// As a struct, a default instance has a null name and default value, an edit length of 0,
    /// read-only false and the zero value of ColumnValueType. Copies of it are independent.
    /// </summary>
    public struct ColumnInfo
    {
        private string columnName;
        private string defaultVaue;
        private int maxEditLength;
        private ColumnValueType valueType;
        private bool readOnly;
        public ColumnInfo(string columnName, string defaultValue, int maxEditLength, ColumnValueType valueType, bool readOnly)
        {
            this.columnName = columnName;
            this.defaultVaue = defaultValue;
            this.valueType = valueType;
            // Negative lengths are clamped to 0, the same rule the MaxEditLength setter applies;
            // for example -5 is stored as 0 and 12 stays 12.
            this.maxEditLength = (maxEditLength >= 0) ? maxEditLength : 0;
            this.readOnly = readOnly;
        }

        public string ColumnName
        {
            get => 
                this.columnName;
            set
            {
                this.columnName = value;
            }
        }
        public string DefaultValue
        {
            get => 
                this.defaultVaue;
            set
            {
                this.defaultVaue = value;
            }
        }
        public int MaxEditLength
        {
            get => 
                this.maxEditLength;
            set
            {
                this.maxEditLength = (value >= 0) ? value : 0;
            }
        }
        public ColumnValueType ValueType
        {
            get => 
                this.valueType;
            set
            {
                this.valueType = value;
            }
        }
        public bool ReadOnly
        {
            get => 
                this.readOnly;
            set
            {
                this.readOnly = value;
            }
        }
    }
}
