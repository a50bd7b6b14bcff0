// Stand-in for the host CAD program's DatabaseIOEventArgs: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DatabaseIOEventArgs : System.EventArgs
    {
        public DatabaseIOEventArgs(string fileName) { FileName = fileName; }

        public string FileName { get; }
    }
}
