using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the spline provider for Spline entities.
    /// </summary>
    public class SplineProviderFactory
        : _GPropertyProviderFactory<SplinePropertyProvider, Spline>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public SplineProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
