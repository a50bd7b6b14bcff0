// Stand-in for the host's web-services button animation kinds: not the real host.
namespace Autodesk.Internal.InfoCenter
{
    public enum WebServicesAnimationType
    {
        Upload,
        Download
    }
}
