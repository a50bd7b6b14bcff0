// Stand-in for the host CAD program's DocumentDestroyedEventArgs: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentDestroyedEventArgs : System.EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName) { FileName = fileName; }

        public string FileName { get; }
    }
}
