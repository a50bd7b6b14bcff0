// Stand-in for the host CAD program's file save dialog: not the real host. As the host does with FILEDIA 0, it
// asks for the file name at the prompt (Enter takes the default name, end of input cancels).
using System;
using System.IO;

namespace Autodesk.AutoCAD.Windows
{
    public class SaveFileDialog
    {
        [Flags]
        public enum SaveFileDialogFlags
        {
            None = 0,
        }

        private readonly string title;
        private readonly string defaultName;
        private readonly string extension;

        public SaveFileDialog(string title, string defaultName, string extension, string dialogName, SaveFileDialogFlags flags)
        {
            this.title = title;
            this.defaultName = defaultName ?? "";
            this.extension = extension ?? "";
        }

        public string Filename { get; private set; } = "";

        public System.Windows.Forms.DialogResult ShowDialog()
        {
            CadHost.Host.WritePrompt(title + " <" + defaultName + "." + extension + ">: ");
            var line = CadHost.Host.ReadLine();
            if (line == null) return System.Windows.Forms.DialogResult.Cancel;
            var name = line.Trim().Trim('"');
            if (name.Length == 0) name = defaultName;
            if (extension.Length > 0 && !string.Equals(Path.GetExtension(name), "." + extension, StringComparison.OrdinalIgnoreCase)) name += "." + extension;
            Filename = Path.GetFullPath(name);
            return System.Windows.Forms.DialogResult.OK;
        }
    }
}
