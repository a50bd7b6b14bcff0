// Stand-in for the host's info-center balloon click arguments: not the real host.
namespace Autodesk.Private.InfoCenter
{
    public class BalloonFunctionClickedEventArgs : System.EventArgs
    {
    }
}
