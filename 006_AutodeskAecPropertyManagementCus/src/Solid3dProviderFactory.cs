using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the 3D solid provider for Solid3d entities.
    /// </summary>
    public class Solid3dProviderFactory
        : _GPropertyProviderFactory<Solid3dPropertyProvider, Solid3d>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public Solid3dProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
