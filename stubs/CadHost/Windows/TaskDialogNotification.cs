// Stand-in for the host's task-dialog notifications: not the real host.
namespace Autodesk.Windows
{
    public enum TaskDialogNotification
    {
        Created = 0,
        ButtonClicked = 2,
        DialogConstructed = 7,
        VerificationClicked = 8,
        Destroyed = 5
    }
}
