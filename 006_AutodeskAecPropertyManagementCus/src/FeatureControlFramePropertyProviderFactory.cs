/*
 * Creates feature control frame providers with single behavior. It keeps the base validity test
 * because it has no override.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FeatureControlFramePropertyProviderFactory : _GPropertyProviderFactory<FeatureControlFramePropertyProvider, FeatureControlFrame>
    {
        public FeatureControlFramePropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.BehaviorSingle)
        {
        }
    }
}
