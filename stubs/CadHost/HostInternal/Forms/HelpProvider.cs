// Stand-in for the host's help provider of dialogs: not the real host. It prints the topic it would open.
namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        public string HelpTopic { get; set; }

        public void InvokeHelp() => CadHost.Host.Write("\nHelp topic: " + HelpTopic + "\n");
    }
}
