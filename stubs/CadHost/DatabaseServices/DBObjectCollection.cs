// Stand-in for the host CAD program's DBObjectCollection: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBObjectCollection : Runtime.DisposableWrapper, IEnumerable
    {
        private readonly List<DBObject> items = new List<DBObject>();

        public DBObject this[int index] => items[index];
        public int Count => items.Count;
        public int Add(DBObject value) { items.Add(value); return items.Count - 1; }
        public void Remove(DBObject value) => items.Remove(value);
        public bool Contains(DBObject value) => items.Contains(value);
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.ToArray().GetEnumerator();
    }
}
