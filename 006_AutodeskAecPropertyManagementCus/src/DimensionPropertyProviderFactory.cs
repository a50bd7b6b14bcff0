/*
 * Creates dimension providers with single behavior. Its validity test calls the base's
 * two-argument overload with true.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class DimensionPropertyProviderFactory : _GPropertyProviderFactory<DimensionPropertyProvider, Dimension>
    {
        public DimensionPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.BehaviorSingle)
        {
        }
        protected override bool isValid(object obj)
        {
            return isValid(obj, true);
        }
    }
}
