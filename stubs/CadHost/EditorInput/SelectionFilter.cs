// Stand-in for the host CAD program's SelectionFilter: not the real host.
// Group 0 (class, e.g. "LINE") and 8 (layer) with the host's wildcards (CoreUtils.WcMatch) and -4 operators;
// other group codes are ignored.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.EditorInput
{
    public class SelectionFilter
    {
        private readonly TypedValue[] values;

        public SelectionFilter(TypedValue[] value) { values = value ?? new TypedValue[0]; }

        public TypedValue[] GetFilter() => (TypedValue[])values.Clone();

        /// <summary>True when the entity passes the filter: tests in sequence are all required, except inside
        /// -4 "&lt;or" ... "or&gt;" (one is enough) and "&lt;not" ... "not&gt;".</summary>
        internal bool Accepts(Entity entity)
        {
            int i = 0;
            return Group(entity, ref i, "and");
        }

        private bool Group(Entity entity, ref int i, string op)
        {
            var results = new System.Collections.Generic.List<bool>();
            while (i < values.Length)
            {
                var v = values[i++];
                if (v.TypeCode == -4)
                {
                    var s = ((v.Value as string) ?? "").Trim().ToLowerInvariant();
                    if (s.StartsWith("<")) { results.Add(Group(entity, ref i, s.Substring(1))); continue; }
                    break; // closing operator
                }
                if (v.TypeCode == 0) results.Add(Internal.CoreUtils.WcMatch(RXClass.GetClass(entity.GetType()).DxfName, v.Value as string));
                else if (v.TypeCode == 8) results.Add(Internal.CoreUtils.WcMatch(entity.Layer, v.Value as string));
            }
            switch (op)
            {
                case "or": return results.Any(r => r);
                case "xor": return results.Count(r => r) == 1;
                case "not": return !results.All(r => r);
                default: return results.All(r => r);
            }
        }
    }
}
