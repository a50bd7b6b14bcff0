// Stand-in for the host CAD program's document-destroyed event handler: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);
}
