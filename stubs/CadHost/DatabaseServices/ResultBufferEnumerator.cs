// Stand-in for the host CAD program's ResultBufferEnumerator: not the real host. Walks a ResultBuffer's values.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ResultBufferEnumerator : IEnumerator
    {
        private readonly List<TypedValue> values;
        private int index = -1;

        internal ResultBufferEnumerator(List<TypedValue> values) { this.values = values; }

        public TypedValue Current => values[index];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++index < values.Count;
        public void Reset() => index = -1;
    }
}
