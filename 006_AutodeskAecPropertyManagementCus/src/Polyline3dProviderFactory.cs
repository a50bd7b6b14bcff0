using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the 3D polyline provider for Polyline3d entities.
    /// </summary>
    public class Polyline3dProviderFactory
        : _GPropertyProviderFactory<Polyline3dPropertyProvider, Polyline3d>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public Polyline3dProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
