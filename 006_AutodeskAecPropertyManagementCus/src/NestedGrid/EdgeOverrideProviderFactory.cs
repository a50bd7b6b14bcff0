/*
 * Creates EdgeOverridePropertyProvider instances for NestedGridEdgeOverride objects, constructed
 * with Disjoint collection behavior and the base validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeOverrideProviderFactory : _GPropertyProviderFactory<EdgeOverridePropertyProvider, NestedGridEdgeOverride>
   {
      public EdgeOverrideProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }
   }
}
