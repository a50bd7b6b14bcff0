// Stand-in for the file-sync client's API: not the real client. A call the client refused.
namespace Autodesk.DesktopConnector.API
{
    public class ApiException : System.Exception
    {
        public ApiException(string message) : base(message) { }
    }
}
