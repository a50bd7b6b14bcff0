// Stand-in for the host's info-center palette manager: not the real host. A balloon is printed at the prompt
// (title, text and its action, if any).
namespace Autodesk.Private.InfoCenter
{
    public class InfoCenterPaletteManager
    {
        public void ShowBalloon(string id, string category, string title, string text, string actionText, BalloonFunctionClickedEventHandler actionHandler)
        {
            CadHost.Host.Write("\n[" + category + "] " + title + ": " + text + (string.IsNullOrEmpty(actionText) ? "" : " (" + actionText + ")") + "\n");
        }
    }
}
