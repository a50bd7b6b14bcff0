// Stand-in for the host CAD program's KeywordCollection: not the real host.
// Typed input matches a keyword by its local or global name ("_" + global name), its capital letters
// ("X" for eXit), or a unique start of its name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class KeywordCollection : IEnumerable
    {
        private readonly List<Keyword> keywords = new List<Keyword>();

        public int Count => keywords.Count;
        public Keyword this[int index] => keywords[index];
        public string Default { get; set; }
        public bool IsReadOnly => false;

        public void Add(string globalName) => Add(globalName, globalName, globalName, true, true);
        public void Add(string globalName, string localName) => Add(globalName, localName, localName, true, true);
        public void Add(string globalName, string localName, string displayName) => Add(globalName, localName, displayName, true, true);
        public void Add(string globalName, string localName, string displayName, bool visible, bool enabled)
            => keywords.Add(new Keyword(globalName, localName, displayName) { Visible = visible, Enabled = enabled });
        public void Clear() => keywords.Clear();
        public IEnumerator GetEnumerator() => keywords.GetEnumerator();

        public string GetDisplayString(bool showNoDefault)
        {
            var shown = keywords.Where(k => k.Visible && k.Enabled).Select(k => k.DisplayName).ToList();
            return shown.Count == 0 ? "" : "[" + string.Join("/", shown) + "]";
        }

        /// <summary>The keyword that the typed text names, or null.</summary>
        internal Keyword Match(string input)
        {
            if (string.IsNullOrEmpty(input)) return null;
            var live = keywords.Where(k => k.Enabled).ToList();
            if (input.StartsWith("_"))
            {
                var g = input.Substring(1);
                return live.FirstOrDefault(k => string.Equals(k.GlobalName, g, StringComparison.OrdinalIgnoreCase))
                    ?? Unique(live.Where(k => k.GlobalName.StartsWith(g, StringComparison.OrdinalIgnoreCase)));
            }
            return live.FirstOrDefault(k => string.Equals(k.LocalName, input, StringComparison.OrdinalIgnoreCase))
                ?? live.FirstOrDefault(k => string.Equals(k.GlobalName, input, StringComparison.OrdinalIgnoreCase))
                ?? Unique(live.Where(k => string.Equals(Capitals(k.LocalName), input, StringComparison.OrdinalIgnoreCase)))
                ?? Unique(live.Where(k => k.LocalName.StartsWith(input, StringComparison.OrdinalIgnoreCase)))
                ?? Unique(live.Where(k => k.GlobalName.StartsWith(input, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>The capital letters of a keyword ("eXit" -> "X", "LType" -> "LT"): the host's shortcut.</summary>
        private static string Capitals(string name) => new string((name ?? "").Where(char.IsUpper).ToArray());

        private static Keyword Unique(IEnumerable<Keyword> candidates)
        {
            var list = candidates.ToList();
            return list.Count == 1 ? list[0] : null;
        }
    }
}
