// Stand-in for the host CAD program's IdMapping (the result of a deep clone): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class IdMapping : IEnumerable, IDisposable
    {
        private readonly Dictionary<ObjectId, IdPair> pairs = new Dictionary<ObjectId, IdPair>();

        public void Add(IdPair pair) => pairs[pair.Key] = pair;
        public bool Contains(ObjectId key) => pairs.ContainsKey(key);

        /// <summary>The pair of a source id; an id that was not cloned gives a pair with a null Value.</summary>
        public IdPair this[ObjectId key] => pairs.TryGetValue(key, out var p) ? p : new IdPair(key, ObjectId.Null, false, false, false);

        public IEnumerator GetEnumerator() => pairs.Values.GetEnumerator();
        public void Dispose() { }
    }
}
