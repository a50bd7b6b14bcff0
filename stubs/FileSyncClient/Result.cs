// Stand-in for the file-sync client's API: not the real client.
namespace Autodesk.DesktopConnector.API
{
    public enum Result
    {
        Success,
        NotFound,
        NotInWorkspace
    }
}
