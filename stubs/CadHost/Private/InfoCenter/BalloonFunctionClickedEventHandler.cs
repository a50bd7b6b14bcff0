// Stand-in for the host's info-center balloon click handler: not the real host.
namespace Autodesk.Private.InfoCenter
{
    public delegate void BalloonFunctionClickedEventHandler(object balloon, BalloonFunctionClickedEventArgs args);
}
