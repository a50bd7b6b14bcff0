// Stand-in for the host CAD program's list of fonts for the user interface: not the real host. The host's
// shape fonts and the TrueType fonts installed here.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Internal
{
    public class UIFontInfo
    {
        private static List<UIFontInfo> fonts;

        private UIFontInfo(string name, bool trueType) { Name = name; IsTrueType = trueType; }

        public string Name { get; }
        public bool IsTrueType { get; }

        /// <summary>Every font: the shape fonts first (Simplex first), then the TrueType fonts.</summary>
        public static IList<UIFontInfo> GetFontInfos()
        {
            if (fonts == null)
            {
                var list = new List<UIFontInfo>();
                foreach (var shx in new[] { "Simplex", "Romans", "Txt", "Isocp", "Monotxt" }) list.Add(new UIFontInfo(shx, false));
                using (var installed = new System.Drawing.Text.InstalledFontCollection())
                    foreach (var family in installed.Families) list.Add(new UIFontInfo(family.Name, true));
                fonts = list;
            }
            return fonts.AsReadOnly();
        }

        /// <summary>The font of that name (any case), null if there is none.</summary>
        public static UIFontInfo GetFontInfo(string name)
        {
            foreach (var f in GetFontInfos())
                if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
    }
}
