using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the 2D solid provider for Solid entities.
    /// </summary>
    public class Solid2dPropertyProviderFactory
        : _GPropertyProviderFactory<Solid2dPropertyProvider, Solid>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public Solid2dPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
