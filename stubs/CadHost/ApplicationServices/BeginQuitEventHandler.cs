// Stand-in for the host CAD program's quit event handler: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void BeginQuitEventHandler(object sender, System.EventArgs e);
}
