// Stand-in for the host's ribbon host-event targets: not the real host.
namespace Autodesk.Internal.Windows
{
    public enum RibbonHostEventTargets
    {
        None = 0,
        HostCallback = 1,
    }
}
