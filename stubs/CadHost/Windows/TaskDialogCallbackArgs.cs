// Stand-in for the arguments of the host's task-dialog callback: not the real host.
namespace Autodesk.Windows
{
    public class TaskDialogCallbackArgs
    {
        public TaskDialogNotification Notification { get; set; }
        public int ButtonId { get; set; }
        public bool VerificationFlagChecked { get; internal set; }
    }
}
