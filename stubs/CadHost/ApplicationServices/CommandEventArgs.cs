// Stand-in for the host CAD program's CommandEventArgs: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public class CommandEventArgs : System.EventArgs
    {
        public CommandEventArgs(string globalCommandName) { GlobalCommandName = globalCommandName; }

        public string GlobalCommandName { get; }
    }
}
