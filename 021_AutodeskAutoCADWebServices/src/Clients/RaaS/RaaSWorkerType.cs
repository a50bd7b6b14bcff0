namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    /// <summary>
    /// Kinds of worker that render a scene.
    /// </summary>
    public enum RaaSWorkerType
    {
        Unkown,
        Acad
    }
}
