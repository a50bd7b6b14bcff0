namespace Autodesk.AutoCAD.WebServices.Clients
{
    /// <summary>
    /// HTTP methods the clients send; the request method is the name in upper case.
    /// </summary>
    public enum HttpMethod
    {
        Get,
        Post,
        Put
    }
}
