/*
 * Supplies the property provider for nested grid edge assignments, linked to
 * EdgeAssignmentObjectProperties and named by the same resource key; the full constructor passes
 * false then true to its base, and the parameterless one adds nothing.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeAssignmentPropertyProvider : _GSimplePropertyProvider<EdgeAssignmentObjectProperties, NestedGridEdgeAssignment>
   {
      public EdgeAssignmentPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public EdgeAssignmentPropertyProvider()
      {
      }
      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.EdgeAssignment");
      }
   }
}
