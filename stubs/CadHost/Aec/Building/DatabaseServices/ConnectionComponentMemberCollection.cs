// Stand-in for the building-systems layer's connectors of a part: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class ConnectionComponentMemberCollection : IEnumerable
    {
        private readonly List<ConnectionComponentMember> items;

        internal ConnectionComponentMemberCollection(List<ConnectionComponentMember> items) { this.items = items; }

        public int Count => items.Count;
        public ConnectionComponentMember this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
