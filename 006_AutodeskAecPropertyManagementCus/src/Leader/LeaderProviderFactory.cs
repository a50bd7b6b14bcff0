/*
 * Creates LeaderPropertyProvider instances for Leader objects, with the Aggregate collection
 * behavior passed to the generic factory.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    /// <summary>
    /// Summary description for LeaderProviderFactory.
    /// </summary>
    public class LeaderProviderFactory : 
        _GPropertyProviderFactory<LeaderPropertyProvider, Autodesk.AutoCAD.DatabaseServices.Leader >
    {
        public LeaderProviderFactory() : base(PropertyCollectionBehaviorType.Aggregate) { }
    }
}
