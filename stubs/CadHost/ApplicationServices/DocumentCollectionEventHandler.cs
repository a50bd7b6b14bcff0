// Stand-in for the host CAD program's DocumentCollectionEventHandler: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);
}
