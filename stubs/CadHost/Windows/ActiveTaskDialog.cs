// Stand-in for the host's task dialog while it is shown: not the real host.
namespace Autodesk.Windows
{
    public class ActiveTaskDialog
    {
        private readonly System.Collections.Generic.Dictionary<int, bool> enabled = new System.Collections.Generic.Dictionary<int, bool>();

        public void EnableButton(int buttonId, bool enable) => enabled[buttonId] = enable;

        private readonly TaskDialog dialog;

        public ActiveTaskDialog() { }
        internal ActiveTaskDialog(TaskDialog dialog) { this.dialog = dialog; }

        public void ClickVerification(bool isChecked, bool setFocus)
        {
            if (dialog != null) dialog.VerificationChecked = isChecked;
        }
    }
}
