// Stand-in for the file-sync client's API: not the real client. A file or folder of a drive folder.
namespace Autodesk.DesktopConnector.API
{
    public sealed class Item
    {
        internal Item(ItemId id, string workspacePath, bool isFolder)
        {
            Id = id;
            WorkspacePath = workspacePath;
            IsFolder = isFolder;
        }

        public ItemId Id { get; }
        public string Name => System.IO.Path.GetFileName(WorkspacePath.TrimEnd(System.IO.Path.DirectorySeparatorChar));
        /// <summary>Every item in the drive folder counts as synced to the server.</summary>
        public bool IsOnServer => true;
        public bool IsFolder { get; }
        public string RelativePath => Id.RelativePath;
        public string WorkspacePath { get; }
    }
}
