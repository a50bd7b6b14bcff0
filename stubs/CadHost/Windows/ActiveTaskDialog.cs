// Stand-in for the host's task dialog while it is shown: not the real host.
namespace Autodesk.Windows
{
    public class ActiveTaskDialog
    {
        private readonly TaskDialog dialog;

        public ActiveTaskDialog() { }
        internal ActiveTaskDialog(TaskDialog dialog) { this.dialog = dialog; }

        public void ClickVerification(bool isChecked, bool setFocus)
        {
            if (dialog != null) dialog.VerificationChecked = isChecked;
        }
    }
}
