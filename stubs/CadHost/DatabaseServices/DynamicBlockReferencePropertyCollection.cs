// Stand-in for the host CAD program's dynamic properties of a block reference: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DynamicBlockReferencePropertyCollection : IEnumerable
    {
        private readonly List<DynamicBlockReferenceProperty> items = new List<DynamicBlockReferenceProperty>();

        internal DynamicBlockReferencePropertyCollection(BlockReference owner, int count)
        {
            for (int i = 0; i < count; i++) items.Add(new DynamicBlockReferenceProperty(owner, i));
        }

        public int Count => items.Count;
        public DynamicBlockReferenceProperty this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
