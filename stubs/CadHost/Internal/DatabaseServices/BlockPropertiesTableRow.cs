// Stand-in for the host CAD program's row of a block properties table: not the real host. One value
// (ResultBuffer) per column.
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.Constants;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockPropertiesTableRow
    {
        private readonly BlockPropertiesTable table;
        internal readonly List<ResultBuffer> Cells = new List<ResultBuffer>();

        internal BlockPropertiesTableRow(BlockPropertiesTable table)
        {
            this.table = table;
            for (int i = 0; i < table.Columns.Count; i++) Cells.Add(new ResultBuffer());
        }

        public ResultBuffer this[int column]
        {
            get => Cells[column];
            set { table.AssertWriteEnabled(); Cells[column] = value ?? new ResultBuffer(); }
        }

        public ResultBuffer this[BlockPropertiesTableColumn column]
        {
            get => this[table.Columns.GetIndex(column)];
            set => this[table.Columns.GetIndex(column)] = value;
        }

        /// <summary>A value as the ResultBuffer of a parameter of the given data type.</summary>
        internal static ResultBuffer ToBuffer(DwgDataType type, object value)
        {
            if (value == null || value as string == "") return new ResultBuffer();
            switch (type)
            {
                case DwgDataType.DwgReal: return new ResultBuffer(new TypedValue((int)DxfCode.Real, System.Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                case DwgDataType.DwgInt16: return new ResultBuffer(new TypedValue((int)DxfCode.Int16, System.Convert.ToInt16(value, CultureInfo.InvariantCulture)));
                case DwgDataType.DwgInt32: return new ResultBuffer(new TypedValue((int)DxfCode.Int32, System.Convert.ToInt32(value, CultureInfo.InvariantCulture)));
                default: return new ResultBuffer(new TypedValue((int)DxfCode.Text, System.Convert.ToString(value, CultureInfo.InvariantCulture)));
            }
        }
    }
}
