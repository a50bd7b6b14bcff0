/*
 * Creates EdgeProfileOverridePropertyProvider instances for NestedGridEdgeProfileOverride objects,
 * constructed with Disjoint collection behavior and the base validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeProfileOverrideProviderFactory : _GPropertyProviderFactory<EdgeProfileOverridePropertyProvider, NestedGridEdgeProfileOverride>
   {
      public EdgeProfileOverrideProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }
   }
}
