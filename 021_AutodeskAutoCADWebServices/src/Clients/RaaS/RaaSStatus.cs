namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    /// <summary>
    /// State of a rendering on the rendering service.
    /// </summary>
    public enum RaaSStatus
    {
        Unknown,
        Queued,
        InProgress,
        Completed,
        Failed,
        Cancelled
    }
}
