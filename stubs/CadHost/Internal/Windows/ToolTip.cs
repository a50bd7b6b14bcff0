// Stand-in for the host's tooltip: not the real host.
namespace Autodesk.Internal.Windows
{
    public class ToolTip
    {
    }
}
