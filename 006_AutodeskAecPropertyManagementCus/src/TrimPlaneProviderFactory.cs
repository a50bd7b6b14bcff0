/*
 * Creates TrimPlanePropertyProvider instances for TrimPlane objects, with the Aggregate collection
 * behavior passed to the generic factory.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlaneProviderFactory.
    /// </summary>
    public class TrimPlaneProviderFactory : _GPropertyProviderFactory<TrimPlanePropertyProvider, TrimPlane>
    {
        public TrimPlaneProviderFactory()
            : base(PropertyCollectionBehaviorType.Aggregate)
        {
        }
    }
}
