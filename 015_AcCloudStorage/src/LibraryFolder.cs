/*
 * Plain holder for one libraryFolder entry, filled by OneDriveIniFile.Parse from fixed field
 * positions and keyed by its ScopeId.
 */
namespace AcCloudStorage
{
    internal class LibraryFolder
    {
        internal string PrimaryIndex { get; set; }
        internal string SecondaryIndex { get; set; }
        internal string ScopeId { get; set; }
        internal string FolderName { get; set; }
        internal string LocalSyncFolder { get; set; }
        internal string UnknownGuid { get; set; }
    }
}
