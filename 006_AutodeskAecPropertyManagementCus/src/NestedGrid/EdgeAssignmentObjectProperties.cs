/*
 * Describes the properties of a nested grid edge assignment: the kind of its edge specifier and,
 * for explicit specifiers, the listed edge indices. Both descriptors read the assignment's
 * EdgeSpecifier, and the index list is reported 1-based.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeAssignmentObjectProperties : _GSimpleObjectProperties<NestedGridEdgeAssignment>
   {
      public EdgeAssignmentObjectProperties()
      {
      }

      public EdgeAssignmentObjectProperties(object obj) : base(obj)
      {
      }

      public EdgeAssignmentObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.EdgeAssignment");
      }

      protected override bool useParentName()
      {
         return true;
      }

      protected override void addPropertyDescriptors()
      {
         // EdgeAssignmentTypeDescriptor unwraps the assignment to its specifier before the type
         // lookup.
         m_properties.Add(new EdgeAssignmentTypeDescriptor());
         m_properties.Add(new IndexSpecifierExplicitIndicesDescriptor());
      }
   }
}
