/*
 * Creates EdgeAssignmentPropertyProvider instances for NestedGridEdgeAssignment objects,
 * constructed with Disjoint collection behavior and the base validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeAssignmentProviderFactory : _GPropertyProviderFactory<EdgeAssignmentPropertyProvider, NestedGridEdgeAssignment>
   {
      public EdgeAssignmentProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }
   }
}
