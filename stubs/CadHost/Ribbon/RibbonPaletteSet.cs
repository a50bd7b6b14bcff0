// Stand-in for the host's ribbon palette (the window holding the ribbon control): not the real host.
namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonPaletteSet
    {
        internal RibbonPaletteSet() { }

        public Autodesk.Windows.RibbonControl RibbonControl { get; } = new Autodesk.Windows.RibbonControl();
    }
}
