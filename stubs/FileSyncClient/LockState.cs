// Stand-in for the file-sync client's API: not the real client.
namespace Autodesk.DesktopConnector.API
{
    public enum LockState
    {
        Unknown,
        Unlocked,
        LockedByCallingUser,
        LockedByOtherUser,
        Inconsistent,
        /// <summary>The same state as LockedByCallingUser under its other name.</summary>
        LockByMe = LockedByCallingUser
    }
}
