// Stand-in for the host CAD program's FileOpenMode: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum FileOpenMode
    {
        OpenForReadAndReadShare = 1,
        OpenForReadAndWriteNoShare = 2,
        OpenForReadAndAllShare = 3,
        OpenTryForReadShare = 4
    }
}
