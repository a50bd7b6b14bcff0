// Stand-in for the host CAD program's colour dialog: not the real host. It holds its settings and colour.
namespace Autodesk.AutoCAD.Windows
{
    public class ColorDialog
    {
        public bool IncludeByBlockByLayer { get; set; } = true;
        public Autodesk.AutoCAD.Colors.Color Color { get; set; } = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 7);

        [System.Flags]
        public enum ColorTabs
        {
            ACITab = 1,
            TrueColorTab = 2,
            ColorBookTab = 4,
        }
    }
}
