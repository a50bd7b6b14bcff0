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
    
        // ---- dialogs of the host's dialog source (the stand-in shows none: it prints the dialog and answers its
        // default button) ----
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

        // Generic so that Show(null) still means the owner handle overload.
        public int Show<TOwner>(TOwner owner) where TOwner : System.Windows.Forms.IWin32Window => Show((System.IntPtr?)null);

        public int Show(System.IntPtr? owner)
        {
            var active = new ActiveTaskDialog();
            Callback?.Invoke(active, new TaskDialogCallbackArgs { Notification = TaskDialogNotification.Created }, null);
            CadHost.Host.Write("\n" + WindowTitle + ": " + MainInstruction + "\n");
            foreach (var b in Buttons) CadHost.Host.Write("  [" + b.Item1 + "] " + b.Item2 + (b.Item1 == DefaultButton ? " (default)" : "") + "\n");
            Callback?.Invoke(active, new TaskDialogCallbackArgs { Notification = TaskDialogNotification.ButtonClicked, ButtonId = DefaultButton }, null);
            return DefaultButton;
        }
}
}
