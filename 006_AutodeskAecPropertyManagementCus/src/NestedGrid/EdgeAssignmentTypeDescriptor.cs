/*
 * Names the index specifier kind of an edge assignment by passing its EdgeSpecifier, not the
 * assignment itself, to the IndexSpecifierTypeDescriptor lookup; any other object yields null.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeAssignmentTypeDescriptor : IndexSpecifierTypeDescriptor
   {
      public override object getPropertyValue(object obj)
      {
         if (obj is NestedGridEdgeAssignment)
         {
            NestedGridEdgeAssignment assignment = obj as NestedGridEdgeAssignment;
            return base.getPropertyValue(assignment.EdgeSpecifier);
         }
         return null;
      }
   }
}
