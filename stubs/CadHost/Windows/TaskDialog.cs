// Stand-in for the host's task dialog: not the real host. It keeps the shared defaults and the
// shared dictionary of hideable-dialog settings.
using System.Drawing;
using Autodesk.Internal.Windows;

namespace Autodesk.Windows
{
    public class TaskDialog
    {
        public static string DefaultWindowTitle { get; set; }

        public static Icon DefaultWindowIcon { get; set; }

        public static HideableDialogSettingsDictionary HideableDialogSettingsDictionary { get; } = new HideableDialogSettingsDictionary();

        /// <summary>A dialog of the host's task-dialog file, by its id (the stand-in has no such file: the id
        /// is shown and the button is asked for at the prompt).</summary>
        public static TaskDialog CreateFromFile(string source, string dialogId, object callbackData) =>
            new TaskDialog { Source = source, DialogId = dialogId, CallbackData = callbackData };

        public string Source { get; private set; }
        public string DialogId { get; private set; }
        public object CallbackData { get; set; }
        public TaskDialogCallback Callback { get; set; }
        public bool VerificationChecked { get; internal set; }

        /// <summary>Asks for the id of the button to press (Enter or end of input = 2, cancel); the callback
        /// hears the click; returns the button id.</summary>
        public int Show(System.Windows.Forms.IWin32Window owner)
        {
            CadHost.Host.WritePrompt("Task dialog " + DialogId + ", button id <2>: ");
            var line = CadHost.Host.ReadLine();
            if (!int.TryParse((line ?? "").Trim(), out int button)) button = 2;
            Callback?.Invoke(new ActiveTaskDialog(this), new TaskDialogCallbackArgs { Notification = TaskDialogNotification.ButtonClicked, ButtonId = button }, CallbackData);
            return button;
        }
    }
}
