namespace CollaborationUtils
{
    /// <summary>
    /// Attributes that a usage waypoint carries.
    /// </summary>
    public enum WaypointAttributes
    {
        SyncLockOption,
        UnlockModifiedOption,
        ProjectId,
        DCItemId,
        IsCloud,
        LockSuccess,
        UnlockSuccess,
        GetLockStatus,
        LockStatus,
        CanLock,
        CantLockReason,
        ReadOnly
    }
}
