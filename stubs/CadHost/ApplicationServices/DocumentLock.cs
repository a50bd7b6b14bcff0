// Stand-in for the host CAD program's DocumentLock: not the real host (a single-user session needs no lock).
namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed class DocumentLock : System.IDisposable
    {
        internal DocumentLock(Document document) { Document = document; }
        public Document Document { get; }
        public void Dispose() { }
    }
}
