// Stand-in for the host CAD program's ObjectIdCollection: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ObjectIdCollection : Runtime.DisposableWrapper, IList
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] values) { ids.AddRange(values); }

        public ObjectId this[int index] { get => ids[index]; set => ids[index] = value; }
        public int Count => ids.Count;
        public int Add(ObjectId value) { ids.Add(value); return ids.Count - 1; }
        public void Remove(ObjectId value) => ids.Remove(value);
        public bool Contains(ObjectId value) => ids.Contains(value);
        public int IndexOf(ObjectId value) => ids.IndexOf(value);
        public void Insert(int index, ObjectId value) => ids.Insert(index, value);
        public void RemoveAt(int index) => ids.RemoveAt(index);
        public void Clear() => ids.Clear();
        public void CopyTo(ObjectId[] array, int index) => ids.CopyTo(array, index);
        public IEnumerator GetEnumerator() => ids.GetEnumerator();

        object IList.this[int index] { get => ids[index]; set => ids[index] = (ObjectId)value; }
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        int IList.Add(object value) => Add((ObjectId)value);
        bool IList.Contains(object value) => value is ObjectId o && Contains(o);
        int IList.IndexOf(object value) => value is ObjectId o ? IndexOf(o) : -1;
        void IList.Insert(int index, object value) => Insert(index, (ObjectId)value);
        void IList.Remove(object value) { if (value is ObjectId o) Remove(o); }
        void ICollection.CopyTo(System.Array array, int index) => ((ICollection)ids).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => ids;
    }
}
