using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the region provider for Region entities.
    /// </summary>
    public class RegionPropertyProviderFactory
        : _GPropertyProviderFactory<RegionPropertyProvider, Region>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public RegionPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
