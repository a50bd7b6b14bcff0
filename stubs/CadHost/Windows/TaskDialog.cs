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
    
        // ---- dialogs of the host's dialog source (the stand-in shows none: it prints the dialog and asks for
        // the button) ----
        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public int DefaultButton { get; set; }
        public TaskDialogCallback Callback { get; set; }
        internal System.Collections.Generic.List<System.Tuple<int, string>> Buttons { get; } = new System.Collections.Generic.List<System.Tuple<int, string>>();

        public static TaskDialog CreateFromFile(string source, int id, object callbackData)
        {
            var entry = Autodesk.AutoCAD.Internal.AcadTaskDialogs.Find(id);
            if (entry == null) throw new System.ArgumentException("no task dialog " + id + " in " + source);
            var dialog = new TaskDialog { WindowTitle = (string)entry[0], MainInstruction = (string)entry[1], DefaultButton = (int)entry[3] };
            var buttons = (string[])entry[2];
            for (int i = 0; i + 1 < buttons.Length; i += 2) dialog.Buttons.Add(System.Tuple.Create(int.Parse(buttons[i]), buttons[i + 1]));
            return dialog;
        }

        /// <summary>The owner is a window handle or a form (or null). A dialog of the table above is printed; with
        /// more than one button it asks for the button's id or text (Enter or end of input: the default). One
        /// named by a string id asks for the button (see ShowAsking).</summary>
        public int Show(object owner)
        {
            if (DialogId != null) return ShowAsking();
            var active = new ActiveTaskDialog();
            Callback?.Invoke(active, new TaskDialogCallbackArgs { Notification = TaskDialogNotification.Created }, null);
            CadHost.Host.Write("\n" + WindowTitle + ": " + MainInstruction + "\n");
            foreach (var b in Buttons) CadHost.Host.Write("  [" + b.Item1 + "] " + b.Item2 + (b.Item1 == DefaultButton ? " (default)" : "") + "\n");
            int button = DefaultButton;
            while (Buttons.Count > 1)
            {
                CadHost.Host.WritePrompt("Button id <" + DefaultButton + ">: ");
                var line = CadHost.Host.ReadLine()?.Trim();
                if (string.IsNullOrEmpty(line)) break;
                var chosen = Buttons.Find(b => b.Item1.ToString() == line || string.Equals(b.Item2, line, System.StringComparison.OrdinalIgnoreCase));
                if (chosen != null) { button = chosen.Item1; break; }
                CadHost.Host.Write("No button " + line + "\n");
            }
            Callback?.Invoke(active, new TaskDialogCallbackArgs { Notification = TaskDialogNotification.ButtonClicked, ButtonId = button }, null);
            return button;
        }

        /// <summary>A dialog of the host's task-dialog file, by its id (the stand-in has no such file: the id
        /// is shown and the button is asked for at the prompt).</summary>
        public static TaskDialog CreateFromFile(string source, string dialogId, object callbackData) =>
            new TaskDialog { Source = source, DialogId = dialogId, CallbackData = callbackData };

        public string Source { get; private set; }
        public string DialogId { get; private set; }
        public object CallbackData { get; set; }
        public bool VerificationChecked { get; internal set; }

        /// <summary>Asks for the id of the button to press (Enter or end of input = 2, cancel); the callback
        /// hears the click; returns the button id.</summary>
        private int ShowAsking()
        {
            CadHost.Host.WritePrompt("Task dialog " + DialogId + ", button id <2>: ");
            var line = CadHost.Host.ReadLine();
            if (!int.TryParse((line ?? "").Trim(), out int button)) button = 2;
            Callback?.Invoke(new ActiveTaskDialog(this), new TaskDialogCallbackArgs { Notification = TaskDialogNotification.ButtonClicked, ButtonId = button }, CallbackData);
            return button;
        }
    }
}
