// Stand-in for the host's sheet-set manager COM types: not the real host.
namespace Autodesk.AutoCAD.Interop
{
    public enum AcSmLockStatus
    {
        AcSmLockStatus_UnLocked = 0,
        AcSmLockStatus_Locked_Local = 1
    }
}
