// Stand-in for the host's task dialog while it is shown: not the real host.
namespace Autodesk.Windows
{
    public class ActiveTaskDialog
    {
    }
}
