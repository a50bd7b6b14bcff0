// Stand-in for the building-systems layer's catalog field list: not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataFieldCollection
    {
        private readonly List<DataField> items;

        internal DataFieldCollection(List<DataField> items) { this.items = items; }

        public int Count => items.Count;
        public DataField this[int index] => items[index];
    }
}
