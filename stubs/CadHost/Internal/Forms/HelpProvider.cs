// Stand-in for the host's help provider: not the real host. Opening a help topic prints its name.
namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        public string HelpTopic { get; set; }

        public void InvokeHelp() => CadHost.Host.Write("\nHelp topic: " + HelpTopic + "\n");
    }
}
