// Stand-in for the host's web-services sign-in button of the info center: not the real host.
namespace Autodesk.Internal.InfoCenter
{
    public class WebServicesLoginButton
    {
    }
}
