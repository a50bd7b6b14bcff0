namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    /// <summary>
    /// Storage kinds for rendering results.
    /// </summary>
    public enum RaaSStorageType
    {
        Unknown,
        S3
    }
}
