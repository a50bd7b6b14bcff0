// Stand-in for the host CAD program's AttributeCollection (the attribute ids of an insert): not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class AttributeCollection : IEnumerable
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public int Count => ids.Count;
        public ObjectId this[int index] => ids[index];
        public IEnumerator GetEnumerator() => ids.GetEnumerator();
    
        public ObjectId AppendAttribute(AttributeReference attribute) { ids.Add(attribute.ObjectId); return attribute.ObjectId; }

        internal void Add(ObjectId id) => ids.Add(id);
    }
}
