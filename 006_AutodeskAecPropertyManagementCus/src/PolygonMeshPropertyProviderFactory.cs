using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Registers the polygon mesh provider for PolygonMesh entities.
    /// </summary>
    public class PolygonMeshPropertyProviderFactory
        : _GPropertyProviderFactory<PolygonMeshPropertyProvider, PolygonMesh>
    {
        /// <summary>
        /// Uses one static property collection that all objects share.
        /// </summary>
        public PolygonMeshPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.SingleStatic)        // Static is the default - using this for demonstration only
        {
        }
    }
}
