// Stand-in for the file-sync client's API: not the real client. One property of one item.
namespace Autodesk.DesktopConnector.API
{
    public sealed class PropertyValue
    {
        internal PropertyValue(string id, string relativePath, object value)
        {
            Id = id;
            RelativePath = relativePath;
            Value = value;
        }

        public string Id { get; }
        public string RelativePath { get; }
        public object Value { get; }
    }
}
