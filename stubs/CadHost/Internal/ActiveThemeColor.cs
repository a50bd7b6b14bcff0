// Stand-in for the host CAD program's active theme: not the real host. The theme is the COLORTHEME variable.
using System;

namespace Autodesk.AutoCAD.Internal
{
    public static class ActiveThemeColor
    {
        public static ColorThemeEnum CurrentTheme => (ColorThemeEnum)Convert.ToInt32(CadHost.Host.GetSystemVariable("COLORTHEME"));
    }
}
