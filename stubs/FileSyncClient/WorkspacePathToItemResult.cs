// Stand-in for the file-sync client's API: not the real client. The item found for a local path, or why none was.
namespace Autodesk.DesktopConnector.API
{
    public sealed class WorkspacePathToItemResult
    {
        internal WorkspacePathToItemResult(string workspacePath, Result result, Item item)
        {
            WorkspacePath = workspacePath;
            Result = result;
            Item = item;
        }

        public string WorkspacePath { get; }
        public Result Result { get; }
        public Item Item { get; }
    }
}
