// Stand-in for the file-sync client's API: not the real client. A drive: a local folder.
namespace Autodesk.DesktopConnector.API
{
    public sealed class Drive
    {
        internal Drive(string id, string name, string driveType, string workspaceLocation)
        {
            Id = id;
            Name = name;
            DriveType = driveType;
            WorkspaceLocation = workspaceLocation;
            Root = new Item(new ItemId(id, ""), workspaceLocation, true);
        }

        public string Id { get; }
        public string Name { get; }
        /// <summary>The drive type's description text.</summary>
        public string DriveType { get; }
        public string WorkspaceLocation { get; }
        public Item Root { get; }
    }
}
