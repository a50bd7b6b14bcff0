namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Interference related provider factories.
    /// </summary>
    public class EntityInterferenceProviderFactory : _GInterferenceProviderFactory<DatabaseServices.EntityInterference>
    { }
   
}
