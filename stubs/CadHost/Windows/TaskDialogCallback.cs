// Stand-in for the host's task-dialog callback: not the real host.
namespace Autodesk.Windows
{
    public delegate bool TaskDialogCallback(ActiveTaskDialog taskDialog, TaskDialogCallbackArgs args, object callbackData);
}
