// Stand-in for the arguments of the host's task-dialog callback: not the real host.
namespace Autodesk.Windows
{
    public class TaskDialogCallbackArgs
    {
        public TaskDialogNotification Notification { get; internal set; }
        public int ButtonId { get; internal set; }
        public bool VerificationFlagChecked { get; internal set; }
    }
}
