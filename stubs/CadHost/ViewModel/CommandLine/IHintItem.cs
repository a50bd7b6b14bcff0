// Stand-in for the host CAD program's command-line hint item contract: not the real host.
// One row of the command line's search results; the host runs GetCommandExecutableString when it is chosen.
// The host's icon members (CreateItemIcon, GetObjectThumbnail) return WPF images, which the stand-in neither
// shows nor can load under Mono, so they are not part of the stand-in contract; the parts' own methods stay.
namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    public interface IHintItem
    {
        string GetName();
        string GetValue();
        string GetCommandExecutableString();
    }
}
