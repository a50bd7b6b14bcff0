// Stand-in for the host CAD program's FileOperationsEventArgs: not the real host. A file the host opens or
// closed; a handler of FileWillOpen may veto the open.
namespace Autodesk.AutoCAD.Runtime
{
    public class FileOperationsEventArgs : System.EventArgs
    {
        public enum VetoStatusType
        {
            NotVetoed,
            Vetoed
        }

        public FileOperationsEventArgs(string filePath, bool readOnly)
        {
            FilePath = filePath;
            ReadOnly = readOnly;
        }

        public string FilePath { get; }
        public bool ReadOnly { get; }
        public bool ReferenceFile { get; set; }
        public bool ReloadPrimary { get; set; }
        public bool KnownToBeUnmodified { get; set; }
        public VetoStatusType VetoStatus { get; private set; }

        public void Veto() { VetoStatus = VetoStatusType.Vetoed; }
    }
}
