/*
 * Creates single-line text providers with single behavior. Its validity test calls the base's
 * two-argument overload with true.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class DBTextPropertyProviderFactory : _GPropertyProviderFactory<DBTextPropertyProvider, DBText>
    {
        public DBTextPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.BehaviorSingle)
        {
        }

        protected override bool isValid(object obj)
        {
            return isValid(obj, true);
        }
    }
}
