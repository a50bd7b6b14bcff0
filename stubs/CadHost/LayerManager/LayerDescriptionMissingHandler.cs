// Stand-in for the host CAD program's layer manager palette: layer description request handler (not the real host).
namespace Autodesk.AutoCAD.LayerManager
{
    public delegate void LayerDescriptionMissingHandler(object sender, LayerDescriptionMissingEventArgs e);
}
