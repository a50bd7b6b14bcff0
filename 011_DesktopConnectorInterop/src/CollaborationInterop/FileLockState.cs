namespace CollaborationInterop
{
    /// <summary>
    /// What the collaboration layer knows of an open drawing's lock.
    /// </summary>
    public enum FileLockState
    {
        LocalFile,
        CloudNotLocked,
        CloudLockByMe,
        CloudLockByMeOnOtherLocation,
        CloudLockByOthers,
        CloudLockFail,
        CloudLockError,
        CloudUnLock
    }
}
