// Stand-in for the host CAD program's command event handler: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
