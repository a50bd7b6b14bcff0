// Stand-in for the host CAD program's DatabaseIOEventHandler: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);
}
