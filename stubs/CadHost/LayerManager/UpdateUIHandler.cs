// Stand-in for the host CAD program's layer manager palette: UI update handler (not the real host).
namespace Autodesk.AutoCAD.LayerManager
{
    public delegate void UpdateUIHandler(object sender, UpdateUIEventArgs e);
}
