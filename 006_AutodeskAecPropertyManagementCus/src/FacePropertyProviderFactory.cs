/*
 * Creates 3D face providers with single behavior. It keeps the base validity test because it has
 * no override.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FacePropertyProviderFactory : _GPropertyProviderFactory<FacePropertyProvider, Face>
    {
        public FacePropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.BehaviorSingle)
        {
        }
    }
}
