// Stand-in for the host CAD program's file dialog: not the real host. ShowModal asks on the command line:
// one line of file (or folder) names separated by ';' (Enter or end of input = cancel).
using System;
using System.Linq;

namespace Autodesk.AutoCAD.Windows
{
    public class OpenFileDialog
    {
        [Flags]
        public enum OpenFileDialogFlags
        {
            None = 0,
            AllowMultiple = 0x1,
            PickDirectory = 0x2,
            DoNotTransferRemoteFiles = 0x4,
        }

        private string[] filenames = new string[0];

        public OpenFileDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialogFlags flags)
        {
            Title = title; DefaultName = defaultName; Extension = extension; DialogName = dialogName; Flags = flags;
        }

        public string Title { get; }
        public string DefaultName { get; }
        public string Extension { get; }
        public string DialogName { get; }
        public OpenFileDialogFlags Flags { get; }

        public bool? ShowModal()
        {
            bool folder = (Flags & OpenFileDialogFlags.PickDirectory) != 0;
            CadHost.Host.Write("\n" + Title + " (" + (folder ? "folder" : Extension) + ", in " + DefaultName + "): ");
            string line = CadHost.Host.ReadLine();
            if (string.IsNullOrWhiteSpace(line)) return false;
            filenames = line.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            if ((Flags & OpenFileDialogFlags.AllowMultiple) == 0 && filenames.Length > 1) filenames = filenames.Take(1).ToArray();
            return true;
        }

        public string[] GetFilenames() => filenames;
    }
}
