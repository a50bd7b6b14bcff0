namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    /// <summary>
    /// Render engines of the rendering service.
    /// </summary>
    public enum RaaSKernelType
    {
        Unknown,
        RapidRT_PR
    }
}
