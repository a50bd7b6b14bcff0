// Stand-in for the host CAD program's colour dialog: not the real host. Only its tab choices.
using System;

namespace Autodesk.AutoCAD.Windows
{
    public class ColorDialog
    {
        [Flags]
        public enum ColorTabs
        {
            ACITab = 1,
            TrueColorTab = 2,
            ColorBookTab = 4,
        }
    }
}
