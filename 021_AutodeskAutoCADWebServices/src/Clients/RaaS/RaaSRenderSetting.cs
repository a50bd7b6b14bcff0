namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    /// <summary>
    /// Render quality settings.
    /// </summary>
    public enum RaaSRenderSetting
    {
        Unkown,
        Low,
        Medium,
        High
    }
}
