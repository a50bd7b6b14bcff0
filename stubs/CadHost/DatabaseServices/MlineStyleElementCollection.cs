// Stand-in for the host CAD program's MlineStyleElementCollection: not the real host. The elements of a
// multiline style, kept in order of offset, largest first. Text form (drawing text): "offset,colour;..."
// with the colour as an index or r,g,b, e.g. "0.5,1;-0.5,0,0,255".
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MlineStyleElementCollection
    {
        private readonly List<MlineStyleElement> items = new List<MlineStyleElement>();

        public int Count => items.Count;
        public MlineStyleElement this[int index] => items[index];

        /// <summary>Adds the element at its place by offset; returns its index.</summary>
        public int Add(MlineStyleElement element)
        {
            int i = 0;
            while (i < items.Count && items[i].Offset >= element.Offset) i++;
            items.Insert(i, element);
            return i;
        }

        public void Clear() => items.Clear();

        public static MlineStyleElementCollection Parse(string text)
        {
            var collection = new MlineStyleElementCollection();
            foreach (var part in (text ?? "").Split(';'))
            {
                if (part.Trim().Length == 0) continue;
                int comma = part.IndexOf(',');
                var offset = double.Parse(comma < 0 ? part : part.Substring(0, comma), CultureInfo.InvariantCulture);
                var color = comma < 0 ? Color.FromColorIndex(ColorMethod.ByLayer, 256) : Color.FromText(part.Substring(comma + 1).Trim());
                collection.Add(new MlineStyleElement(offset, color));
            }
            return collection;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var e in items) parts.Add(e.Offset.ToString("R", CultureInfo.InvariantCulture) + "," + e.Color.ToText());
            return string.Join(";", parts);
        }
    }
}
