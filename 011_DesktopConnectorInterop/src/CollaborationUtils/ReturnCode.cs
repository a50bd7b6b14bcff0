namespace CollaborationUtils
{
    /// <summary>
    /// Result codes of the collaboration layer and of the drive client, as handed to the web page.
    /// </summary>
    public enum ReturnCode
    {
        Success = 0,
        None,
        ExeNotFound,
        MultiProcessesConflict,
        NoDrivePath,
        ServiceOffline,
        InvalidSecondaryField,
        FolderNotFoundInDrivePath,
        BlockedUpgradedVersion,
        RequireUpgraded,
        SuggestedUpgrade,
        DriveNotMountedOnStartup,
        InputParameterInvalid,
        ResourceNotFound,
        ErrorGettingLatest,
        ErrorDownloadingFile,
        ErrorDeletingLocalFile,
        DesktopConnectorApiError,
        DesktopConnectorApiExpectedError,
        DesktopConnectorApiRequiresUpdateError,
        DesktopConnectorRequiresUpdateError,
        DesktopConnectorForcedUpdateError,
        DesktopConnectorNotRunningError,
        DesktopConnectorNotInstalledError,
        NoInternetConnectionError
    }
}
