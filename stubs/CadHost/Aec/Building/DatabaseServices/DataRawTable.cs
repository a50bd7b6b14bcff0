// Stand-in for the building-systems layer's catalog part table: not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    /// <summary>
    /// Looks up a part's fields by context and index; a missing field gives an empty source or a
    /// null list.
    /// </summary>
    public class DataRawTable
    {
        internal DataRawTable(DataPartLookup part) { Part = part; }

        internal DataPartLookup Part { get; }

        public DataField FindDataFieldByContextAndIndex(Context context, int index) =>
            Part.Fields.Find(f => f.Context == context && f.Index == index);

        /// <summary>The field's source, DataSourceEmpty (kNil) when the table has no such field.</summary>
        public DataSource FindDataSourceByContextAndIndex(Context context, int index) =>
            FindDataFieldByContextAndIndex(context, index)?.RawDataSource ?? DataSource.DataSourceEmpty;

        public DataSource FindDataSourceByContextAndIndex(uint context, uint index) =>
            FindDataSourceByContextAndIndex((Context)context, (int)index);

        public DataList FindConstListByContextAndIndex(Context context, int index)
        {
            var field = FindDataFieldByContextAndIndex(context, index);
            if (field == null || !Part.Lists.TryGetValue(field, out var values)) return null;
            return new DataList(new DataFieldCollection(values.ConvertAll(v => new DataField(context, index, DataSource.Text, v))));
        }
    }
}
