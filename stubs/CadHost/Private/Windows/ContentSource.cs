// Stand-in for the host's tooltip content source: not the real host.
namespace Autodesk.Private.Windows
{
    public class ContentSource
    {
    }
}
