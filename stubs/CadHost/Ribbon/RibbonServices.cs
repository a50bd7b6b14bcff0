// Stand-in for the host's ribbon services: not the real host. The palette exists from the start.
namespace Autodesk.AutoCAD.Ribbon
{
    public static class RibbonServices
    {
        public static RibbonPaletteSet RibbonPaletteSet { get; } = new RibbonPaletteSet();
    }
}
