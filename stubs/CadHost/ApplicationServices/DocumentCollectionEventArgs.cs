// Stand-in for the host CAD program's DocumentCollectionEventArgs: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentCollectionEventArgs : System.EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }
}
