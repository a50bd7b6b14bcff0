// Stand-in for the host's ribbon services: not the real host. The palette exists from the start.
namespace Autodesk.AutoCAD.Ribbon
{
    public static class RibbonServices
    {
        public static RibbonPaletteSet RibbonPaletteSet { get; } = new RibbonPaletteSet();

        /// <summary>Raised when the palette is created; the stand-in's palette exists from the start, so never.</summary>
#pragma warning disable 67
        public static event System.EventHandler RibbonPaletteSetCreated;
#pragma warning restore 67
    }
}
