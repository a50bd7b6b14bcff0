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

        /// <summary>Drawing text form: code:value items separated by "|" ("\\" escapes "|" and "\\").</summary>
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var v in values)
            {
                var text = v.Value is Geometry.Point3d p ? p.ToText()
                    : v.Value is System.IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.InvariantCulture)
                    : v.Value?.ToString() ?? "";
                parts.Add(v.TypeCode + ":" + text.Replace("\\", "\\\\").Replace("|", "\\|"));
            }
            return string.Join("|", parts);
        }

        /// <summary>Reads the ToString form; the group code gives the value's type (point, real, short, int, text).</summary>
        public static ResultBuffer Parse(string text)
        {
            // AutoCAD's ResultBuffer has no Parse; this reads the stub's own ToString text, so
            // "70:3|1:a\|b" gives a short 3 and then the text a|b.
            var rb = new ResultBuffer();
            var items = new List<string>();
            var cur = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length) { cur.Append(text[++i]); continue; }
                if (text[i] == '|') { items.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(text[i]);
            }
            if (cur.Length > 0 || items.Count > 0) items.Add(cur.ToString());
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            foreach (var item in items)
            {
                int colon = item.IndexOf(':');
                int code = int.Parse(item.Substring(0, colon), inv);
                var v = item.Substring(colon + 1);
                object value;
                if ((code >= 10 && code < 40) || (code >= 1010 && code < 1040)) { Geometry.Point3d.TryParseText(v, out var p); value = p; }
                else if ((code >= 40 && code < 60) || (code >= 140 && code < 150) || (code >= 1040 && code <= 1042) || code == 5001) value = double.Parse(v, inv);
                else if ((code >= 60 && code < 80) || (code >= 170 && code < 180) || (code >= 270 && code < 290) || (code >= 370 && code < 410) || (code >= 1060 && code <= 1070) || code == 5003) value = short.Parse(v, inv);
                else if ((code >= 90 && code < 100) || code == 1071 || code == 5010) value = int.Parse(v, inv);
                else value = v;
                rb.Add(new TypedValue(code, value));
            }
            return rb;
        }
    }
}
