// Stand-in for the host CAD program's DocumentLockMode: not the real host.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public enum DocumentLockMode
    {
        NotLocked = 0,
        AutoWrite = 1,
        ProtectedAutoWrite = 2,
        Read = 4,
        ExclusiveWrite = 8,
        Write = 16
    }
}
