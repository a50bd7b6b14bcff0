// Stand-in for the host CAD program's FileOperations: not the real host. Every instance hears the host's file
// events (the host stand-in raises them when it opens and closes a drawing).
namespace Autodesk.AutoCAD.Runtime
{
    public class FileOperations
    {
        private static FileOperationsEventHandler fileWillOpen, fileOpenAborted, fileHasClosed;

        public event FileOperationsEventHandler FileWillOpen { add { fileWillOpen += value; } remove { fileWillOpen -= value; } }
        public event FileOperationsEventHandler FileOpenAborted { add { fileOpenAborted += value; } remove { fileOpenAborted -= value; } }
        public event FileOperationsEventHandler FileHasClosed { add { fileHasClosed += value; } remove { fileHasClosed -= value; } }

        internal static void RaiseFileWillOpen(FileOperationsEventArgs e) => fileWillOpen?.Invoke(e);
        internal static void RaiseFileOpenAborted(FileOperationsEventArgs e) => fileOpenAborted?.Invoke(e);
        internal static void RaiseFileHasClosed(FileOperationsEventArgs e) => fileHasClosed?.Invoke(e);
    }
}
