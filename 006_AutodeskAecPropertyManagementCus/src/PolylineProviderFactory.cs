using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the lightweight polyline provider for Polyline entities.
    /// </summary>
    public class PolylineProviderFactory
        : _GPropertyProviderFactory<PolylinePropertyProvider, Polyline>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public PolylineProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
