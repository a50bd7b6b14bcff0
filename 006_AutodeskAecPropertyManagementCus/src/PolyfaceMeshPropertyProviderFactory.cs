/*
 * Factory that binds PolyFaceMesh entities to PolyfaceMeshPropertyProvider through the generic
 * provider factory, with SingleStatic as the collection behaviour.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class PolyfaceMeshPropertyProviderFactory
        : _GPropertyProviderFactory<PolyfaceMeshPropertyProvider, PolyFaceMesh>
    {
        public PolyfaceMeshPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
