// Stand-in for the file-sync client's API: not the real client. A property that the drive's items have.
namespace Autodesk.DesktopConnector.API
{
    public sealed class PropertyDefinition
    {
        internal PropertyDefinition(string id, string displayName, string type)
        {
            Id = id;
            DisplayName = displayName;
            Type = type;
        }

        public string Id { get; }
        public string DisplayName { get; }
        public string Type { get; }
    }
}
