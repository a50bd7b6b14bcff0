// Stand-in for the host's task dialog while it is shown: not the real host.
namespace Autodesk.Windows
{
    public class ActiveTaskDialog
    {
        private readonly System.Collections.Generic.Dictionary<int, bool> enabled = new System.Collections.Generic.Dictionary<int, bool>();

        public void EnableButton(int buttonId, bool enable) => enabled[buttonId] = enable;
    }
}
