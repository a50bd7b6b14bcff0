// Stand-in for the host CAD program's DocumentDestroyedEventHandler: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);
}
