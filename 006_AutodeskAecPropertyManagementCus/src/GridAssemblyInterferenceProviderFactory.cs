namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Interference related provider factories.
    /// </summary>
    public class GridAssemblyInterferenceProviderFactory : _GInterferenceProviderFactory<DatabaseServices.GridAssemblyInterference>
    {   }
}
