// Stand-in for the host's info-center tool bar: not the real host.
namespace Autodesk.Internal.InfoCenter
{
    public class InfoToolbar
    {
    }
}
