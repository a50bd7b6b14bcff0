// Stand-in for the building-systems layer's part table records: not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataRecordCollection
    {
        private readonly List<DataRecord> items = new List<DataRecord>();

        public int Count => items.Count;
        public DataRecord this[int index] => items[index];
        internal void Add(DataRecord record) => items.Add(record);
    }
}
