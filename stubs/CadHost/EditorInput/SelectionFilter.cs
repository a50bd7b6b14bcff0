// Stand-in for the host CAD program's SelectionFilter: not the real host.
// Group 0 (class, e.g. "LINE") and 8 (layer) with wildcards * ? and "," alternatives; others are ignored.
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.EditorInput
{
    public class SelectionFilter
    {
        private readonly TypedValue[] values;

        public SelectionFilter(TypedValue[] value) { values = value ?? new TypedValue[0]; }

        public TypedValue[] GetFilter() => (TypedValue[])values.Clone();

        internal bool Accepts(Entity entity)
        {
            foreach (var v in values)
            {
                if (v.TypeCode == 0 && !Matches(RXClass.GetClass(entity.GetType()).DxfName, v.Value as string)) return false;
                if (v.TypeCode == 8 && !Matches(entity.Layer, v.Value as string)) return false;
            }
            return true;
        }

        internal static bool Matches(string text, string pattern)
        {
            if (pattern == null) return true;
            return pattern.Split(',').Any(p => Regex.IsMatch(text ?? "", "^" + Regex.Escape(p.Trim()).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
        }
    }
}
