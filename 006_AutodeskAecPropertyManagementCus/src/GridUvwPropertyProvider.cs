/*
 * Pairs a provider for the GridUvw property set with a factory that creates it for GridUvw objects
 * as external-only properties. The provider's title is the shared dimensions name that the GridUv
 * provider also uses. Unlike the GridUv provider, it passes no flags to its base, and its factory
 * keeps the inherited validity check.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //GridUvw
   public class GridUvwPropertyProvider : _GSimplePropertyProvider<GridUvwProperties, GridUvw>
   {	
      public GridUvwPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider)
      {
      }

      public GridUvwPropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         return BaysDescriptor.DimensionsDisplayName;
      }
   }

   public class GridUvwPropertyProviderFactory : _GPropertyProviderFactory<GridUvwPropertyProvider, GridUvw>
   {
      public GridUvwPropertyProviderFactory()
         : base(PropertyCollectionBehaviorType.ExternalOnly)
      {
      }
   }
}
