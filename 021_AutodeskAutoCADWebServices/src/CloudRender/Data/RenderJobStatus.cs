namespace Autodesk.AutoCAD.WebServices.CloudRender.Data
{
    /// <summary>
    /// The steps of a render job, in order; Failed can follow any of them.
    /// </summary>
    public enum RenderJobStatus
    {
        Saving,
        Converting,
        Uploading,
        Rendering,
        Completed,
        Failed
    }
}
