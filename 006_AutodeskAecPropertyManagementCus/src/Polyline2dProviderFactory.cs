using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the 2D polyline provider for Polyline2d entities.
    /// </summary>
    public class Polyline2dProviderFactory
        : _GPropertyProviderFactory<Polyline2dPropertyProvider, Polyline2d>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public Polyline2dProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
