// Stand-in for the host's task-dialog notifications: not the real host.
namespace Autodesk.Windows
{
    public enum TaskDialogNotification
    {
        Created = 0,
        ButtonClicked = 2,
    }
}
