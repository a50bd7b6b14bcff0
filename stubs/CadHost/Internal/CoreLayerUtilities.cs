// Stand-in for the host CAD program's internal layer utilities: not the real host.
// The stand-in draws nothing, so a regen of layers has nothing to redraw.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal
{
    public static class CoreLayerUtilities
    {
        /// <summary>Whether a regen is pending in the current viewport (never: nothing is drawn).</summary>
        public static int RegenPending => 0;

        public static void RegenLayers(ObjectId[] layerIds, int regenPending) { }
        public static void RegenLayers(ObjectId[] layerIds, int regenPending, int regenRequired) { }

        /// <summary>Compares layer names as people read them: case-insensitive, runs of digits by value ("L2" before "L10").</summary>
        public static int LayerNameCompareNatural(string str1, string str2)
        {
            int i = 0, j = 0;
            while (i < str1.Length && j < str2.Length)
            {
                if (char.IsDigit(str1[i]) && char.IsDigit(str2[j]))
                {
                    int si = i, sj = j;
                    while (i < str1.Length && char.IsDigit(str1[i])) i++;
                    while (j < str2.Length && char.IsDigit(str2[j])) j++;
                    var a = str1.Substring(si, i - si).TrimStart('0');
                    var b = str2.Substring(sj, j - sj).TrimStart('0');
                    if (a.Length != b.Length) return a.Length.CompareTo(b.Length);
                    int c = string.CompareOrdinal(a, b);
                    if (c != 0) return c;
                    continue;
                }
                int d = char.ToUpperInvariant(str1[i]).CompareTo(char.ToUpperInvariant(str2[j]));
                if (d != 0) return d;
                i++; j++;
            }
            return (str1.Length - i).CompareTo(str2.Length - j);
        }
    }
}
