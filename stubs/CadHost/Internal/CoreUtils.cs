// Stand-in for the host CAD program's internal utilities: not the real host.
using System.Text;
using System.Text.RegularExpressions;

namespace Autodesk.AutoCAD.Internal
{
    /// <summary>
    /// WcMatch splits the pattern on unescaped commas and turns each part into an anchored,
    /// case-insensitive regex. It is true if any part matches, or if a part starting with ~ fails
    /// to match. A null pattern gives false, and a null string counts as empty. The screen switches
    /// do nothing.
    /// </summary>
    public static class CoreUtils
    {
        /// <summary>Switches to the text window (the stand-in has only text).</summary>
        public static void TextScr() { }

        /// <summary>Switches to the drawing window (the stand-in has none).</summary>
        public static void GraphScr() { }

        /// <summary>The host's wildcard match, case-insensitive: * any, ? one char, # digit, @ letter,
        /// . non-alphanumeric, [..] / [~..] sets, ~ at the start negates, ` escapes, "," separates patterns.</summary>
        public static bool WcMatch(string str, string pattern)
        {
            if (pattern == null) return false;
            str = str ?? "";
            foreach (var p in SplitPatterns(pattern))
            {
                bool negate = p.StartsWith("~");
                var body = negate ? p.Substring(1) : p;
                bool m = Regex.IsMatch(str, "^" + ToRegex(body) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (m != negate) return true;
            }
            return false;
        }

        private static System.Collections.Generic.List<string> SplitPatterns(string pattern)
        {
            var list = new System.Collections.Generic.List<string>();
            var cur = new StringBuilder();
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i] == '`' && i + 1 < pattern.Length) { cur.Append(pattern[i]).Append(pattern[++i]); continue; }
                if (pattern[i] == ',') { list.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(pattern[i]);
            }
            list.Add(cur.ToString());
            return list;
        }

        private static string ToRegex(string p)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                switch (c)
                {
                    case '`': if (i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString())); break;
                    case '*': sb.Append(".*"); break;
                    case '?': sb.Append('.'); break;
                    case '#': sb.Append("[0-9]"); break;
                    case '@': sb.Append("[A-Za-z]"); break;
                    case '.': sb.Append("[^A-Za-z0-9]"); break;
                    case '[':
                        int close = p.IndexOf(']', i + 1);
                        if (close < 0) { sb.Append("\\["); break; }
                        var set = p.Substring(i + 1, close - i - 1);
                        sb.Append(set.StartsWith("~") ? "[^" + Regex.Escape(set.Substring(1)).Replace("\\-", "-") + "]" : "[" + Regex.Escape(set).Replace("\\-", "-") + "]");
                        i = close;
                        break;
                    default: sb.Append(Regex.Escape(c.ToString())); break;
                }
            }
            return sb.ToString();
        }
    }
}
