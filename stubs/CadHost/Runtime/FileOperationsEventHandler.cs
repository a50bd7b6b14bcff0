// Stand-in for the host CAD program's FileOperationsEventHandler: not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public delegate void FileOperationsEventHandler(FileOperationsEventArgs e);
}
