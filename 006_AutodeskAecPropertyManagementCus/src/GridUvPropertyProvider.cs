/*
 * Exposes the GridUv property set through a provider, plus a factory that builds such providers
 * for GridUv objects as external-only properties. The provider and its property set both take
 * their title from BaysDescriptor.DimensionsDisplayName, so the two labels always match.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //GridUv
   public class GridUvPropertyProvider : _GSimplePropertyProvider<GridUvProperties, GridUv>
   {	
      public GridUvPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, true, true)
      {
      }

      public GridUvPropertyProvider()
         : base(true)
      {
      }

      protected override string getLocalString()
      {
         return BaysDescriptor.DimensionsDisplayName;
      }
   }

    public class GridUvPropertyProviderFactory : _GPropertyProviderFactory<GridUvPropertyProvider, GridUv>
   {
      public GridUvPropertyProviderFactory()
         : base(PropertyCollectionBehaviorType.ExternalOnly)
      {
      }

      protected override bool isValid(object obj)
      {
         return base.isValid(obj, true);
      }
   }
}
