namespace CollaborationUtils
{
    /// <summary>
    /// Usage waypoints of the collaboration layer.
    /// </summary>
    public enum WaypointNames
    {
        CloudCollabSystemVariables,
        LockFile,
        UnlockFile,
        OpenSheetSet,
        AutoCadLockSheetSet,
        CreateSheetSet,
        LockSheetSet
    }
}
