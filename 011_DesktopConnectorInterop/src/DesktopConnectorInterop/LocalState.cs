namespace DesktopConnectorInterop
{
    /// <summary>
    /// The local copy of a drive item compared with the server's.
    /// </summary>
    public enum LocalState
    {
        eNotApplicable,
        eStale,
        eNotCached,
        eNew,
        eModified,
        eCached,
        eError,
        eConflict
    }
}
