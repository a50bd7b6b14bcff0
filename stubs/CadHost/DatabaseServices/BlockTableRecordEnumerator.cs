// Stand-in for the host CAD program's BlockTableRecordEnumerator: not the real host. Walks the ids
// of a block's entities that are not erased.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class BlockTableRecordEnumerator : IEnumerator, IDisposable
    {
        private readonly IEnumerator<ObjectId> ids;

        internal BlockTableRecordEnumerator(IEnumerable<ObjectId> ids) { this.ids = ids.GetEnumerator(); }

        public ObjectId Current => ids.Current;
        object IEnumerator.Current => ids.Current;
        public bool MoveNext() => ids.MoveNext();
        public void Reset() => ids.Reset();
        public void Dispose() => ids.Dispose();
    }
}
