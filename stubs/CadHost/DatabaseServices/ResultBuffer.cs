// Stand-in for the host CAD program's ResultBuffer: not the real host. A list of TypedValues.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class ResultBuffer : Runtime.DisposableWrapper, IEnumerable
    {
        private readonly List<TypedValue> values = new List<TypedValue>();

        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { if (values != null) this.values.AddRange(values); }

        public void Add(TypedValue value) => values.Add(value);
        public void Add(object value) => values.Add((TypedValue)value);
        public TypedValue[] AsArray() => values.ToArray();
        public ResultBufferEnumerator GetEnumerator() => new ResultBufferEnumerator(values);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var v in values) parts.Add(v.ToString());
            return "(" + string.Join(" ", parts) + ")";
        }
    }
}
