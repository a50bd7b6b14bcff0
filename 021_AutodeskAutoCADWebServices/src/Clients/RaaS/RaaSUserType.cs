namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    /// <summary>
    /// Kinds of user account that submit a job.
    /// </summary>
    public enum RaaSUserType
    {
        Unknown,
        Acad
    }
}
