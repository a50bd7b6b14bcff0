// Stand-in for the host's sheet-set manager COM types: not the real host.
namespace Autodesk.AutoCAD.Interop
{
    public interface IAcSmDatabase : IAcSmPersist
    {
        string GetFileName();
        void LockDb(object pObj);
        void UnlockDb(object pObj, bool bCommit);
        AcSmLockStatus GetLockStatus();
        int Register(IAcSmEvents eventHandler);
        void Unregister(int cookie);
    }
}
