// Stand-in for the host CAD program's layer manager palette: a layer filter of the palette's filter tree (not the real host).
namespace Autodesk.AutoCAD.LayerManager
{
    public class LayerFilter
    {
        public string Name { get; set; } = "All";
        /// <summary>Whether filters may be nested under this one.</summary>
        public bool AllowNested { get; set; } = true;
    }
}
