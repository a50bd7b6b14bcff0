/*
 * Creates block reference providers with single-collection behavior. Its validity test calls the
 * base's two-argument overload with true.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BlockReferenceProviderFactory : _GPropertyProviderFactory<BlockReferencePropertyProvider, BlockReference>
    {
        public BlockReferenceProviderFactory()
            : base(PropertyCollectionBehaviorType.BehaviorSingle)
        {
        }

        protected override bool isValid(object obj)
        {
            return isValid(obj, true);
        }
    }
}
